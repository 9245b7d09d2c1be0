/*
 * Kinds of statistics change: items or the selection added, removed or resized, or a full list
 * change.
 */
namespace UIControls
{
    public enum StatisticsChangeType
    {
        Unknown,
        ItemAdded,
        ItemRemoved,
        SelectionAdded,
        SelectionRemoved,
        SizeChanged,
        SelectionSizeChanged,
        ItemListFullChange,
        SelectionListFullChange
    }
}
