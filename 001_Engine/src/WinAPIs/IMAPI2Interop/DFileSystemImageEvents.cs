/*
 * Imports the IMAPI2 file system image event interface and exposes it as a .NET event.
 * DFileSystemImage_Event names, through ComEventInterface, the provider type that connects
 * handlers to the source interface. Each handler receives the sender, the current file name, and
 * the copied and total sector counts.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Engine.WinAPIs.IMAPI2Interop
{
    [ComImport, Guid("2C941FDF-975B-59BE-A960-9A2A262853A5"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface DFileSystemImageEvents
    {
        [DispId(0x100)]
        void Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, string currentFile, [In] int copiedSectors, [In] int totalSectors);
    }

    [ComEventInterface(typeof(DFileSystemImageEvents), typeof(DFileSystemImage_EventProvider))]
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DFileSystemImage_Event
    {
        event DFileSystemImage_EventHandler Update;
    }

    /// <summary>
    /// StdCall matches the native calling convention when this handler is marshalled as a function
    /// pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void DFileSystemImage_EventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object sender, string currentFile, int copiedSectors, int totalSectors);
}
