/*
 * Shell-level event topic names; declares nothing beyond IEventTopicNames.
 */
namespace Tallatix.ApplicationFrame.Infrastructure.Shell.Constants
{
	public class EventTopicNames : Tallatix.ApplicationFrame.Infrastructure.Constants.IEventTopicNames
	{
	}
}
