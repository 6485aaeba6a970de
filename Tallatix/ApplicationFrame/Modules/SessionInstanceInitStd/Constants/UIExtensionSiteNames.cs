/*
 * Standard Edition implementation of IuiExtensionSiteNames; it declares no members beyond a
 * parameterless constructor.
 */
using Tallatix.ApplicationFrame.Modules.SessionInstanceInit.Constants;

namespace Tallatix.ApplicationFrame.Modules.SessionInstanceInitStd.Constants
{
    public class UIExtensionSiteNames : IuiExtensionSiteNames
    {
        public UIExtensionSiteNames()
        {
        }
    }
}
