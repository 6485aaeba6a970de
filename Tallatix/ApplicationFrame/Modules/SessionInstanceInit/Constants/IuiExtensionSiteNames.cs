/*
 * Re-declares the infrastructure extension-site name class for this module, inheriting it
 * unchanged through an empty constructor.
 */
using Tallatix.ApplicationFrame.Infrastructure.Constants;

namespace Tallatix.ApplicationFrame.Modules.SessionInstanceInit.Constants
{
	public class IuiExtensionSiteNames : global::Tallatix.ApplicationFrame.Infrastructure.Constants.IuiExtensionSiteNames
	{
		public IuiExtensionSiteNames()
		{
		}
	}

}
