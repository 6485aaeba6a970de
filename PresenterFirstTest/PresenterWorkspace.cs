/*
 * Window workspace that accepts presenters in place of views. Both explicit IWorkspace.Show
 * overloads cast the smart part to IPresenterEx and pass its View to the base workspace's Show.
 * Anything that is not an IPresenterEx is ignored without error.
 */
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;
using Tallatix.ApplicationFrame.CompositeUI.WinForms;
using Tallatix.ApplicationFrame.Infrastructure.PF;

namespace PresenterFirstTest
{
    public class PresenterWorkspace : LUXWindowWorkspace, IWorkspace
    {
        #region IWorkspace Members

        void IWorkspace.Show(object smartPart)
        {
            IPresenterEx iPresenter = smartPart as IPresenterEx;

            if (iPresenter != null)
            {
                // The presenter's own window settings are used when it supplies them; otherwise
                // the base workspace shows the view with its default window settings.
                ISmartPartInfo sPartInfo = iPresenter.GetSmartPartInfo(typeof(WindowSmartPartInfo));

                if (sPartInfo != null)
                    base.Show(iPresenter.View, sPartInfo);
                else
                    base.Show(iPresenter.View);
            }
            return;
        }

        void IWorkspace.Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            IPresenterEx iPresenter = smartPart as IPresenterEx;

            if (iPresenter != null)
                base.Show(iPresenter.View, smartPartInfo);

            return;
        }

        #endregion


    }
}
