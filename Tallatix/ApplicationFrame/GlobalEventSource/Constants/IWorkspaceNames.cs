using Tallatix.ApplicationFrame.Infrastructure.Constants;

namespace Tallatix.ApplicationFrame.GlobalEventSource.Constants
{
	/// <summary>
	/// Inherits every shared workspace name; module-specific workspaces would be added here.
	/// </summary>
	public class IWorkspaceNames : Tallatix.ApplicationFrame.Infrastructure.Constants.IWorkspaceNames
	{
		// No additional workspace names here
	}
}
