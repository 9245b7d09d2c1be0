/*
 * Internal flags enum of image file systems; ISO9660, Joliet and UDF are separate bits that
 * combine with OR.
 */
using System;
using System.Security;

namespace Engine.WinAPIs.IMAPI2Interop
{
    [Flags]
    internal enum FsiFileSystems
    {
        FsiFileSystemNone = 0,
        FsiFileSystemISO9660 = 1,
        FsiFileSystemJoliet = 2,
        FsiFileSystemUDF = 4,
        FsiFileSystemUnknown = 0x40000000
    }
}
