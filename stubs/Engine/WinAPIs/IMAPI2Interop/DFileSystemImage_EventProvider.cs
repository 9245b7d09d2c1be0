// Stand-in for the COM event provider of the IMAPI2 file system image (Windows optical disc
// writing), named by DFileSystemImage_Event's ComEventInterface attribute. No optical medium is
// written here, so its Update event is never raised.
using System;

namespace Engine.WinAPIs.IMAPI2Interop
{
    /// <summary>
    /// Passes the Update events of an IMAPI2 file system image on (stand-in: none arrive).
    /// </summary>
    internal sealed class DFileSystemImage_EventProvider : DFileSystemImage_Event, IDisposable
    {
        public DFileSystemImage_EventProvider(object pointContainer)
        {
        }

        public event DFileSystemImage_EventHandler Update
        {
            add { }
            remove { }
        }

        public void Dispose()
        {
        }
    }
}
