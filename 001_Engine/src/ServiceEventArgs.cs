using System;

namespace Engine
{
    /// <summary>
    /// Data of the <see cref="Services.Instantiated"/> event.
    /// </summary>
    public class ServiceEventArgs : EventArgs
    {
        private readonly Type serviceType;

        /// <summary>
        /// Creates the event data for a service created under <paramref name="serviceType"/>.
        /// </summary>
        public ServiceEventArgs(Type serviceType)
        {
            this.serviceType = serviceType;
        }

        /// <summary>
        /// The type the service is registered under, e.g. typeof(IUpdateService).
        /// </summary>
        public Type ServiceType
        {
            get { return serviceType; }
        }
    }
}
