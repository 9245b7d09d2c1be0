/*
 * Flags enum of access modes; ReadWrite is Read combined with Write.
 */
using System;

namespace Engine.Operations
{
    [Flags]
    public enum OperationMode
    {
        Unknown = 0x00,

        Read = 0x01,

        Write = 0x02,

        ReadWrite = Read | Write,

        Move = 0x04
    }
}
