/*
 * Maps AutoBool to and from WinForms CheckState so a three-state checkbox can edit it: Yes pairs
 * with Checked, No with Unchecked.
 */
using System.Windows.Forms;


namespace UIControls.Controls.ScrollBar
{
    public static class AutoBoolHelper
    {
        public static CheckState Convert2CheckState(AutoBool value)
        {
            switch (value)
            {
                case AutoBool.Yes:
                    return CheckState.Checked;
                case AutoBool.No:
                    return CheckState.Unchecked;
                // Every other value, Auto included, becomes Indeterminate.
                default:
                    return CheckState.Indeterminate;
            }
        }

        public static AutoBool ConvertFromCheckState(CheckState state)
        {
            switch (state)
            {
                case CheckState.Checked:
                    return AutoBool.Yes;
                case CheckState.Unchecked:
                    return AutoBool.No;
                // Indeterminate, or any other state, maps back to Auto, so Auto survives a round
                // trip.
                default:
                    return AutoBool.Auto;
            }
        }
    }
}
