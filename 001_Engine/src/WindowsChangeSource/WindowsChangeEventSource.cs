/*
 * Exposes device and association change events by passing every subscription and unsubscription
 * straight to a DeviceVolumeMonitor created with this object, so the handlers attach to the
 * monitor itself.
 */
using System;
using Engine.WinAPIs;

namespace Engine.WindowsChangeSource
{
    internal class WindowsChangeEventSource : IWindowsChangeEventSource, IWindowsChangeServiceInitializer
    {
        #region IWindowsChangeEventSource
        
        public event EventHandler<DeviceChangeEventArgs> DeviceChanged
        {
            add
            {
                monitor.DeviceChanged += value;
            }
            remove
            {
                monitor.DeviceChanged -= value;
            }
        }

        public event EventHandler<AssociationChangeEventArgs> AssociationsChanged
        {
            add
            {
                monitor.AssociationsChanged += value;
            }
            remove
            {
                monitor.AssociationsChanged -= value;
            }
        }

        #endregion

        private DeviceVolumeMonitor monitor;
        
        public WindowsChangeEventSource()
        {
            monitor = new DeviceVolumeMonitor();
        }

        #region IWindowsChangeEventSourceIntializer
        /// <summary>
        /// Disables the monitor before initializing it with the window handle. This method does not
        /// enable it again.
        /// </summary>
        public void SetUp(IntPtr windowHandle)
        {
            monitor.Enabled = false;
            monitor.Initialize(windowHandle);
        }
        #endregion
    }
}
