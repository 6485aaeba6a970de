using Tallatix.ApplicationFrame.Infrastructure;
using WorkspaceNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.WorkspaceNames;
using IWorkspaceNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.IWorkspaceNames;
using IuiExtensionSiteNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.IuiExtensionSiteNames;
using UIExtensionSiteNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.UIExtensionSiteNames;
using ICommandNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.ICommandNames;
using CommandNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.CommandNames;
using Tallatix.ApplicationFrame.Infrastructure.UI;
using Tallatix.ApplicationFrame.GlobalEventSource.Services;

namespace Tallatix.ApplicationFrame.GlobalEventSource
{
    ///<summary>
    /// Dieser Controller wird beim Laden Ihres Moduls aufgerufen und bietet somit Gelegenheit, 
    /// die Dienste des Moduls hinzuzufügen.
    ///</summary>
    public class GlobalEventSourceModuleController : WorkItemController
    {
        /// <summary>
        /// Diese Methode fügt einen Dienst hinzu
        /// </summary>
        private void AddServices()
        {
            // Registers the concrete service under the IGlobalEventSourceService interface.
            // Consumers must ask for the interface type, not GlobalEventSourceService, to resolve
            // it.
            WorkItem.Services.AddNew<GlobalEventSourceService, IGlobalEventSourceService>();
        }

        /// <summary>
        /// Diese Methode wird aufgerufen um das Anwendungsmenü zu erweitern.
        /// </summary>
        private static void ExtendMenu() { }

        /// <summary>
        /// Diese Methode wird aufgerufen um eine ToolStrip zur Anwendung hinzuzufügen.
        /// </summary>
        private static void ExtendToolStrip() { }


        /// <summary>
        /// Diese Methode fügt neue Ansichten hinzu.
        /// </summary>
        private static void AddViews() { }

        /// <summary>
        /// Entry point called once by the module when it loads.
        /// </summary>
        public override void Run()
        {
            // The service is added first and is the only step with an effect. The other three
            // methods are empty hooks, kept in this order so that menu, toolstrip and view
            // additions can later rely on the service already being registered.
            AddServices();               // Dienst hinzufügen 
            ExtendMenu();                // ggf. Anwendungsmenü erweitern
            ExtendToolStrip();           // ggf. eine Werkzeugleiste hinzufügen
            AddViews();                  // neue Ansichten hinzufügen

        }  
    }
}
