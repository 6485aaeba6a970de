// Own code: missing interface of this part, written from its callers (HelpProviderService, 109's presenters).
namespace Tallatix.ApplicationFrame.Modules.HelpProvider.Services
{
    /// <summary>
    /// Opens the help for a view, found by the view's class name.
    /// </summary>
    public interface IHelpProviderService
    {
        void CallHelp(string className);
    }
}
