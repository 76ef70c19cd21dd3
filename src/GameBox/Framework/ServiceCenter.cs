/*
 * Static registries keyed by Type. ServiceCenter maps a type to the IService registered for it,
 * and a later Register replaces the earlier one. Singleton creates one instance per type on first
 * request and returns that same instance afterwards. DisposableObject gives subclasses an
 * overridable Dispose that does nothing by default.
 */
using System;
using System.Collections.Generic;

namespace GameBox.Framework {
    /// <summary>A service the ServiceCenter hands out; its installer updates it each frame.</summary>
    public interface IService {
        void Update();
    }

    public static class ServiceCenter {
        private static readonly Dictionary<Type, IService> services = new Dictionary<Type, IService>();

        public static void Register<T>(IService service) {
            services[typeof(T)] = service;
        }

        public static T GetService<T>() where T : class {
            IService service;
            services.TryGetValue(typeof(T), out service);
            // Null when nothing is registered for T or the registered service is not a T.
            return service as T;
        }
    }

    public static class Singleton {
        private static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        public static T GetInstance<T>() where T : new() {
            object instance;
            if(!instances.TryGetValue(typeof(T), out instance)) {
                // Created with the parameterless constructor and kept in the static dictionary
                // from then on.
                instance = new T();
                instances[typeof(T)] = instance;
            }
            return (T)instance;
        }
    }

    public abstract class DisposableObject : IDisposable {
        public virtual void Dispose() {
        }
    }
}
