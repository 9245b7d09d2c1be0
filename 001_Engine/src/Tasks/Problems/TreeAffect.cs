/*
 * Flags enum of tree directions; Both is Parent combined with Children.
 */
using System;

namespace Engine.Tasks.Problems
{
    [Flags]
    public enum TreeAffect
    {
        None = 0x00,
        Parent = 0x01,
        Children = 0x02,
        Both = Parent | Children
    }
}
