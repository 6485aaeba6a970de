using Tallatix.ApplicationFrame.Infrastructure.Constants;

namespace Tallatix.ApplicationFrame.GlobalEventSource.Constants
{
	/// <summary>
	/// Inherits every shared event topic name; module-specific topics would be added here.
	/// </summary>
	public class IEventTopicNames : Tallatix.ApplicationFrame.Infrastructure.Constants.IEventTopicNames
	{
		// No additional topic names here
	}
}
