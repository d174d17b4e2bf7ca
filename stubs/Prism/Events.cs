// Stand-in for Prism.Events (the Prism library's event aggregator), which the package registry does
// not serve: a small working replacement with the members the project calls. An aggregator keeps
// one event object per event type; publishing an event calls its subscribers.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            if (!_events.TryGetValue(typeof(TEventType), out var found))
            {
                _events[typeof(TEventType)] = found = new TEventType();
            }

            return (TEventType)found;
        }
    }

    public abstract class EventBase
    {
    }

    public class PubSubEvent : EventBase
    {
        private readonly List<Action> _subscribers = new List<Action>();

        public void Subscribe(Action action) => _subscribers.Add(action);

        public void Publish()
        {
            foreach (var subscriber in _subscribers.ToArray())
            {
                subscriber();
            }
        }
    }
}
