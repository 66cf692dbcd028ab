/*
 * Stand-in for PureMVC as the project calls it: notifications, commands registered by name and run
 * when a notification of that name is sent, proxies registered by name, and the facade that holds
 * them along with the project's managers.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace PureMVC.Interfaces
{
    public interface INotification
    {
        string Name { get; }
        object Body { get; set; }
        string Type { get; set; }
    }
    public interface ICommand { void Execute(INotification notification); }
    public interface IProxy
    {
        string ProxyName { get; }
        object Data { get; set; }
        void OnRegister();
        void OnRemove();
    }
}

namespace PureMVC.Patterns
{
    public class Notification : INotification
    {
        public Notification(string name, object body = null, string type = null) { Name = name; Body = body; Type = type; }
        public string Name { get; private set; }
        public object Body { get; set; }
        public string Type { get; set; }
    }

    public class Notifier
    {
        public virtual Facade Facade { get { return Facade.Instance; } }
        public virtual void SendNotification(string name, object body = null, string type = null) { Facade.SendNotification(name, body, type); }
    }

    public class SimpleCommand : Notifier, ICommand
    {
        public virtual void Execute(INotification notification) { }
    }

    public class Proxy : Notifier, IProxy
    {
        public const string NAME = "Proxy";
        public Proxy(string proxyName, object data = null) { ProxyName = proxyName ?? NAME; Data = data; }
        public string ProxyName { get; protected set; }
        public object Data { get; set; }
        public virtual void OnRegister() { }
        public virtual void OnRemove() { }
    }

    public class Facade
    {
        protected static Facade instance;
        readonly Dictionary<string, Type> commands = new Dictionary<string, Type>();
        readonly Dictionary<string, IProxy> proxies = new Dictionary<string, IProxy>();
        protected readonly Dictionary<string, object> managers = new Dictionary<string, object>();

        protected Facade() { instance = this; InitializeFacade(); }
        public static Facade Instance { get { return instance ?? (instance = new Facade()); } }
        protected virtual void InitializeFacade() { }

        public virtual void RegisterCommand(string notificationName, Type commandType) { commands[notificationName] = commandType; }
        public virtual void RemoveCommand(string notificationName) { commands.Remove(notificationName); }
        public virtual bool HasCommand(string notificationName) { return commands.ContainsKey(notificationName); }

        public virtual void RegisterProxy(IProxy proxy) { proxies[proxy.ProxyName] = proxy; proxy.OnRegister(); }
        public virtual IProxy RetrieveProxy(string proxyName) { return proxies.TryGetValue(proxyName, out IProxy p) ? p : null; }
        public virtual IProxy RemoveProxy(string proxyName)
        {
            IProxy p = RetrieveProxy(proxyName);
            if (p != null) { proxies.Remove(proxyName); p.OnRemove(); }
            return p;
        }
        public virtual bool HasProxy(string proxyName) { return proxies.ContainsKey(proxyName); }

        public virtual void SendNotification(string notificationName, object body = null, string type = null)
        {
            NotifyObservers(new Notification(notificationName, body, type));
        }
        /// <summary>
        /// This stub only creates a new instance of the command registered for the name and runs
        /// it, while PureMVC also notifies every mediator or other observer that registered an
        /// interest in that name.
        /// </summary>
        public virtual void NotifyObservers(INotification notification)
        {
            if (commands.TryGetValue(notification.Name, out Type t))
                ((ICommand)Activator.CreateInstance(t)).Execute(notification);
        }

        /// <summary>Keeps a manager object under a name.</summary>
        public void AddManager(string typeName, object obj) { managers[typeName] = obj; }

        /// <summary>Adds a manager component to the "GameManager" object and keeps it under a name.</summary>
        public T AddManager<T>(string typeName) where T : UnityEngine.Component
        {
            if (managers.TryGetValue(typeName, out object existing)) return (T)existing;
            UnityEngine.GameObject go = UnityEngine.GameObject.Find("GameManager");
            T c = go.AddComponent<T>();
            managers[typeName] = c;
            return c;
        }
    }
}
