// Stand-in for CAB's event broker, written from the callers in this project: topics by name whose
// Fire calls every subscribed method with (sender, e) on the firing thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    public enum ThreadOption
    {
        UserInterface
    }

    public enum PublicationScope
    {
        Global
    }

    /// <summary>
    /// Subscribes a method with the signature (object sender, an EventArgs) to the named topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic, ThreadOption thread)
        {
            Topic = topic;
        }

        public string Topic { get; private set; }
    }

    /// <summary>
    /// The event topics of a work item; a topic is made when it is first named.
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
                    _topics[topic] = eventTopic = new EventTopic();
                return eventTopic;
            }
        }

        internal void RemoveSubscriber(object subscriber)
        {
            foreach (EventTopic topic in _topics.Values)
                topic.RemoveSubscriber(subscriber);
        }
    }

    public class EventTopic
    {
        private readonly List<KeyValuePair<object, MethodInfo>> _subscriptions = new List<KeyValuePair<object, MethodInfo>>();

        /// <summary>
        /// Calls every subscriber of the topic with (sender, e).
        /// </summary>
        public void Fire(object sender, EventArgs e, WorkItem workItem, PublicationScope scope)
        {
            foreach (KeyValuePair<object, MethodInfo> subscription in _subscriptions.ToList())
            {
                try
                {
                    subscription.Value.Invoke(subscription.Key, new object[] { sender, e });
                }
                catch (TargetInvocationException ex)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
        }

        internal void AddSubscription(object subscriber, MethodInfo method)
        {
            _subscriptions.Add(new KeyValuePair<object, MethodInfo>(subscriber, method));
        }

        internal void RemoveSubscriber(object subscriber)
        {
            _subscriptions.RemoveAll(subscription => ReferenceEquals(subscription.Key, subscriber));
        }
    }
}
