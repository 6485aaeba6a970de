/*
 * Hosts a UserControl as the shell of a CompositeUI Windows Forms application, with the root work
 * item typed to a UserControlWorkItem subclass. It adds its own services to the root work item and
 * replaces the module enumerator and module loader with dependency-aware versions.
 */
using System;
using System.Windows.Forms;

using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.Services;
using Tallatix.ApplicationFrame.CompositeUI.WinForms;

using Tallatix.ApplicationFrame.Infrastructure.Services;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    public class UserControlShellApplication<TWorkItem, TUserControlShell>
        : WindowsFormsApplication<TWorkItem, TUserControlShell>
        where TWorkItem : UserControlWorkItem, new()
        where TUserControlShell : UserControl, new()
    {
        #region "Properties"

        public TUserControlShell UserControlShell
            => Shell;

        #endregion

        #region "Public methods"

        /// <summary>
        /// Left empty, so this class performs no start action of its own once the application is
        /// set up.
        /// </summary>
        protected override void Start()
        {
        }

        protected override void AddServices()
        {
            // Base services are registered first, so the removals below can drop the enumerator
            // and loader registered earlier.
            base.AddServices();

            // ModuleInfoStore provider from data applicationprofile
            RootWorkItem.Services.AddNew<ProfileCatalogModuleInfoStore, IModuleInfoStore>();
            RootWorkItem.Services.AddNew<WorkspaceLocatorService, IWorkspaceLocatorService>();

            // Both interfaces are removed before AddNew, so the XML-stream dependent enumerator
            // and the dependent loader replace any registration already present.
            RootWorkItem.Services.Remove<IModuleEnumerator>();
            RootWorkItem.Services.Remove<IModuleLoaderService>();

            RootWorkItem.Services.AddNew<XmlStreamDependentModuleEnumerator, IModuleEnumerator>();
            RootWorkItem.Services.AddNew<DependentModuleLoaderService, IModuleLoaderService>();
            // AddOnDemand defers creating these services until something first asks for them.
            RootWorkItem.Services.AddOnDemand<ActionCatalogService, IActionCatalogService>();
            RootWorkItem.Services.AddOnDemand<EntityTranslatorService, IEntityTranslatorService>();
        }

        #endregion

        #region "Implementation of IDisposable"

        /// <summary>
        /// Callers must invoke this themselves to dispose the root work item through DoDispose.
        /// </summary>
        public void Dispose()
        {
            RootWorkItem.DoDispose();
        }
        #endregion
    }
}
