/*
 * Owner-drawn preview of list colours, split at the vertical midline into an active left half and
 * a passive right half. It shows sample rows in normal, active, selected, dragged and drag-target
 * states. Translate rebuilds the rows from localized strings. OnPaintBackground fills the base
 * colours, OnPaint centres the rows vertically, has each Item draw itself from the owner's colour
 * fields, then labels the two halves. Colour properties repaint only on a real change, and a mouse
 * press marks the row under the pointer as active.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

using Resources;
using System.Drawing.Drawing2D;

namespace UIControls.Configuration.Controls
{
    public class ColorSample : Control, ITranslatable
    {
        #region Sub-Classes
        /// <summary>
        /// One sample row. It reads colours and row height directly from the owner's private fields
        /// on every Draw, so it always uses the owner's current settings.
        /// </summary>
        private class Item
        {
            private readonly ColorSample owner;

            private string text;
            private bool isActive = false;
            private bool isSelected = false;
            private bool isDragged = false;
            private bool isDragTarget = false;

            public bool IsActive
            {
                get { return isActive; }
                set { isActive = value; }
            }

            public bool IsSelected
            {
                get { return isSelected; }
                set { isSelected = value; }
            }
            /// <summary>
            /// Dragged and drag-target exclude each other: setting one to true clears the other.
            /// </summary>
            public bool IsDragged
            {
                get { return isDragged; }
                set 
                { 
                    isDragged = value;
                    if (isDragged && isDragTarget)
                        isDragTarget = false;
                }
            }
            public bool IsDragTarget
            {
                get { return isDragTarget; }
                set
                {
                    isDragTarget = value;
                    if (isDragged && isDragTarget)
                        isDragged = false;
                }
            }
            public string Text
            {
                get { return text; }
                set { text = value; }
            }

            /// <summary>
            /// Flags are set through the properties so the exclusion holds; if both dragged and
            /// dragTarget are true, IsDragTarget is set last and wins.
            /// </summary>
            public Item(ColorSample owner, string text, bool active, bool selected, bool dragged, bool dragTarget)
            {
                this.owner = owner;
                this.text = text;
                this.isActive = active;
                this.isSelected = selected;
                IsDragged = dragged;
                IsDragTarget = dragTarget;
            }

            /// <summary>
            /// Draws one row at y, with a separate background, border and text colour for each
            /// half, chosen by overriding defaults in a fixed order.
            /// </summary>
            public void Draw(Graphics g, int y, bool isOdd)
            {
                int width = owner.Width;
                Color activeTextColor = owner.activeTextColor;
                Color passiveTextColor = owner.passiveTextColor;
                // isOdd picks between the two alternating background colours for each half.
                Color activeBackColor = isOdd ? owner.activeBackColor1 : owner.activeBackColor2;
                Color passiveBackColor = isOdd ? owner.passiveBackColor1 : owner.passiveBackColor2;
                Color activeBorderColor = Color.Transparent;
                Color passiveBorderColor = Color.Transparent;
                DashStyle activeBorderStyle = DashStyle.Solid;
                DashStyle passiveBorderStyle = DashStyle.Solid;
                                                
                #region Set up colors
                // Later states override earlier ones (active, then selected, then dragged, then
                // drag-target), so a row with several flags shows the colours of the last matching
                // state.
                if (isActive)
                {
                    activeTextColor =owner.activeItemTextColor;
                    passiveTextColor = owner.passiveItemTextColor;
                }
                if (isSelected)
                {
                    activeTextColor = passiveTextColor = owner.selectedTextColor;
                    // Transparent here means no override, so the row keeps its alternating
                    // background.
                    if (owner.selectedBackColor != Color.Transparent)
                        activeBackColor = passiveBackColor = owner.selectedBackColor;
                }
                if (isDragged)
                {
                    activeTextColor = passiveTextColor = owner.draggedTextColor;
                    if (owner.draggedBackColor != Color.Transparent)
                        activeBackColor = passiveBackColor = owner.draggedBackColor;
                }
                // Unlike selected and dragged, drag-target always replaces the background, and it
                // is the only state that sets the border variables.
                if (isDragTarget)
                {
                    activeTextColor = passiveTextColor = owner.dragTargetTextColor;
                    activeBackColor = passiveBackColor = owner.dragTargetBackColor;
                    passiveBorderColor = activeBorderColor = owner.dragTargetBorderColor;
                    passiveBorderStyle  =  activeBorderStyle = owner.dragTargetBorderStyle;
                }
                #endregion

                #region Draw background
                // Transparent colours are skipped rather than painted. The left half spans x=1 to
                // width/2, and the right half starts at width/2+1 and is 2 pixels narrower, which
                // keeps clear of the frame: for width 200, the left half is 1..100 and the right
                // half 101..198.
                if (activeBackColor != Color.Transparent)
                    using (Brush backBackgroundBrush = new SolidBrush (activeBackColor))
                        g.FillRectangle(backBackgroundBrush, new Rectangle(1, y, width / 2, owner.itemHeight));
                if (passiveBackColor != Color.Transparent)
                    using (Brush backBackgroundBrush = new SolidBrush (passiveBackColor))
                        g.FillRectangle(backBackgroundBrush, new Rectangle(width / 2 + 1, y, width / 2 - 2, owner.itemHeight));
                #endregion

                #region Draw borders
                // Borders are only the top and bottom lines of the row, so a drag-target row shows
                // as a dotted band with the default style.
                if (activeBorderColor != Color.Transparent)
                    using (Pen pen = new Pen (activeBorderColor))
                    {
                        pen.DashStyle = activeBorderStyle;
                        g.DrawLine(pen, 0, y, width / 2, y);
                        g.DrawLine(pen, 0, y + owner.itemHeight - 1, width / 2, y + owner.itemHeight - 1);
                    }
                if (passiveBorderColor != Color.Transparent)
                    using (Pen pen = new Pen (passiveBorderColor))
                    {
                        pen.DashStyle = passiveBorderStyle;
                        g.DrawLine(pen, width / 2, y, width, y);
                        g.DrawLine(pen, width / 2, y + owner.itemHeight - 1, width, y + owner.itemHeight - 1);
                    }
                #endregion

                // The active row is painted over what was drawn before, with translucent item back
                // colours; its border pens are used without a Transparent check.
                if (isActive)
                {
                    #region Draw active item border
                    if (owner.activeItemBackColor != Color.Transparent)
                        using (Brush backBackgroundBrush = new SolidBrush (owner.activeItemBackColor))
                            g.FillRectangle(backBackgroundBrush, new Rectangle(1, y, width / 2, owner.itemHeight));
                    if (owner.passiveItemBackColor != Color.Transparent)
                        using (Brush backBackgroundBrush = new SolidBrush (owner.passiveItemBackColor))
                            g.FillRectangle(backBackgroundBrush, new Rectangle(width / 2 + 1, y, width / 2 - 2, owner.itemHeight));

                    using (Pen pen = new Pen(owner.activeItemBorderColor))
                    {
                        pen.DashStyle = owner.activeItemBorderStyle;
                        g.DrawLine(pen, 0, y, width / 2, y);
                        g.DrawLine(pen, 0, y + owner.itemHeight - 1, width / 2, y + owner.itemHeight - 1);
                    }
                    using (Pen pen = new Pen(owner.passiveItemBorderColor))
                    {
                        pen.DashStyle = owner.passiveItemBorderStyle;
                        g.DrawLine(pen, width / 2, y, width, y);
                        g.DrawLine(pen, width / 2, y + owner.itemHeight - 1, width, y + owner.itemHeight - 1);
                    }
                    #endregion
                }

                // Text is centred across the full width but drawn twice under different clips, so
                // the left part of the string takes the active text colour and the right part the
                // passive one.
                StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.None;

                #region Draw text
                g.SetClip(new Rectangle (0, y, width / 2, owner.itemHeight));
                using (Brush backBackgroundBrush = new SolidBrush(activeTextColor))
                    g.DrawString(text, owner.Font, backBackgroundBrush, new RectangleF(0, y, width, owner.itemHeight), sf);
                g.ResetClip();
                g.SetClip(new Rectangle (width / 2, y, width / 2, owner.itemHeight));
                using (Brush backBackgroundBrush = new SolidBrush(passiveTextColor))
                    g.DrawString(text, owner.Font, backBackgroundBrush, new RectangleF(0, y, width, owner.itemHeight), sf);
                g.ResetClip();
                #endregion
            }
        }
        #endregion

        #region Data
        /// <summary>
        /// Sample rows in display order; Translate replaces them.
        /// </summary>
        private List<Item> items = new List<Item>();
        /// <summary>
        /// Row height in pixels, used both for drawing and for hit-testing in OnMouseDown.
        /// </summary>
        private int itemHeight = 20;
        #region Colors
        /// <summary>
        /// Colour fields that Item.Draw reads directly; Transparent means draw nothing, or no
        /// override.
        /// </summary>
        private Color activeTextColor = Color.Yellow;
        private Color activeBackColor1 = Color.Transparent;
        private Color activeBackColor2 = Color.Transparent;
        private Color passiveTextColor = Color.Yellow;
        private Color passiveBackColor1 = Color.Transparent;
        private Color passiveBackColor2 = Color.Transparent;
        private Color selectedTextColor = Color.Yellow;
        private Color selectedBackColor = Color.Transparent;
        private Color draggedTextColor = Color.Orange;
        private Color draggedBackColor = Color.Transparent;
        private Color dragTargetTextColor = Color.Black;
        /// <summary>
        /// Alpha 128 keeps the drag-target highlight partly see-through over the row background.
        /// </summary>
        private Color dragTargetBackColor = Color.FromArgb(128, Color.Yellow);
        private Color dragTargetBorderColor = Color.Black;
        private DashStyle dragTargetBorderStyle = DashStyle.Dot;
        private Color activeItemTextColor = Color.Black;
        /// <summary>
        /// Alpha 100 of 255 darkens the active row without hiding what lies beneath it.
        /// </summary>
        private Color activeItemBackColor = Color.FromArgb (100, Color.Black);
        private Color activeItemBorderColor = Color.Black;
        private DashStyle activeItemBorderStyle = DashStyle.Solid;
        private Color passiveItemTextColor = Color.Black;
        private Color passiveItemBackColor = Color.FromArgb(100, Color.Black);
        private Color passiveItemBorderColor = Color.Black;
        private DashStyle passiveItemBorderStyle = DashStyle.Dot;
        #endregion
        /// <summary>
        /// Labels for the two halves, drawn as bars at the top of the left half and the bottom of
        /// the right half; a null or empty label draws no bar.
        /// </summary>
        private string activeSideText;
        private string passiveSideText;
        #endregion
        #region Properties
        #region Colors
        /// <summary>
        /// Every colour and style property below follows this pattern: store the value and
        /// Invalidate only when it differs, so repeated equal assignments cause no repaint.
        /// </summary>
        public Color ActiveTextColor
        {
            get { return activeTextColor; }
            set
            {
                if (activeTextColor != value)
                {
                    activeTextColor = value;
                    Invalidate();
                }
            }
        }

        public Color ActiveBackColor1
        {
            get { return activeBackColor1; }
            set
            {
                if (activeBackColor1 != value)
                {
                    activeBackColor1 = value;
                    Invalidate();
                }
            }
        }
        public Color ActiveBackColor2
        {
            get { return activeBackColor2; }
            set
            {
                if (activeBackColor2 != value)
                {
                    activeBackColor2 = value;
                    Invalidate();
                }
            }
        }

        public Color PassiveTextColor
        {
            get { return passiveTextColor; }
            set
            {
                if (passiveTextColor != value)
                {
                    passiveTextColor = value;
                    Invalidate();
                }
            }
        }

        public Color PassiveBackColor1
        {
            get { return passiveBackColor1; }
            set
            {
                if (passiveBackColor1 != value)
                {
                    passiveBackColor1 = value;
                    Invalidate();
                }
            }
        }
        public Color PassiveBackColor2
        {
            get { return passiveBackColor2; }
            set
            {
                if (passiveBackColor2 != value)
                {
                    passiveBackColor2 = value;
                    Invalidate();
                }
            }
        }

        public Color SelectedTextColor
        {
            get { return selectedTextColor; }
            set
            {
                if (selectedTextColor != value)
                {
                    selectedTextColor = value;
                    Invalidate();
                }
            }
        }

        public Color SelectedBackColor
        {
            get { return selectedBackColor; }
            set
            {
                if (selectedBackColor != value)
                {
                    selectedBackColor = value;
                    Invalidate();
                }
            }
        }

        public Color DraggedTextColor
        {
            get { return draggedTextColor; }
            set
            {
                if (draggedTextColor != value)
                {
                    draggedTextColor = value;
                    Invalidate();
                }
            }
        }

        public Color DraggedBackColor
        {
            get { return draggedBackColor; }
            set
            {
                if (draggedBackColor != value)
                {
                    draggedBackColor = value;
                    Invalidate();
                }
            }
        }

        public Color DragTargetTextColor
        {
            get { return dragTargetTextColor; }
            set
            {
                if (dragTargetTextColor != value)
                {
                    dragTargetTextColor = value;
                    Invalidate();
                }
            }
        }

        public Color DragTargetBackColor
        {
            get { return dragTargetBackColor; }
            set
            {
                if (dragTargetBackColor != value)
                {
                    dragTargetBackColor = value;
                    Invalidate();
                }
            }
        }

        public Color DragTargetBorderColor
        {
            get { return dragTargetBorderColor; }
            set
            {
                if (dragTargetBorderColor != value)
                {
                    dragTargetBorderColor = value;
                    Invalidate();
                }
            }
        }
        
        public DashStyle DragTargetBorderStyle
        {
            get { return dragTargetBorderStyle; }
            set
            {
                if (dragTargetBorderStyle != value)
                {
                    dragTargetBorderStyle = value;
                    Invalidate();
                }
            }
        }

        public Color ActiveItemTextColor
        {
            get { return activeItemTextColor; }
            set
            {
                if (activeItemTextColor != value)
                {
                    activeItemTextColor = value;
                    Invalidate();
                }
            }
        }

        public Color ActiveItemBackColor
        {
            get { return activeItemBackColor; }
            set
            {
                if (activeItemBackColor != value)
                {
                    activeItemBackColor = value;
                    Invalidate();
                }
            }
        }

        public Color ActiveItemBorderColor
        {
            get { return activeItemBorderColor; }
            set
            {
                if (activeItemBorderColor != value)
                {
                    activeItemBorderColor = value;
                    Invalidate();
                }
            }
        }
        
        public DashStyle ActiveItemBorderStyle
        {
            get { return activeItemBorderStyle; }
            set
            {
                if (activeItemBorderStyle != value)
                {
                    activeItemBorderStyle = value;
                    Invalidate();
                }
            }
        }

        public Color PassiveItemTextColor
        {
            get { return passiveItemTextColor; }
            set
            {
                if (passiveItemTextColor != value)
                {
                    passiveItemTextColor = value;
                    Invalidate();
                }
            }
        }

        public Color PassiveItemBackColor
        {
            get { return passiveItemBackColor; }
            set
            {
                if (passiveItemBackColor != value)
                {
                    passiveItemBackColor = value;
                    Invalidate();
                }
            }
        }

        public Color PassiveItemBorderColor
        {
            get { return passiveItemBorderColor; }
            set
            {
                if (passiveItemBorderColor != value)
                {
                    passiveItemBorderColor = value;
                    Invalidate();
                }
            }
        }
        
        public DashStyle PassiveItemBorderStyle
        {
            get { return passiveItemBorderStyle; }
            set
            {
                if (passiveItemBorderStyle != value)
                {
                    passiveItemBorderStyle = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// User painting with double buffering avoids flicker from the layered fills. Translate
        /// runs here so that, outside design mode, rows exist before the first paint.
        /// </summary>
        public ColorSample()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true;
            Translate();
        }

        /// <summary>
        /// Without a background image, fills BackColor, then the first active and passive half
        /// colours over the full height, using the same half geometry as Item.Draw. With an image,
        /// the image is stretched over the client area and the half colours are skipped.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;

            if (base.BackgroundImage == null)
            {
                using (Brush backBrush = new SolidBrush(BackColor))
                    g.FillRectangle(backBrush, ClientRectangle);
                if (activeBackColor1 != Color.Transparent)
                    using (Brush backBackgroundBrush = new SolidBrush(activeBackColor1))
                        g.FillRectangle(backBackgroundBrush, new Rectangle(1, 0, Width / 2, Height));
                if (passiveBackColor1 != Color.Transparent)
                    using (Brush backBackgroundBrush = new SolidBrush(passiveBackColor1))
                        g.FillRectangle(backBackgroundBrush, new Rectangle(Width / 2 + 1, 0, Width / 2 - 2, Height));
            }
            else
                g.DrawImage(base.BackgroundImage, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Rows are centred vertically: with a height of 160 and 5 rows of 20, drawing starts
            // at 80 - 50 = 30.
            int y = (Height / 2) - ((itemHeight * items.Count) / 2);
            for (int i = 0; i < items.Count; i++)
            {
                Item item = items[i];
                // Odd indices pass true, so rows 1 and 3 use BackColor1 and rows 0, 2 and 4 use
                // BackColor2.
                item.Draw(g, y, i % 2 == 1);
                y += itemHeight;
            }
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.None;
            // Side labels are 20-pixel bars painted after the rows, so they sit on top of any row
            // they overlap.
            if (!string.IsNullOrEmpty(activeSideText))
            {
                using (Brush brush = new SolidBrush(Color.FromArgb(100, Color.Black)))
                    g.FillRectangle(brush, 0, 0, Width / 2, 20);
                using (Brush brush = new SolidBrush (Color.Silver))
                    g.DrawString(activeSideText, Font, brush, new RectangleF(0, 0, Width / 2, 20), sf);
            }
            if (!string.IsNullOrEmpty(passiveSideText))
            {
                // The passive bar covers the bottom 20 pixels of the right half, starting at
                // Height - 20.
                using (Brush brush = new SolidBrush(Color.FromArgb(100, Color.Black)))
                    g.FillRectangle(brush, Width / 2, Height - 20, Width / 2, 20);
                using (Brush brush = new SolidBrush (Color.Silver))
                    g.DrawString(passiveSideText, Font, brush, new RectangleF(Width / 2, Height - 20, Width / 2, 20), sf);
            }
            // The one-pixel frame is drawn last, around the whole client area.
            g.DrawRectangle(SystemPens.ControlDarkDark, 0, 0, Width - 1, Height - 1);
        }

        /// <summary>
        /// All rows are cleared first, so a click outside every row leaves none of them active.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < items.Count; i++)
                items[i].IsActive = false;
            int mouseY = e.Y;
            // Total stacked height of the rows; half of it is subtracted from the centre, as in
            // OnPaint, to find the first row's top.
            int y = itemHeight * items.Count;
            int startY = (Height / 2) - (y / 2);
            for (int i = 0; i < items.Count; i++)
            {
                // Both bounds are inclusive, so a y on a boundary matches the upper row: with
                // startY 30 and a height of 20, y=50 selects row 0, not row 1.
                if (mouseY >= startY && mouseY <= startY + itemHeight)
                {
                    items[i].IsActive = true;
                    break;
                }
                startY += itemHeight;
            }
            Invalidate();
        }
                
        #region ITranslatable functions
        /// <summary>
        /// Does nothing in design mode, leaving no rows. Otherwise it replaces all rows with a
        /// normal row that starts active, a plain row, and selected, dragged and drag-target
        /// samples, so every state Draw handles is shown.
        /// </summary>
        public void Translate()
        {
            if (Resources.ResourceHQ.DesignMode)
                return;
            items.Clear();
            items.Add(new Item(this, Resources.Strings.FileListViewAppearanceConfiguration.Sample_NormalItem, true, false, false, false));
            items.Add(new Item(this, Resources.Strings.FileListViewAppearanceConfiguration.Sample_NormalItem, false, false, false, false));
            items.Add(new Item(this, Resources.Strings.FileListViewAppearanceConfiguration.Sample_SelectedItem, false, true, false, false));
            items.Add(new Item(this, Resources.Strings.FileListViewAppearanceConfiguration.Sample_DraggedItem, false, false, true, false));
            items.Add(new Item(this, Resources.Strings.FileListViewAppearanceConfiguration.Sample_DragTargetItem, false, false, false, true));
            this.activeSideText = Resources.Strings.FileListViewAppearanceConfiguration.Sample_ActiveSide;
            this.passiveSideText = Resources.Strings.FileListViewAppearanceConfiguration.Sample_PassiveSide;
            Invalidate();
        }
        #endregion
    }
}
