/*
 * Mirrors the infrastructure event-topic-name class in this module's namespace, adding nothing
 * beyond what it inherits.
 */
using Tallatix.ApplicationFrame.Infrastructure.Constants;

namespace Tallatix.ApplicationFrame.Modules.SessionInstanceInit.Constants
{
	public class IEventTopicNames: global::Tallatix.ApplicationFrame.Infrastructure.Constants.IEventTopicNames
	{
		public IEventTopicNames()
		{
		}
	}

}
