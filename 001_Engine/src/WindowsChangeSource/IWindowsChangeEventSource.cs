using System;

namespace Engine.WindowsChangeSource
{
    /// <summary>
    /// Tells about changes of the system: devices (drives, media) and file associations.
    /// </summary>
    public interface IWindowsChangeEventSource
    {
        event EventHandler<DeviceChangeEventArgs> DeviceChanged;

        event EventHandler<AssociationChangeEventArgs> AssociationsChanged;
    }
}
