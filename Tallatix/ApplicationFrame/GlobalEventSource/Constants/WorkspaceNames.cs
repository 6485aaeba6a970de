using Tallatix.ApplicationFrame.Infrastructure;

namespace Tallatix.ApplicationFrame.GlobalEventSource.Constants
{
    /// <summary>
    /// Enthält die Namen der erweiterbaren UI-Bereiche in dieser Applikation.
    /// <example>
    /// this.Workspaces.DoExtensions();
    /// </example>
    /// </summary>
    public class WorkspaceNames : IWorkspaceNames
    {
    }
}
