// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;

namespace Tallatix.ApplicationFrame.CompositeUI.EventBroker
{
    /// <summary>
    /// A method (object sender, TEventArgs e) that receives the events of a topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class EventSubscriptionAttribute : Attribute
    {
        private readonly string _topic;

        public EventSubscriptionAttribute(string topic)
        {
            _topic = topic;
        }

        public string Topic { get { return _topic; } }
    }
}
