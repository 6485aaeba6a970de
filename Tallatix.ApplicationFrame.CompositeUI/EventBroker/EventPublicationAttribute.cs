// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;

namespace Tallatix.ApplicationFrame.CompositeUI.EventBroker
{
    /// <summary>
    /// An event whose raising the event broker hands on to the subscribers of the topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Event, AllowMultiple = true)]
    public sealed class EventPublicationAttribute : Attribute
    {
        private readonly string _topic;
        private readonly PublicationScope _scope;

        public EventPublicationAttribute(string topic)
            : this(topic, PublicationScope.Global)
        {
        }

        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            _topic = topic;
            _scope = scope;
        }

        public string Topic { get { return _topic; } }

        public PublicationScope Scope { get { return _scope; } }
    }
}
