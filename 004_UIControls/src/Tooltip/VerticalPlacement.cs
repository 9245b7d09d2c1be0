/*
 * The vertical placement of a tooltip: Top or Bottom.
 */
namespace UIControls.Tooltip
{
    public enum VerticalPlacement
    {
        Top,
        Bottom
    }
}
