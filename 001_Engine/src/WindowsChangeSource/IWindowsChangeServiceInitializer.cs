using System;

namespace Engine.WindowsChangeSource
{
    /// <summary>
    /// Binds the change event source to the window that receives the system's notices.
    /// </summary>
    public interface IWindowsChangeServiceInitializer
    {
        void SetUp(IntPtr windowHandle);
    }
}
