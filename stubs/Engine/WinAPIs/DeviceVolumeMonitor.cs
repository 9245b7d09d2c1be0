// Stand-in for the project's DeviceVolumeMonitor, which watched the main window's messages for
// the Windows device notices (WM_DEVICECHANGE: drives and media coming and going) and for the
// shell's file association changes. Those notices exist only on Windows; here no notice is ever
// raised, so the drive list changes only when it is rebuilt (DriveItem.ResetItems).
using System;
using Engine.WindowsChangeSource;

namespace Engine.WinAPIs
{
    /// <summary>
    /// Watches for device and association changes of the system (stand-in: never raises them).
    /// </summary>
    internal class DeviceVolumeMonitor
    {
        /// <summary>
        /// Raised when a drive or medium is added or removed; never raised here.
        /// </summary>
        public event EventHandler<DeviceChangeEventArgs> DeviceChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Raised when the file associations change; never raised here.
        /// </summary>
        public event EventHandler<AssociationChangeEventArgs> AssociationsChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Gets or sets whether the notices are passed on.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Binds the monitor to the window that would receive the notices.
        /// </summary>
        public void Initialize(IntPtr windowHandle)
        {
        }
    }
}
