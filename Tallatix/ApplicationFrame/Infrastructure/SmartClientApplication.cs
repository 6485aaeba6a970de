/*
 * Base application class that extends the form shell's service setup on the root work item. It
 * adds profile catalog module storage, workspace lookup, dependency-aware module enumeration and
 * loading, and on-demand action catalog and entity translation services.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.WinForms;
using Tallatix.ApplicationFrame.CompositeUI.Services;
using Tallatix.ApplicationFrame.Infrastructure.Services;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    public abstract class SmartClientApplication<TWorkItem, TShell> : FormShellApplication<TWorkItem, TShell>
        where TWorkItem : WorkItem, new()
        where TShell : Form
    {
        protected SmartClientApplication()
        {
        }

        protected override void AddServices()
        {
            base.AddServices();

            RootWorkItem.Services.AddNew<ProfileCatalogModuleInfoStore, IModuleInfoStore>();
            RootWorkItem.Services.AddNew<WorkspaceLocatorService, IWorkspaceLocatorService>();

            // Any existing module enumerator and loader are removed so the replacements below are
            // the ones registered for these interfaces.
            RootWorkItem.Services.Remove<IModuleEnumerator>();
            RootWorkItem.Services.Remove<IModuleLoaderService>();

            RootWorkItem.Services.AddNew<XmlStreamDependentModuleEnumerator, IModuleEnumerator>();
            RootWorkItem.Services.AddNew<DependentModuleLoaderService, IModuleLoaderService>();

            // On-demand services are created only when first requested.
            RootWorkItem.Services.AddOnDemand<ActionCatalogService, IActionCatalogService>();
            RootWorkItem.Services.AddOnDemand<EntityTranslatorService, IEntityTranslatorService>();
        }

	}
}
