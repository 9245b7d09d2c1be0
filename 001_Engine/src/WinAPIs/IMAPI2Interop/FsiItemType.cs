/*
 * Internal enum of image lookup results: not found, directory or file.
 */
using System.Security;

namespace Engine.WinAPIs.IMAPI2Interop
{
    internal enum FsiItemType
    {
        FsiItemNotFound,
        FsiItemDirectory,
        FsiItemFile
    }
}
