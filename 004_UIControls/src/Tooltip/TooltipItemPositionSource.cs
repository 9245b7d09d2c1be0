/*
 * Gives a Point for an item and raises an event when item positions change.
 */
using System;
using UIControls.Tooltip;
using Engine.DataItems;
using System.Drawing;

namespace UIControls.Tooltip
{
    public interface TooltipItemPositionSource
    {
        Point GetItemPosition(IZenItem item);
        event EventHandler ItemPositionChanged;
    }
}
