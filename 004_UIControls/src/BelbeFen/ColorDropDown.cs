using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

using UIControls.Controls;

namespace BelbeFen
{
    /// <summary>
    /// Custom ToolStripDropDown that allows the user to choose from a limited set of system colors.
    /// </summary>
    internal class ColorDropDown : ToolStripDropDown
    {
        // Private variables
        protected ColorPanel colorPanel;

        /// <summary>
        /// Gets a reference of the color panel.
        /// </summary>
        public ColorPanel Panel
        {
            get { return colorPanel; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ColorDropDown()
        {
            colorPanel = new ColorPanel();
            // Accepting a color in the panel closes the drop-down, so the user does not have to
            // dismiss it separately.
            colorPanel.ColorAccepted += new EventHandler(colorPanel_OKClicked);

            // 'Host' the color panel inside a ToolStripControlHost object.
            ToolStripControlHost host = new ToolStripControlHost(colorPanel);
            // A ToolStripDropDown holds only ToolStripItems, so the panel is wrapped in a host
            // item before being added.
            Items.Add(host);
        }

        /// <summary>
        /// Alternate constructor; accepts an initial color.
        /// </summary>
        /// <param name="color">Initial color</param>
        public ColorDropDown(Color color) : this()
        {
            // This runs after the default constructor, so the panel already exists when its color
            // is set.
            colorPanel.Color = color;
        }

        //
        // System.Windows.Forms.ToolStripDropDown overrides
        //

        protected override void OnOpening(System.ComponentModel.CancelEventArgs e)
        {
            base.OnOpening(e);
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            // Focus moves to the panel once the drop-down is shown, so keyboard input reaches it
            // at once.
            colorPanel.Focus();
        }

        #region Event Handlers
        /// <summary>
        /// When user clicks OK... close the drop-down!
        /// </summary>
        private void colorPanel_OKClicked(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
