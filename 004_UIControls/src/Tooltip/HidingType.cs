/*
 * Bit flags for what hides a tooltip.
 */
using System;

namespace UIControls.Tooltip
{
    [Flags]
    public enum HidingType : uint
    {
        None = 0x0,

        Manual = 0x00000001,
        RelatedControlLooseFocus = 0x00000002,
        MouseOff = 0x00000004,
        Timed = 0x00000008,
        /// <summary>
        /// All is its own bit, 0x10, and not the OR of the four triggers above it.
        /// </summary>
        All = 0x00000010
    }
}
