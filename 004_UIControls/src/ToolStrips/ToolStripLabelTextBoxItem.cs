/*
 * Hosts a text box inside a tool strip item and draws the item's Text as a label to its left. The
 * constructor passes the box from CreateControl to the base, links it back through OwnerItem,
 * positions it and repaints on focus changes. SetControlLocation and GetPreferredSize use the same
 * label measurement, so the box's position and the item's size agree. Return, Left or Right
 * pressed while the item is highlighted moves keyboard focus into the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UIControls.ToolStrips
{
    public class ToolStripLabelTextBoxItem : ToolStripMenuControlHost
    {
        /// <summary>
        /// Gets the inner text box.
        /// </summary>
        /// <value>The inner text box.</value>
        public TextBox TextBox
        {
            get
            {
                // Returns null if the hosted Control is not an InnerTextBox.
                if (textbox == null)
                    textbox = Control as ToolStripLabelTextBoxItem.InnerTextBox;
                return textbox;
            }
        }
        private InnerTextBox textbox = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripLabelTextBoxItem"/> class.
        /// </summary>
        public ToolStripLabelTextBoxItem()
            : base(CreateControl())
        {
            // Set label properties
            this.TextAlign = ContentAlignment.MiddleLeft;

            // Setup textbox
            ControlPadding = new Padding(35, 4, 0, 0);
            // The back reference lets the box reach its item; it is set before positioning so the
            // box is complete.
            textbox = (Control as ToolStripLabelTextBoxItem.InnerTextBox);
            textbox.TextAlign = HorizontalAlignment.Center;
            textbox.OwnerItem = this;
            // Text is empty here, so Left becomes Padding.Left + 35 and Top becomes 4.
            SetControlLocation();

            // Establish control events
            textbox.GotFocus += new EventHandler(textbox_GotFocus);
            textbox.LostFocus += new EventHandler(textbox_LostFocus);
        }

        protected static Control CreateControl()
        {
            return new ToolStripLabelTextBoxItem.InnerTextBox();
        }

        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            // Return selects all text, Left puts the caret at the start, Right puts it at the end;
            // returning true consumes the key. Other keys, or a box that already has focus, go to
            // the base.
            if (Selected && !Focused)
            {
                switch (keyData)
                {
                    case Keys.Return:
                    case Keys.Left:
                    case Keys.Right:
                        textbox.Focus();
                        if (keyData == Keys.Return)
                            textbox.SelectAll();
                        else if (keyData == Keys.Left)
                            textbox.Select(0, 0);
                        else if (keyData == Keys.Right)
                            textbox.Select(textbox.Text.Length, 0);
                        return true;
                }
            }

            return base.ProcessCmdKey(ref m, keyData);
        }

        public bool Focused
        {
            get
            {
                return ((textbox != null) && textbox.Focused);
            }
        }

        public override bool Selected
        {
            get
            {
                // Counts as selected while the box has focus, so the item stays highlighted during
                // typing.
                return (base.Selected || ((textbox != null) && textbox.Focused));
            }
        }

        private void textbox_GotFocus(object sender, EventArgs e)
        {
            // Repaints so the highlight follows the focus change.
            Invalidate();
        }

        private void textbox_LostFocus(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // A new label width moves the box.
            SetControlLocation();
            Invalidate();
        }

        public override Size GetPreferredSize(Size constrainingSize)
        {
            // The field is null until the constructor body assigns it.
            if (textbox == null)
                return base.GetPreferredSize(constrainingSize);
            // Get size of textbox and padding around it
            int width = TextBox.Width + this.Padding.Horizontal + this.ControlPadding.Horizontal;
            int height = TextBox.Height + this.Padding.Vertical + this.ControlPadding.Vertical;

            // Add room for the label
            Size textSize;
            // Example: a 100-pixel box, Padding.Horizontal 4, ControlPadding.Horizontal 35 and a
            // 40-pixel label give a width of 179.
            if (!string.IsNullOrEmpty(this.Text))
            {
                textSize = TextRenderer.MeasureText(Text, Font);
                width += textSize.Width;
            }

            return new Size(width, height);
        }

        protected override void SetControlLocation()
        {
            // Position textbox control
            if (!string.IsNullOrEmpty(this.Text))
            {
                // Leave room for label
                Size textSize = TextRenderer.MeasureText(Text, Font);
                // Matches the width in GetPreferredSize: the label width plus both left paddings.
                // Top uses only ControlPadding.Top.
                TextBox.Left = this.Padding.Left + textSize.Width + this.ControlPadding.Left;
            }
            else
                TextBox.Left = this.Padding.Left + this.ControlPadding.Left;
            TextBox.Top = this.ControlPadding.Top;
        }

        /// <summary>
        /// Its OwnerItem setter is internal, so only code in this assembly can relink the box.
        /// </summary>
        public class InnerTextBox : TextBox
        {
            public ToolStripLabelTextBoxItem OwnerItem
            {
                get
                {
                    return ownerItem;
                }
                internal set
                {
                    ownerItem = value;
                }
            }
            private ToolStripLabelTextBoxItem ownerItem = null;
        }
    }
}
