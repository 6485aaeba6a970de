/*
 * Empty implementation of IEventTopicNames that adds no event topic names.
 */
using Tallatix.ApplicationFrame.Modules.SessionInstanceInit.Constants;

namespace Tallatix.ApplicationFrame.Modules.SessionInstanceInitPro.Constants
{
    public class EventTopicNames : IEventTopicNames
    {
    }
}
