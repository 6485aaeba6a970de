/*
 * Shell workspace names, adding the PrimaryWorkspace constant to IWorkspaceNames.
 */
using Tallatix.ApplicationFrame.Infrastructure.Constants;

namespace Tallatix.ApplicationFrame.Infrastructure.Shell.Constants
{
	public class WorkspaceNames : IWorkspaceNames
	{
		public const string PrimaryWorkspace = "PrimaryWorkspace";
	}
}
