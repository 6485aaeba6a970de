/*
 * Exposes the infrastructure command-name class under this module's namespace, adding no members
 * of its own.
 */
using Tallatix.ApplicationFrame.Infrastructure.Constants;

namespace Tallatix.ApplicationFrame.Modules.SessionInstanceInit.Constants
{
	public class ICommandNames: global::Tallatix.ApplicationFrame.Infrastructure.Constants.ICommandNames
	{
		public ICommandNames()
		{
		}
	}

}
