/*
 * A tool strip button that opens a drop-down for editing a file-name filter and pushes the result
 * to an attached filterable view. The drop-down holds a labeled text box and a clear item; Return
 * in the text box or a click on clear calls SetFilter. SetFilter normalizes the text and swaps the
 * button image. A non-default filter is shown as the button text, which triggers OnTextChanged and
 * SetSize to refit the width. The tooltip is drawn by the shared ITooltipService on hover, not by
 * the built-in tooltip.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Text;

using Engine;
using Resources;

using UIControls.Tooltip;


namespace UIControls.ToolStrips
{
    #region Event Args


    #endregion


    // a ToolStripFilterDropDownButton
    public class ToolStripFilterDropDownButton : ToolStripDropDownButton, ITranslatable
    {
        #region Dependent Properties

        public IFilterableView FilterableViewControl
        {
            get
            {
                return this.filterableView;
            }
            set
            {
                this.filterableView = value;
            }
        }   // FilterableViewControl end

        #endregion


        #region Plain Properties

        /// <summary>
        /// Setting the ID re-runs Translate for the menu labels, while the tooltip text itself is
        /// looked up again on each hover.
        /// </summary>
        public string ToolTipTextID
        {
            get
            {
                return this.toolTipTextID;
            }
            set
            {
                this.toolTipTextID = value;
                Translate();
            }
        }

        private IFilterableView filterableView = null;
        private string toolTipTextID = string.Empty;
        private ToolStripLabelTextBoxItem textboxItem = null;
        private ToolStripMenuItem clearbutton = null;

        #endregion



        #region Class Implementation

        public ToolStripFilterDropDownButton()
        {
            // The built-in tooltip is off so only the service tooltip from ButtonMouseHover
            // appears.
            this.AutoToolTip = false;
            this.MouseHover += ButtonMouseHover;
            this.MouseLeave += ButtonMouseLeave;

            RefreshContent();

            // At this point Owner and filterableView are still null, so this only sets the default
            // "*.*" image and empty text before the first sizing.
            SetFilter();
            SetSize();

        }   // constructor end


        private void RefreshContent()
        {
            this.AutoSize = false;
            this.DropDown.AutoSize = false;

            #region Events
            this.DropDownOpened += this.DropDown_Opened;
            this.DropDown.Closing += this.DropDown_Closing;

            #endregion
            #region DropDown Items

            // TextBox Item
            textboxItem = new ToolStripLabelTextBoxItem();
            textboxItem.AutoSize = false;
            textboxItem.Size = new System.Drawing.Size(180, 27);
            textboxItem.Text = Strings.ToolStrip.FilterMenuItem;
            textboxItem.TextBox.Text = "*.*";
            textboxItem.TextBox.Width = 100;

            textboxItem.TextBox.KeyDown += this.textbox_KeyDown;

            this.DropDownItems.Add(textboxItem);

            clearbutton = new ToolStripMenuItem(Strings.ToolStrip.ClearFilterMenuItem);
            clearbutton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            clearbutton.AutoSize = false;
            clearbutton.Size = new System.Drawing.Size(150, 25);

            clearbutton.Click += this.clearbutton_Click;

            this.DropDownItems.Add(clearbutton);

            #endregion

        }   // RefreshContent() end


        // clear filter
        private void clearbutton_Click(object sender, EventArgs e)
        {
            textboxItem.TextBox.Text = "*.*";
            SetFilter();
        }   // clearbutton_Click() end


        // check if enter was pressed
        // if so set the filter
        private void textbox_KeyDown(object sender, KeyEventArgs e)
        {
            ToolStripLabelTextBoxItem.InnerTextBox tb = sender as ToolStripLabelTextBoxItem.InnerTextBox;
            if (tb == null) return;


            if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;

                // Moves the selection to the neighboring drop-down item, clamped to the first
                // item. With the text box at index 0, Up stays on it. Focus then goes to the
                // owning strip and the button is invalidated.
                int newIndex = this.DropDownItems.IndexOf(tb.OwnerItem) - 1;
                if (newIndex < 0) newIndex = 0;


                this.DropDownItems[newIndex].Select();
                this.Owner.Focus();
                this.Invalidate();
            }
            else if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;

                int newIndex = this.DropDownItems.IndexOf(tb.OwnerItem) + 1;
                // Clamped to the last item, so with two items Down from the text box selects the
                // clear item, and Down there keeps it.
                if (newIndex >= this.DropDownItems.Count) newIndex = this.DropDownItems.Count - 1;


                this.DropDownItems[newIndex].Select();
                this.Owner.Focus();
                this.Invalidate();
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // SuppressKeyPress keeps the Return character out of the text box.
                e.SuppressKeyPress = true;

                SetFilter();

                // Mono's Close leaves the drop-down holding the keyboard; there Dismiss closes it.
                if (!Helper.DismissUnderMono(DropDown)) DropDown.Close();
            }
        }   // textbox_KeyDown() end


        private void DropDown_Opened(object sender, EventArgs e)
        {
            // Sizes the drop-down to the widest visible item and the sum of visible heights plus
            // vertical padding. For example, items 180x27 and 150x25 with vertical padding 4 give
            // 181x56, and every item is then widened to 180.
            int myHeight = this.DropDown.Padding.Vertical;
            int myWidth = 0;

            foreach (ToolStripItem item in this.DropDownItems)
            {
                if (item.Visible == false) continue;

                myWidth = Math.Max(myWidth, item.Width);
                myHeight += item.Height;
            }   // foreach item end

            this.DropDown.Size = new Size(myWidth + 1, myHeight);
            this.DropDown.PerformLayout();

            foreach (ToolStripItem item in this.DropDownItems)
            {
                item.Width = myWidth;
            }   // foreach item end
        }   // DropDown_Opened() end


        private void DropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            foreach (ToolStripItem item in this.DropDownItems)
            {
                if (item.Visible == false) continue;

                if (item is ToolStripMenuControlHost)
                {
                    ToolStripMenuControlHost host = (ToolStripMenuControlHost)item;
               }
            }   // foreach item end
        }   // DropDown_Closing() eng


        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Changing Text, as SetFilter does, refits the button width to the new filter text.
            SetSize();
        }   // OnTextChanged() end


        private void ButtonMouseHover(object sender, EventArgs e)
        {
            TooltipSettings set = new TooltipSettings(this.Owner, this.Bounds);
            set.AutoSize = true;
            set.HidingType = UIControls.Tooltip.HidingType.MouseOff;
            // Looked up on every hover, so a changed ToolTipTextID or language applies without
            // re-creating the button.
            string text = StringResourceManager.Current.GetString("ToolStrip", toolTipTextID);

            ITooltipService service = Services.Get<ITooltipService>();
            service.ShowTooltip(set, new TextTooltipItem(text));
        }   // ButtonMouseHover() end


        private void ButtonMouseLeave(object sender, EventArgs e)
        {
            ITooltipService service = Services.Get<ITooltipService>();
            service.HideTooltip(this.Owner);
        }   // ButtonMouseLeave() end

        // sets the filter symbol an the auto width
        private void SetFilter()
        {
            string filter = textboxItem.TextBox.Text;
            // An empty filter is written back as "*.*", so the box and view always see a concrete
            // pattern.
            if (string.IsNullOrEmpty(filter)) filter = textboxItem.TextBox.Text = "*.*";

            // Layout is suspended while Image and Text change, then resumed and performed once so
            // the strip picks up the new button width.
            if (this.Owner != null) this.Owner.SuspendLayout();

            // set the image and a symbol behind the image if the filter is not empty
            if (filter == "*.*")
            {
                this.Image = Resources.Images.FilterBW_20;
                this.Text = string.Empty;
            }
            else
            {
                this.Image = Resources.Images.Filter_20;
                this.Text = filter;
            }

            // change ToolStrip Size
            if (this.Owner != null)
            {
                this.Owner.ResumeLayout(false);
                this.Owner.PerformLayout();
            }

            // apply filer to filterableview
            if (this.filterableView != null)
            {
                // Applied even for "*.*", which the button shows as the uncolored icon with no
                // text; afterwards focus moves to the view when it supports IFocusable.
                this.filterableView.ApplyFilter(filter);
                // set focus
                if (this.filterableView is IFocusable)
                {
                    IFocusable f = (IFocusable)this.filterableView;
                    f.FocusTarget();
                }
            }   // if control end
        }   // SetFilter() end

        // sets the size of the button
        private void SetSize()
        {
            // Width is 10 plus horizontal padding, the image width and the measured text width.
            // With no padding, a 20-pixel image and no text, the button is 30 wide and always 24
            // high.
            int newWidth = 10 + this.Padding.Horizontal;
            if (this.Image != null) newWidth += this.Image.Width;

            if (!string.IsNullOrEmpty(this.Text))
            {
                Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
                newWidth += textSize.Width;
            }   // text is not empty end


            this.Size = new System.Drawing.Size(newWidth, 24);
        }   // SetSize() end


        public void StartEditFilter ()
        {
            // The drop-down is shown first so the text box is on screen when it takes focus.
            this.ShowDropDown();
            textboxItem.TextBox.Focus();
        }   // StartEditFilter() end

        public void Translate()
        {
            // Both items may still be null when this runs, so each is checked before its label is
            // refreshed.
            if (textboxItem != null)
                textboxItem.Text = Strings.ToolStrip.FilterMenuItem;

            if (clearbutton != null)            
                 clearbutton.Text = Strings.ToolStrip.ClearFilterMenuItem;
        }   // Translate() end

        #endregion

    }   // ToolStripFilterDropDownButton end
}
