/*
 * Standard Edition implementation of IEventTopicNames; it declares no members beyond a
 * parameterless constructor.
 */
using Tallatix.ApplicationFrame.Modules.SessionInstanceInit.Constants;

namespace Tallatix.ApplicationFrame.Modules.SessionInstanceInitStd.Constants
{
    public class EventTopicNames : IEventTopicNames
    {
        public EventTopicNames()
        {
        }
    }
}
