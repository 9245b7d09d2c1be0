using System;
using System.Collections.Generic;

namespace Engine
{
    /// <summary>
    /// Process-wide service locator: services are registered once at start-up (directly, lazily
    /// or through a factory) and fetched by their interface type with <see cref="Get{T}"/>.
    /// </summary>
    /// <remarks>
    /// All members may be called from any thread. A registration of a type that is already
    /// registered replaces the earlier one.
    /// </remarks>
    public static class Services
    {
        #region variables

        private static readonly object syncRoot = new object();

        /// <summary>
        /// Instances registered directly, and lazy services once they have been created.
        /// </summary>
        private static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        /// <summary>
        /// Creation calls of the lazy services that have not been created yet.
        /// </summary>
        private static readonly Dictionary<Type, Func<object>> lazyCreators = new Dictionary<Type, Func<object>>();

        /// <summary>
        /// Factory calls; each Get of such a type asks the factory for the instance.
        /// </summary>
        private static readonly Dictionary<Type, Func<object>> factories = new Dictionary<Type, Func<object>>();

        #endregion

        #region events

        /// <summary>
        /// Raised after a lazy service has been created and whenever a factory has handed out a service.
        /// </summary>
        public static event ServiceInstantiated Instantiated;

        #endregion

        #region registration

        /// <summary>
        /// Registers a ready service instance under the type <typeparamref name="T"/>.
        /// </summary>
        public static void RegisterService<T>(T service) where T : class
        {
            lock (syncRoot)
            {
                Forget(typeof(T));
                if (service != null) instances[typeof(T)] = service;
            }
        }

        /// <summary>
        /// Registers a service that is created by <paramref name="createCall"/> on its first
        /// <see cref="Get{T}"/>.
        /// </summary>
        public static void RegisterLazyService<T>(LazyInitServiceCreateCall<T> createCall) where T : class
        {
            lock (syncRoot)
            {
                Forget(typeof(T));
                if (createCall != null) lazyCreators[typeof(T)] = () => createCall();
            }
        }

        /// <summary>
        /// Registers a factory that is asked for the service instance on every <see cref="Get{T}"/>.
        /// </summary>
        public static void RegisterServiceFactory<T>(ServiceFactory<T> factory) where T : class
        {
            lock (syncRoot)
            {
                Forget(typeof(T));
                if (factory != null) factories[typeof(T)] = factory.GetServiceInstance;
            }
        }

        private static void Forget(Type type)
        {
            instances.Remove(type);
            lazyCreators.Remove(type);
            factories.Remove(type);
        }

        #endregion

        #region access

        /// <summary>
        /// Gets the service registered under <typeparamref name="T"/>, or null when nothing is
        /// registered under that type.
        /// </summary>
        public static T Get<T>() where T : class
        {
            Type type = typeof(T);
            object service = null;
            Func<object> create;
            Func<object> factory = null;

            lock (syncRoot)
            {
                if (instances.TryGetValue(type, out service)) return service as T;

                if (lazyCreators.TryGetValue(type, out create))
                {
                    // Created under the lock, so two threads never build the same lazy service.
                    service = create();
                    lazyCreators.Remove(type);
                    if (service != null) instances[type] = service;
                }
                else if (!factories.TryGetValue(type, out factory))
                    return null;
            }

            // Factories run outside the lock; they may take long and fetch other services.
            if (factory != null) service = factory();

            if (service != null) OnInstantiated(service, type);
            return service as T;
        }

        private static void OnInstantiated(object service, Type type)
        {
            ServiceInstantiated handler = Instantiated;
            if (handler != null) handler(service, new ServiceEventArgs(type));
        }

        #endregion
    }
}
