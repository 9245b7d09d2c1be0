using System.Windows.Forms;

using Engine;

namespace UIControls.ToolStrips.MainButtonBar
{
    /// <summary>
    /// Button info that represents a separator.
    /// </summary>
    public class ButtonInfoSeparator : ButtonInfo
    {
        #region Constructors
        /// <summary>
        /// Creates instance of ButtonInfoSeparator object.
        /// </summary>
        /// <param name="id">button info's id.</param>
        public ButtonInfoSeparator(string id)
            :base(id)
        {
        }
        #endregion
    } // End of ButtonInfoSeparator
} // End of UIControls.ToolStrips.MainButtonBar namespace
