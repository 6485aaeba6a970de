#region

using System.Windows.Forms;
using EventTopicNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.EventTopicNames;
using IEventTopicNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.IEventTopicNames;
using CommandNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.CommandNames;
using ICommandNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.ICommandNames;
using IWorkspaceNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.IWorkspaceNames;
using WorkspaceNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.WorkspaceNames;
using IuiExtensionSiteNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.IuiExtensionSiteNames;
using UIExtensionSiteNames = Tallatix.ApplicationFrame.GlobalEventSource.Constants.UIExtensionSiteNames;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.Infrastructure;
using Tallatix.ApplicationFrame.Infrastructure.ExtensionMethods;
using Tallatix.ApplicationFrame.GlobalEventSource.Services;
using Tallatix.ApplicationFrame.ObjectBuilder;

#endregion

namespace Tallatix.ApplicationFrame.GlobalEventSource
{
    ///<summary>
    /// In Ihrem Modul können Sie zum Beispiel Services hinzufügen.
    ///</summary> 
    public class GlobalEventSourceModule : ModuleInit
    {

        #region Class Data

        /// <summary>
        /// Root work item injected by the module loader; Load adds this module's work item to its
        /// services.
        /// </summary>
        private WorkItem _rootWorkItem;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="T:GlobalEventSourceModule"/> class.
        /// </summary>
        /// <param name="rootWorkItem">The root work item.</param>
        [InjectionConstructor]
        public GlobalEventSourceModule([ServiceDependency] WorkItem rootWorkItem)
        {
            // Kept for Load, which runs after construction, so the root work item must be held
            // until then.
            this._rootWorkItem = rootWorkItem;
        }

        #endregion

        #region Flow Overridden Members
        /// <summary>
        /// Diese Methode wird aufgerufen wenn der ModuleLoader dieses Modul lädt. 
        /// So können die Dienste Ihres Moduls hinzugefügt werden. 
        /// </summary>
        public override void Load()
        {
            // The base load runs first so that any setup it does is finished before this module
            // adds its own work item.
            base.Load();
            // Creates the controlled work item with its controller, then starts the controller at
            // once. Run is what registers the global event source service, so the service exists
            // only after this line has run.
            _rootWorkItem.Services.AddNew<ControlledWorkItem<GlobalEventSourceModuleController>>().Controller.Run();
        }
        #endregion
    }
}
