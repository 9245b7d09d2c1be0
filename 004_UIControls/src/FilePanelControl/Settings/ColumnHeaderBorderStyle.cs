/*
 * Border styles for column headers: none, a solid line, raised 3D or sunken 3D.
 */
namespace UIControls.FilePanelControl.Settings
{
    public enum ColumnHeaderBorderStyle
    {
        None,
        SolidLine,
        Raised3D,
        Sunken3D
    }
}
