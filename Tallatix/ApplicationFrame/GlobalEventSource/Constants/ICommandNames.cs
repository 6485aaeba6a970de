using Tallatix.ApplicationFrame.Infrastructure.Constants;

namespace Tallatix.ApplicationFrame.GlobalEventSource.Constants
{
	/// <summary>
	/// Inherits every shared command name; module-specific names would be added here.
	/// </summary>
	public class ICommandNames : Tallatix.ApplicationFrame.Infrastructure.Constants.ICommandNames
	{
		// No additional command names here
	}
}
