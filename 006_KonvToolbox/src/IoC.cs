using System;
using System.Collections.Generic;

namespace KonvToolbox
{
    /// <summary>
    /// A small container of factories by type. Registering a type again replaces its factory.
    /// </summary>
    public class IoC
    {
        private readonly Dictionary<Type, Func<IoC, object>> _factories = new Dictionary<Type, Func<IoC, object>>();

        public void Register<T>(Func<IoC, T> factory)
        {
            lock (_factories)
                _factories[typeof(T)] = c => factory(c);
        }

        public void UnRegister<T>()
        {
            lock (_factories)
                _factories.Remove(typeof(T));
        }

        /// <summary>
        /// Throws InvalidOperationException when nothing is registered for T.
        /// </summary>
        public T Create<T>()
        {
            Func<IoC, object> factory;
            lock (_factories)
                if (!_factories.TryGetValue(typeof(T), out factory))
                    throw new InvalidOperationException("Ingen registrering for " + typeof(T).FullName);
            return (T)factory(this);
        }
    }

    /// <summary>
    /// Named containers shared by the whole process.
    /// </summary>
    public class IocHandler
    {
        public static IocHandler Instance { get; } = new IocHandler();

        private readonly Dictionary<string, IoC> _containers = new Dictionary<string, IoC>();

        public IoC GetIoC(string name)
        {
            lock (_containers)
            {
                if (!_containers.TryGetValue(name, out var ioc))
                    _containers[name] = ioc = new IoC();
                return ioc;
            }
        }
    }
}
