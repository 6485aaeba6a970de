/*
 * Presenter for a wizard whose pages are smart parts held by a separate WorkspacePresenter, which
 * must be assigned through WizardWorkspacePresenter before either bound action runs.
 */
using Tallatix.ApplicationFrame.Infrastructure.PF;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;
using Valvavel.Core.Presentation.UniversalDataBinding;


namespace Tallatix.ApplicationFrame.Infrastructure
{
    public class BaseWizardPresenter : BasePresenter
    {
        private WorkspacePresenter _workspacePresenter;


        public BaseWizardPresenter()
        {
        }

        public WorkspacePresenter WizardWorkspacePresenter
        {
            get { return _workspacePresenter; }
            set { _workspacePresenter = value; }
        }

        [BindingAction("HelpAction")]
        public override void HelpAction()
        {
            // Help is requested only for a page that is an IPresenterEx, and its view's full type
            // name is the help key.
            if (WizardWorkspacePresenter.ActiveSmartPart != null && HelpProviderService != null)
            {
                if (WizardWorkspacePresenter.ActiveSmartPart is IPresenterEx)
                {
                    HelpProviderService.CallHelp(
                        (WizardWorkspacePresenter.ActiveSmartPart as IPresenterEx).View.GetType().FullName);
                }
            }
        }

        [BindingAction("ClosePresenter")]
        public override void ClosePresenter()
        {
            // The foreach casts each smart part to IPresenterEx, so any other kind throws
            // InvalidCastException; every page runs its own close action and has its binding
            // component disposed before the wizard itself closes in the base call.
            foreach (IPresenterEx SmartPart in WizardWorkspacePresenter.SmartParts)
            {
                SmartPart.View.DataBindingComponent.RunAction("ClosePresenter");
                SmartPart.View.DataBindingComponent.Dispose();

            }
            base.ClosePresenter();
        }
    }
}
