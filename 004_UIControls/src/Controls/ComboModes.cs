/*
 * Three display modes for a combo control: button only, drop-down or split.
 */
using System.Windows.Forms;

namespace UIControls.Controls
{
    public enum ComboModes { ButtonOnly, DropDown, Split }
}
