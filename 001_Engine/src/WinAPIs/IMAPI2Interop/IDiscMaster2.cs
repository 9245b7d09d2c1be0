/*
 * Dual COM interface import listing disc recorders, with enumeration, lookup by index, a count,
 * and a check for a supported environment.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;

namespace Engine.WinAPIs.IMAPI2Interop
{
    [Guid("27354130-7F64-5B0F-8F00-5D77AFBE261E"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport]
    internal interface IDiscMaster2
    {
        /// <summary>
        /// DispId -4 is the standard COM enumerator id, which lets foreach walk the collection.
        /// </summary>
        [DispId(-4), TypeLibFunc((short)0x41)]
        System.Collections.IEnumerator GetEnumerator();

        [DispId(0)]
        string this[int index] { get; }

        [DispId(1)]
        int Count { get; }

        [DispId(2)]
        bool IsSupportedEnvironment { get; }
    }
}
