// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System.Collections.Generic;
using System.Reflection;

namespace Tallatix.ApplicationFrame.CompositeUI.EventBroker
{
    /// <summary>
    /// The event topics of a tree of work items, made on first use.
    /// </summary>
    public class EventTopicCollection
    {
        private readonly Dictionary<string, EventTopic> _topics = new Dictionary<string, EventTopic>();

        public EventTopic this[string topic]
        {
            get
            {
                EventTopic eventTopic;
                if (!_topics.TryGetValue(topic, out eventTopic))
                {
                    eventTopic = new EventTopic(topic);
                    _topics.Add(topic, eventTopic);
                }
                return eventTopic;
            }
        }

        public bool Contains(string topic)
        {
            return _topics.ContainsKey(topic);
        }

        /// <summary>
        /// Joins the object's [EventPublication] events and [EventSubscription] methods to their topics.
        /// </summary>
        internal void Join(object obj, WorkItem workItem)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            foreach (EventInfo info in obj.GetType().GetEvents(flags))
            {
                foreach (EventPublicationAttribute publication in info.GetCustomAttributes(typeof(EventPublicationAttribute), true))
                {
                    this[publication.Topic].AddPublication(obj, info.Name, workItem, publication.Scope);
                }
            }
            foreach (MethodInfo method in obj.GetType().GetMethods(flags))
            {
                foreach (EventSubscriptionAttribute subscription in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), true))
                {
                    this[subscription.Topic].AddSubscription(obj, method, workItem);
                }
            }
        }

        internal void Leave(object obj)
        {
            foreach (EventTopic topic in _topics.Values)
            {
                topic.RemoveObject(obj);
            }
        }
    }
}
