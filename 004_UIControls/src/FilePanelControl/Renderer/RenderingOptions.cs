/*
 * Flags for an item's drawing state, where each option is a single bit so several can be combined.
 */
using System;

namespace UIControls.FilePanelControl.Renderer
{
    [Flags]
    public enum RenderingOptions : uint
    {
        None = 0,
        Active = 0x000000001,
        Selected = 0x000000002,
        Dragged = 0x000000004,
        Highlighted = 0x000000008,

        DraggedOver = 0x000000010,
    }
}
