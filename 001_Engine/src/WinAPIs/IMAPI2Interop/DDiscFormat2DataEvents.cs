/*
 * COM import of the IMAPI2 disc format data event interface, with one dispatch member taking
 * sender and progress as IDispatch objects; the Guid must match the COM interface for binding to
 * succeed.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Engine.WinAPIs.IMAPI2Interop
{
    [ComImport,
    Guid("2735413C-7F64-5B0F-8F00-5D77AFBE261E"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface DDiscFormat2DataEvents
    {
        [DispId(0x200)]
        void Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In, MarshalAs(UnmanagedType.IDispatch)] object progress);
    }
}
