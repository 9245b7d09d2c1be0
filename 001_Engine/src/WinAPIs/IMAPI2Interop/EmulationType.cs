/*
 * Internal enum of boot image emulation modes with explicit values from zero through four.
 */
using System.Security;

namespace Engine.WinAPIs.IMAPI2Interop
{
    internal enum EmulationType
    {
        EmulationNone = 0,
        Emulation12MFloppy = 1,
        Emulation144MFloppy = 2,
        Emulation288MFloppy = 3,
        EmulationHardDisk = 4,
    }
}
