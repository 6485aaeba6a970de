// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Tallatix.ApplicationFrame.CompositeUI.EventBroker
{
    /// <summary>
    /// A named topic: the events published on it are handed to the subscribers that the publication's scope
    /// reaches.
    /// </summary>
    public class EventTopic
    {
        private readonly string _name;
        private readonly List<Publication> _publications = new List<Publication>();
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        public EventTopic(string name)
        {
            _name = name;
        }

        public string Name { get { return _name; } }

        public int SubscriptionCount { get { return _subscriptions.Count; } }

        public void AddPublication(object publisher, string eventName, WorkItem workItem, PublicationScope scope)
        {
            EventInfo info = publisher.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (info == null)
            {
                throw new ArgumentException("The publisher has no event " + eventName + ".", "eventName");
            }
            Publication publication = new Publication(this, publisher, info, workItem, scope);
            info.AddEventHandler(publisher, publication.Handler);
            _publications.Add(publication);
        }

        public void RemovePublication(object publisher, string eventName)
        {
            foreach (Publication publication in _publications.Where(p => p.Publisher == publisher && p.Event.Name == eventName).ToList())
            {
                publication.Event.RemoveEventHandler(publisher, publication.Handler);
                _publications.Remove(publication);
            }
        }

        public void AddSubscription(object subscriber, string handlerMethodName, WorkItem workItem)
        {
            MethodInfo method = subscriber.GetType().GetMethod(handlerMethodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null)
            {
                throw new ArgumentException("The subscriber has no method " + handlerMethodName + ".", "handlerMethodName");
            }
            AddSubscription(subscriber, method, workItem);
        }

        internal void AddSubscription(object subscriber, MethodInfo method, WorkItem workItem)
        {
            _subscriptions.Add(new Subscription(subscriber, method, workItem));
        }

        public void RemoveSubscription(object subscriber, string handlerMethodName)
        {
            _subscriptions.RemoveAll(s => s.Subscriber == subscriber && s.Method.Name == handlerMethodName);
        }

        internal void RemoveObject(object obj)
        {
            foreach (Publication publication in _publications.Where(p => p.Publisher == obj).ToList())
            {
                RemovePublication(obj, publication.Event.Name);
            }
            _subscriptions.RemoveAll(s => s.Subscriber == obj);
        }

        /// <summary>
        /// Hands the event to each subscriber in the scope whose handler takes this kind of event arguments.
        /// </summary>
        public void Fire(object sender, EventArgs e, WorkItem workItem, PublicationScope scope)
        {
            foreach (Subscription subscription in _subscriptions.ToList())
            {
                if (!InScope(subscription.WorkItem, workItem, scope))
                {
                    continue;
                }
                ParameterInfo[] parameters = subscription.Method.GetParameters();
                if (parameters.Length != 2 || (e != null && !parameters[1].ParameterType.IsInstanceOfType(e)))
                {
                    continue;
                }
                try
                {
                    subscription.Method.Invoke(subscription.Subscriber, new object[] { sender, e });
                }
                catch (TargetInvocationException ex)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
        }

        private static bool InScope(WorkItem subscriberWorkItem, WorkItem publisherWorkItem, PublicationScope scope)
        {
            switch (scope)
            {
                case PublicationScope.Global:
                    return true;
                case PublicationScope.WorkItem:
                    return subscriberWorkItem == publisherWorkItem;
                default:
                    for (WorkItem workItem = subscriberWorkItem; workItem != null; workItem = workItem.Parent)
                    {
                        if (workItem == publisherWorkItem)
                        {
                            return true;
                        }
                    }
                    return false;
            }
        }

        private sealed class Publication
        {
            private readonly EventTopic _topic;
            private readonly WorkItem _workItem;
            private readonly PublicationScope _scope;

            public Publication(EventTopic topic, object publisher, EventInfo info, WorkItem workItem, PublicationScope scope)
            {
                _topic = topic;
                _workItem = workItem;
                _scope = scope;
                Publisher = publisher;
                Event = info;
                Handler = Delegate.CreateDelegate(info.EventHandlerType, this,
                    typeof(Publication).GetMethod("OnEvent", BindingFlags.Public | BindingFlags.Instance));
            }

            public object Publisher { get; private set; }

            public EventInfo Event { get; private set; }

            public Delegate Handler { get; private set; }

            public void OnEvent(object sender, EventArgs e)
            {
                _topic.Fire(sender, e, _workItem, _scope);
            }
        }

        private sealed class Subscription
        {
            public Subscription(object subscriber, MethodInfo method, WorkItem workItem)
            {
                Subscriber = subscriber;
                Method = method;
                WorkItem = workItem;
            }

            public object Subscriber { get; private set; }

            public MethodInfo Method { get; private set; }

            public WorkItem WorkItem { get; private set; }
        }
    }
}
