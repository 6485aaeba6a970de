namespace Tallatix.ApplicationFrame.GlobalEventSource.Constants
{
	/// <summary>
	/// Inherits every shared extension site name; module-specific sites would be added here.
	/// </summary>
	public class IuiExtensionSiteNames : Tallatix.ApplicationFrame.Infrastructure.Constants.IuiExtensionSiteNames
	{
		// No additional site names here
	}
}
