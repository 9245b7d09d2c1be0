namespace Engine
{
    /// <summary>
    /// Base of the factories registered with <see cref="Services.RegisterServiceFactory{T}"/>:
    /// every <see cref="Services.Get{T}"/> of <typeparamref name="T"/> asks the factory for the
    /// instance.
    /// </summary>
    /// <typeparam name="T">The type the service is fetched by.</typeparam>
    public abstract class ServiceFactory<T> where T : class
    {
        /// <summary>
        /// Gets the service instance; null when the created object is not a <typeparamref name="T"/>.
        /// </summary>
        internal object GetServiceInstance()
        {
            return GetServiceInstanceCore() as T;
        }

        /// <summary>
        /// Derived factories create the service instance here.
        /// </summary>
        protected abstract object GetServiceInstanceCore();
    }
}
