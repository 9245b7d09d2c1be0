// Stand-in for the COM event provider of the IMAPI2 disc data writer (Windows optical disc
// writing), named by DiscFormat2Data_Event's ComEventInterface attribute. No optical medium is
// written here, so its Update event is never raised.
using System;

namespace Engine.WinAPIs.IMAPI2Interop
{
    /// <summary>
    /// Passes the Update events of an IMAPI2 disc data writer on (stand-in: none arrive).
    /// </summary>
    internal sealed class DiscFormat2Data_EventProvider : DiscFormat2Data_Event, IDisposable
    {
        public DiscFormat2Data_EventProvider(object pointContainer)
        {
        }

        public event DiscFormat2Data_EventHandler Update
        {
            add { }
            remove { }
        }

        public void Dispose()
        {
        }
    }
}
