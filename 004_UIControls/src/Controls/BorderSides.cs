using System;
using System.Windows.Forms;

namespace UIControls.Controls
{
    /// <summary>
    /// Flags naming the sides of a border, where each side is one bit so values combine with
    /// bitwise OR.
    /// </summary>
    [Flags]
    public enum BorderSides
    {
        None = 0,

        Top = 0x00001,
        Bottom = 0x00002,
        Left = 0x00004,
        Right = 0x00008,

        Horizontal = Top | Bottom,
        Vertical = Left | Right,

        /// <summary>
        /// All is 0x0F, the union of the four side bits.
        /// </summary>
        All = Top | Bottom | Left | Right
    }
}
