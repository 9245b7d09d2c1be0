/*
 * Flags enum of what a domain item supports; each value is a distinct bit, so several combine with
 * bitwise OR.
 */
using System;

namespace Engine.DomainSystem
{
    [Flags]
    public enum DomainItemCapabilities
    {
        None = 0,


        Container = 0x001,

        CopySource = 0x010,

        CopyTarget = 0x020,

        Move = 0x040,

        Create = 0x100,

        Delete = 0x200,

        Rename = 0x400,

        ViewAttributes = 0x1000,

        EditAttributes = 0x2000
    }
}
