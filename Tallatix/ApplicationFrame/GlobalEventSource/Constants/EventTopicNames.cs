namespace Tallatix.ApplicationFrame.GlobalEventSource.Constants
{
    /// <summary>
    /// Contains the names of the events used in this Module for Pub/Sub communication.
    /// </summary>
    public class EventTopicNames : IEventTopicNames
    {

    }
}
