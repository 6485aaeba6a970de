/*
 * Subclasses the infrastructure workspace-name class of the same name; the global:: qualification
 * stops the base name from resolving to this class itself.
 */
using Tallatix.ApplicationFrame.Infrastructure.Constants;

namespace Tallatix.ApplicationFrame.Modules.SessionInstanceInit.Constants
{
	public class IWorkspaceNames: global::Tallatix.ApplicationFrame.Infrastructure.Constants.IWorkspaceNames
	{
		public IWorkspaceNames()
		{
		}
	}

}
