// Stand-in for the Composite UI Application Block (CAB) with ObjectBuilder: the work item, its
// collections and the module start class, written from the callers in this project. Building an
// object sets its [ServiceDependency] and [CreateNew] properties and subscribes its
// [EventSubscription] methods.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// Holds the services, items, smart parts, workspaces and event topics of a part of the application.
    /// </summary>
    public class WorkItem
    {
        private readonly Dictionary<object, List<object>> _builtObjects = new Dictionary<object, List<object>>();

        public WorkItem()
        {
            Services = new ServiceCollection();
            Items = new ManagedObjectCollection<object>(this);
            SmartParts = new ManagedObjectCollection<object>(this);
            Workspaces = new ManagedObjectCollection<IWorkspace>(this);
            EventTopics = new EventTopicCollection();
        }

        public ServiceCollection Services { get; private set; }

        public ManagedObjectCollection<object> Items { get; private set; }

        public ManagedObjectCollection<object> SmartParts { get; private set; }

        public ManagedObjectCollection<IWorkspace> Workspaces { get; private set; }

        public EventTopicCollection EventTopics { get; private set; }

        /// <summary>
        /// Creates an object of the given type and builds it into this work item.
        /// </summary>
        internal object BuildNew(Type type)
        {
            var built = new List<object>();
            object item = Build(type, built);
            _builtObjects[item] = built;
            return item;
        }

        /// <summary>
        /// Ends the event subscriptions of an item and of the objects created for it.
        /// </summary>
        internal void TearDown(object item)
        {
            List<object> built;
            if (item == null || !_builtObjects.TryGetValue(item, out built))
                return;
            _builtObjects.Remove(item);
            foreach (object each in built)
                EventTopics.RemoveSubscriber(each);
        }

        private object Build(Type type, List<object> built)
        {
            object item = Activator.CreateInstance(type);
            built.Add(item);
            foreach (PropertyInfo property in type.GetProperties())
            {
                if (property.IsDefined(typeof(ServiceDependencyAttribute), true))
                    property.SetValue(item, property.PropertyType == typeof(WorkItem) ? this : Services.Get(property.PropertyType), null);
                else if (property.IsDefined(typeof(CreateNewAttribute), true))
                    property.SetValue(item, Build(property.PropertyType, built), null);
            }
            foreach (MethodInfo method in type.GetMethods())
            {
                var subscription = (EventSubscriptionAttribute)Attribute.GetCustomAttribute(method, typeof(EventSubscriptionAttribute));
                if (subscription != null)
                    EventTopics[subscription.Topic].AddSubscription(item, method);
            }
            return item;
        }
    }

    /// <summary>
    /// The services of a work item, one per type.
    /// </summary>
    public class ServiceCollection
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public void Add<TService>(TService service)
        {
            _services[typeof(TService)] = service;
        }

        public TService Get<TService>()
        {
            return (TService)Get(typeof(TService));
        }

        internal object Get(Type serviceType)
        {
            object service;
            _services.TryGetValue(serviceType, out service);
            return service;
        }
    }

    /// <summary>
    /// Objects of a work item kept under an id.
    /// </summary>
    public class ManagedObjectCollection<TItem> : IEnumerable<TItem>
    {
        private readonly WorkItem _workItem;
        private readonly Dictionary<string, TItem> _items = new Dictionary<string, TItem>();

        internal ManagedObjectCollection(WorkItem workItem)
        {
            _workItem = workItem;
        }

        public TItem this[string id]
        {
            get { return Get(id); }
        }

        public TItem Get(string id)
        {
            TItem item;
            _items.TryGetValue(id, out item);
            return item;
        }

        public void Add(TItem item, string id)
        {
            _items.Add(id, item);
        }

        public T AddNew<T>() where T : TItem
        {
            return AddNew<T>(Guid.NewGuid().ToString());
        }

        /// <summary>
        /// Creates a T, builds it into the work item and keeps it under the id.
        /// </summary>
        public T AddNew<T>(string id) where T : TItem
        {
            var item = (T)_workItem.BuildNew(typeof(T));
            Add(item, id);
            return item;
        }

        /// <summary>
        /// Takes the item out of the work item; a null or unknown item changes nothing.
        /// </summary>
        public void Remove(TItem item)
        {
            foreach (string id in _items.Where(each => ReferenceEquals(each.Value, item)).Select(each => each.Key).ToList())
                _items.Remove(id);
            _workItem.TearDown(item);
        }

        public IEnumerator<TItem> GetEnumerator()
        {
            return _items.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Base of a module's start class; the shell builds it into its work item and calls Load.
    /// </summary>
    public class ModuleInit
    {
        public virtual void Load()
        {
        }
    }

    /// <summary>
    /// Marks a property that building sets from the work item's services (a WorkItem one gets the work item).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ServiceDependencyAttribute : Attribute
    {
    }
}

namespace Microsoft.Practices.ObjectBuilder
{
    /// <summary>
    /// Marks a property that building sets to a new object, built the same way.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CreateNewAttribute : Attribute
    {
    }
}
