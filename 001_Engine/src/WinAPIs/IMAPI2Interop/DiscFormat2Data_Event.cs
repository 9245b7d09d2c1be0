/*
 * Exposes the disc format data COM events as a .NET Update event; ComEventInterface ties it to
 * DDiscFormat2DataEvents and names the provider type that connects handlers to the source.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace Engine.WinAPIs.IMAPI2Interop
{
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden), ComEventInterface(typeof(DDiscFormat2DataEvents), typeof(DiscFormat2Data_EventProvider))]
    public interface DiscFormat2Data_Event
    {
        event DiscFormat2Data_EventHandler Update;
    }

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void DiscFormat2Data_EventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In, MarshalAs(UnmanagedType.IDispatch)] object progress);
}
