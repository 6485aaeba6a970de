/*
 * Shell-level UI extension site names; declares nothing beyond IuiExtensionSiteNames.
 */
using Tallatix.ApplicationFrame.Infrastructure.Constants;

namespace Tallatix.ApplicationFrame.Infrastructure.Shell.Constants
{
	public class UIExtensionSiteNames : IuiExtensionSiteNames
	{
	}
}
