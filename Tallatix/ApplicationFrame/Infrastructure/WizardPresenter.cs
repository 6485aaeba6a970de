/*
 * Wizard presenter that reads its pages from the workspace on its own IBaseWizardView, using the
 * active page's own type name as the help key.
 */
using Tallatix.ApplicationFrame.Infrastructure.PF;
using Valvavel.Core.Presentation.UniversalDataBinding;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    public class WizardPresenter : Presenter
    {
        public WizardPresenter()
        { 
        }

        public IBaseWizardView WizardView
        {
            // The as cast gives null for a view that is not an IBaseWizardView, and both actions
            // below then throw NullReferenceException.
            get { return base.View as IBaseWizardView; }
        }

        [BindingAction("HelpAction")]
        public override void HelpAction()
        {
            if (WizardView.WizardWorkspace.ActiveSmartPart != null && HelpProviderService != null)
            {
                HelpProviderService.CallHelp(
                    WizardView.WizardWorkspace.ActiveSmartPart.GetType().FullName);
            }
        }

        [BindingAction("ClosePresenter")]
        public override void ClosePresenter()
        {
            // Each smart part is cast to IView in the foreach, and every page is closed and has
            // its binding component disposed before base.ClosePresenter runs.
            foreach (IView SmartPart in WizardView.WizardWorkspace.SmartParts)
            {
                SmartPart.DataBindingComponent.RunAction("ClosePresenter");
                SmartPart.DataBindingComponent.Dispose();
               
            }
            base.ClosePresenter();
        }
    }
}
