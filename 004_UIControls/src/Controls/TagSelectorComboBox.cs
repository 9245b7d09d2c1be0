/*
 * A button-styled control shows the selected tags as one summary line and opens a tag drop-down to
 * change them. The line is a comma-separated list of names followed by a count, shortened to fit.
 * Mode decides what a click does: open the drop-down, show only pressed feedback, or let clicks
 * right of splitPos open it. OnSizeChanged computes splitPos. selectedTags holds the selection,
 * and both the SelectedTags setter and the drop-down's SelectionAccepted handler replace it and
 * raise SelectionChanged. While the drop-down is open, an owning FloatingFormBase is kept active,
 * and closing the drop-down releases that.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using Engine.Operations.Convert;
using Resources;
using UIControls.Controls;

namespace UIControls.Controls {
    /// <summary>
    /// A ComboBox-like control used for selecting tags.
    /// </summary>
    public class TagSelectorComboBox : Control, ITranslatable {

        /// <summary>
        /// Backing delegate for SelectionChanged; the accessors swap it with compare-exchange, and
        /// raising code invokes whatever list it holds at that moment.
        /// </summary>
        private EventHandler selectionChanged;
        private List<Engine.Operations.Convert.Tag> selectedTags;
        /// <summary>
        /// Null until DoAction first needs it, then kept for the control's lifetime; the
        /// SelectedTags setter and Translate check for null.
        /// </summary>
        private TagSelectorDropDown dropDown;
        /// <summary>
        /// Both are set only in OnSizeChanged; splitPos is the x coordinate where the arrow area
        /// begins, and margins pads that area on the right.
        /// </summary>
        private int margins, splitPos;
        private ComboModes mode = ComboModes.DropDown;
        /// <summary>
        /// Filled on the first successful lookup and never refreshed afterwards.
        /// </summary>
        private Form ownerFormCache = null;
        /// <summary>
        /// Set when a left click or key press does not open the drop-down and cleared on mouse up,
        /// so OnPaint draws the button pressed in between.
        /// </summary>
        private bool mousePress;

        public event EventHandler SelectionChanged {
            // Lock-free subscribe: the combined delegate is stored only if selectionChanged still holds the
            // value it was read from, otherwise the loop retries with the newer list.
            add { EventHandler current = selectionChanged; EventHandler snapshot; do { snapshot = current; EventHandler updated = (EventHandler)System.Delegate.Combine(snapshot, value); current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref selectionChanged, updated, snapshot); }
                while (current != snapshot);
            }
            remove {
                EventHandler current = selectionChanged; EventHandler snapshot; do { snapshot = current; EventHandler updated = (EventHandler)System.Delegate.Remove(snapshot, value); current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref selectionChanged, updated, snapshot); }
                while (current != snapshot);
            }
        }

        #region Properties

        protected Form OwnerForm {
            get {
                // A null result is not cached, so the lookup repeats until an owner form is found.
                if (ownerFormCache == null) ownerFormCache = Helper.GetOwnerForm(this);
                return ownerFormCache;
            }
        }

        public Tag[] SelectedTags {
            get {
                // Returns a copy, so callers cannot change the internal list.
                return selectedTags.ToArray();
            }
            set {
                selectedTags.Clear();
                // Assigning null clears the selection.
                if (value != null) selectedTags.AddRange(value);
                // The panel receives the assigned array itself, including null.
                if (dropDown != null) dropDown.Panel.Selection = value;
                // This raises SelectionChanged when the property is assigned. Choices
                // accepted in the drop-down raise it as well.
                if (selectionChanged != null) selectionChanged(this, EventArgs.Empty);
            }
        }

        [Description("Determines the appearance and behavior of this control."), DefaultValue(ComboModes.DropDown)]
        public ComboModes Mode {
            get {
                return mode;
            }
            set {
                // Any value is accepted; the repaint moves the text area and arrow to match.
                mode = value;
                this.Invalidate();
            }
        }
        #endregion


        public TagSelectorComboBox() {
            selectedTags = new List<Tag>();
			// Makes the control focusable so OnKeyDown receives Space, Return and Down.
			this.SetStyle(ControlStyles.Selectable, true);
            mousePress = false;
        }

        private void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
            // Undoes the keep-active flag set when the drop-down was shown.
            this.SetKeepActiveOnOwnerForm(false);
            this.Invalidate();
        }

        private void TagSelectorPanel_SelectionAccepted(object sender, EventArgs e) {
            selectedTags.Clear();
            // Choices made in the drop-down reach selectedTags only through this handler.
            selectedTags.AddRange(dropDown.Panel.Selection);
            if (selectionChanged != null) selectionChanged(this, EventArgs.Empty);
            this.Invalidate();
        }
        #region Overriding

        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e) {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
            // Example: a 100x23 client gives min(23/4, 8) = 5 and splitPos = 100 - max(5,3)*3 =
            // 85; a 200x40 client gives margins 8 and splitPos 176.
            margins = Math.Min(Math.Min(ClientSize.Width, ClientSize.Height) / 4, 8);
            splitPos = this.Width - Math.Max(margins, 3) * 3;
        }
        protected override void OnPaint(PaintEventArgs e) {
            Graphics g = e.Graphics;
            PushButtonState pbState;
            if (dropDown != null && dropDown.Visible) {
                pbState = PushButtonState.Pressed;
            } else {
                // Bounds is in parent coordinates, so the cursor is converted relative to Parent,
                // which must be non-null here.
                Point clientMousePosition = this.Parent.PointToClient(Cursor.Position);
                if (this.Bounds.Contains(clientMousePosition)) {
                    pbState = (mousePress) ? PushButtonState.Pressed : PushButtonState.Hot;
                } else pbState = PushButtonState.Normal;
            }
            ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, Focused, pbState);
            Rectangle r = ClientRectangle;
            // DropDown mode lets text run to splitPos + margins, Split stops at the separator, and
            // ButtonOnly keeps the full width.
            if (Mode == ComboModes.DropDown)
                r.Width = splitPos + margins;
            else if (Mode == ComboModes.Split)
                r.Width = splitPos;
            r.Inflate(-2, -2);
            r.Width -= 1;
            r.Height -= 1;

            Tag[] tags = SelectedTags;

            String tagCountText = String.Format("({0} Tags)", tags.Length);
            String tagsText = string.Empty;
            for (int i = 0; i < tags.Length; i++) {
                Tag tag = tags[i];
                tagsText += tag.Info.Name;
                if (i < tags.Length - 1) tagsText += ", ";
            }

            // Example: tags A and B give "A, B (2 Tags)".
            string text = tagsText + " " + tagCountText;
            if(tags.Length < 1) {
                tagsText = text = "Nothing selected";
                tagCountText = string.Empty;
            }

            //Shorten the tagsText such that it fits
            SizeF s = g.MeasureString(text, this.Font);
            // Each pass drops one character from the names and re-measures with "... " added,
            // keeping the count. For example, "A, B (2 Tags)" may become "A, B... (2 Tags)". The
            // loop stops when the names are empty even if the text is still too wide. With no tags
            // the count text is empty, so shortening works on "Nothing selected" itself.
            while(s.Width > r.Width && tagsText.Length > 0) {
                tagsText = tagsText.Substring(0, tagsText.Length - 1);
                text = tagsText + "... " + tagCountText;
                s = g.MeasureString(text, this.Font);
            }
            // Centres the measured line vertically inside r.
            Rectangle r2 = new Rectangle(r.X, r.Y + (r.Height - (int)s.Height) / 2, r.Width, (int)s.Height);

            using (Brush textBrush = new SolidBrush(this.ForeColor)) {
                g.DrawString(text, this.Font, textBrush, r2);
            }

            // The arrow is centred between splitPos and the right margin; Split mode also draws a
            // dark and a light line as an etched separator.
            if (Mode == ComboModes.DropDown) {
                r.X = splitPos;
                r.Width = this.ClientRectangle.Width - r.X - margins;
                DrawArrow(e.Graphics, SystemColors.ControlText, r);
            } else if (Mode == ComboModes.Split) {
                e.Graphics.DrawLine(SystemPens.ControlDark, splitPos - 1, r.Top, splitPos - 1, r.Bottom);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, splitPos, r.Top, splitPos, r.Bottom);
                r.X = splitPos;
                r.Width = this.ClientRectangle.Width - r.X - margins;
                DrawArrow(e.Graphics, SystemColors.ControlText, r);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            this.Focus();
            // In Split mode only a press at or right of splitPos opens the drop-down.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                this.DoAction(e.X >= splitPos);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            mousePress = false;
            this.Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            // Space and Return act like a click on the main part, which opens the drop-down only
            // in DropDown mode; Down acts like an arrow click.
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
                this.DoAction(false);
            if (e.KeyCode == Keys.Down)
                this.DoAction(true);
        }

        #endregion
        #region Drawing

        /// <summary>
        /// Draws a small down-pointing triangle centred in rect: three horizontal lines of widths
        /// 7, 5 and 3 and a one-pixel tip below them.
        /// </summary>
        protected void DrawArrow(Graphics g, Color color, Rectangle rect) {
            using (Brush brush = new SolidBrush(color)) {
                int x = rect.Left + rect.Width / 2,
                    y = rect.Top + rect.Height / 2;
                using (Pen pen = new Pen(brush)) {
                    g.DrawLine(pen, x - 3, y - 1, x + 3, y - 1);
                    g.DrawLine(pen, x - 2, y, x + 2, y);
                    g.DrawLine(pen, x - 1, y + 1, x + 1, y + 1);
                }
                g.FillRectangle(brush, x, y + 2, 1, 1);
            }
        }

        #endregion

        /// <summary>
        /// ButtonOnly never opens the drop-down, DropDown always does, and Split opens it only when
        /// isSplit is true; otherwise only press feedback is set.
        /// </summary>
        private void DoAction(bool isSplit) {
            bool showDropDown;
            if (Mode == ComboModes.ButtonOnly)
                showDropDown = false;
            else if (Mode == ComboModes.DropDown)
                showDropDown = true;
            else showDropDown = isSplit;

            if (showDropDown) {
                // Created and wired once, so handlers are not attached twice; its starting
                // selection is copied from the current tags.
                if (dropDown == null) {
                    dropDown = new TagSelectorDropDown();
                    dropDown.OwnerControl = this;
                    dropDown.Panel.Selection = SelectedTags;
                    dropDown.Closed += new ToolStripDropDownClosedEventHandler(DropDown_Closed);
                    dropDown.Panel.SelectionAccepted += new EventHandler(TagSelectorPanel_SelectionAccepted);
                }
                // A second action while the drop-down is open closes it instead.
                if (dropDown.Visible) {
                    dropDown.Close();
                } else {
                    this.SetKeepActiveOnOwnerForm(true);
                    // Places the drop-down just below the control with its right edge aligned to
                    // the control's right edge.
                    dropDown.Show(this, this.Width - dropDown.Panel.Width, this.Height);
                }
            } else mousePress = true;
            this.Invalidate();
        }

        private void SetKeepActiveOnOwnerForm(bool keepActive) {
            FloatingFormBase floatingForm = OwnerForm as FloatingFormBase;
            // Owner forms of any other type are left unchanged.
            if (floatingForm != null) floatingForm.KeepActive = keepActive;
        }

        #region ITranslatable Members

        public void Translate() {
            // Only an already created drop-down is translated; the fixed strings drawn in OnPaint
            // are not affected.
            if (dropDown != null) dropDown.Panel.Translate();
        }

        #endregion
    }
}
