/*
 * Draws a vertical stack of horizontal progress rows inside one owner-painted control. The bar
 * keeps an ordered list of ProgressItem objects, and OnPaint walks it from the top, passing each
 * item a running y offset. Each item then fills its strip, writes its percentage and draws
 * optional border lines. Items read their size, font and colours from the bar through Parent,
 * which AddProgress and InsertProgress assign, and the bar takes its colours lazily from a
 * FloatingFormAppearance. Item setters call Helper.SafeInvalidate with their parent, which stays
 * null until the item is added. DoubleProgressItem paints two overlapping fills in one row.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using UIControls.FloatingForm;

namespace UIControls.Controls
{
    public class MultiProgressBar : UserControl
    {
        /// <summary>
        /// Standard designer pattern: the components container is disposed only on explicit
        /// disposal, and the base UserControl disposal always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a 300×30 size, a single-pixel border, a white background and double buffering. The
        /// BackColor assignment goes to the inherited setter, because the override below supplies
        /// only a getter.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MultiProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DoubleBuffered = true;
            this.Name = "MultiProgressBar";
            this.Size = new Size(300, 30);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rows in paint order, top first. ProgressItem.GetRealHeight reads this list to tell
        /// whether an item is the last row.
        /// </summary>
        protected List<ProgressItem> progressItems = new List<ProgressItem>();

        public MultiProgressBar()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint puts background and foreground drawing into one
            // paint pass, which goes into the double buffer enabled in InitializeComponent.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }


        /// <summary>
        /// Colour source, filled on the first colour read and then kept for the life of the
        /// control.
        /// </summary>
        FloatingFormAppearance appearance = null;
        /// <summary>
        /// If FloatingFormAppearance.Get yields null, a default-constructed instance is used, so
        /// the colour getters below never dereference null.
        /// </summary>
        private void CheckAppearance()
        {
            if (appearance == null)
            {
                appearance = FloatingFormAppearance.Get();
                if (appearance == null) appearance = new FloatingFormAppearance();
            }
        }

        /// <summary>
        /// Colour for the row border lines drawn by ProgressItem.DrawBorderLines. There is no
        /// setter, so it changes only through the appearance object.
        /// </summary>
        public Color BorderColor
        {
            get
            {
                CheckAppearance();
                return appearance.ProgressBarBorderColor;
            }
        }

        /// <summary>
        /// Reads return the appearance colour, not the control's stored colour. Writes still reach
        /// the base setter, so assigning BackColor does not change what this getter returns.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                CheckAppearance();
                return appearance.ProgressBarBackColor;
            }            
        }

        /// <summary>
        /// Fill colour for ProgressItem rows and for the Value2 band of DoubleProgressItem.
        /// WritePercent also compares text colours against it.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                CheckAppearance();
                return appearance.ProgressBarForeColor;
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            // posY grows by each item's nominal Height, not by the stretched height of the last
            // row. The test comes after the paint, so a row that starts inside the control is
            // drawn even if it runs past the bottom. With Height 30 and 10-pixel rows, posY goes
            // 0, 10, 20, 30; since 30 is not greater than 30, a fourth row would still be drawn
            // starting at y 30.
            int posY = 0;
            foreach (ProgressItem item in progressItems)
            {
                item.Paint(g, posY);
                posY += item.Height;
                if (posY > this.Height){
                    break;
                }
            }           
        }

        /// <summary>
        /// Gets number of progress item added.
        /// </summary>
        public int Count
        {
            get { return progressItems.Count; }
        }

        /// <summary>
        /// Gets a ProgressItem with a specified index.
        /// </summary>
        public ProgressItem this[int index]
        {
            // Indexes the list directly, so an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException from List<T>.
            get { return progressItems[index]; }
        }

        public void AddProgress(ProgressItem item)
        {
            // Parent is assigned before the duplicate test. Re-adding an item already in the list
            // therefore still discards its cached font, but it adds no second copy and makes no
            // SafeInvalidate call.
            item.Parent = this;
            if (!progressItems.Contains(item))
            {
                progressItems.Add(item);
                Helper.SafeInvalidate(this);
            }
        }

        public void RemoveProgress(ProgressItem item)
        {            
            // Items not in the list are ignored. A removed item keeps its Parent reference, so its
            // setters still call SafeInvalidate with this bar.
            if (progressItems.Contains(item))
            {               
                progressItems.Remove(item);
                Helper.SafeInvalidate(this);
            }
        }

        public void InsertProgress(int index, ProgressItem item)
        {
            item.Parent = this;
            // An item already present is moved: it is removed first, so index counts positions in
            // the shortened list. For example, inserting A from [A, B, C] at index 2 gives [B, C]
            // and then [B, C, A]. A negative index, or one above the shortened count, throws from
            // List.Insert after the removal has already happened.
            if (progressItems.Contains(item)) progressItems.Remove(item);
            progressItems.Insert(index, item);
            Helper.SafeInvalidate(this);
        }

        public void ClearProgress()
        {
            // Only empties the list. It makes no SafeInvalidate call and leaves each item's Parent
            // set.
            progressItems.Clear();        
        }

     
        /// <summary>
        /// Represents a progress in the MultiProgressBar.
        /// </summary>
        public class ProgressItem
        {            
            /// <summary>
            /// Owning bar, or null until AddProgress or InsertProgress assigns it. The base Paint
            /// and WritePercent return early while it is null.
            /// </summary>
            protected MultiProgressBar parent;

            /// <summary>
            /// Gets a reference to the MultiProgressBar this ProgressItem belongs to.
            /// </summary>
            public MultiProgressBar Parent { 
                get { return parent; }
                internal set 
                { 
                    // The cached font is dropped because its family comes from the parent's Font.
                    parent = value;
                    if (cachedFont != null) { cachedFont.Dispose(); cachedFont = null; }
                }
            }

            private long min = 0;
            /// <summary>
            /// Gets or sets the minimum value for this progress item.
            /// </summary>
            public long Min
            {
                get { return min; }
                set
                {
                    if (min != value)
                    {
                        min = value;
                        // The new minimum is first pushed below Max and then capped at the current
                        // Value. With Max 100 and Value 50, setting Min to 120 gives 99 and then
                        // 50.
                        if (min > max) min = max - 1;
                        if (min > this.value) min = this.value;
                        Helper.SafeInvalidate(parent);
                    }
                }
            }
                
            private long max = 100;
            /// <summary>
            /// Gets or sets the maximum value for this progress item.
            /// </summary>
            public long Max
            {
                get { return max; }
                set
                {
                    if (max != value)
                    {
                        max = value;
                        // Max is raised above Min if needed, and then Value is pulled down to the
                        // new Max. With Min 10 and Value 50, setting Max to 5 gives Max 11 and
                        // Value 11.
                        if (max < min) max = min + 1;
                        if (max < this.value) this.value = max;
                        Helper.SafeInvalidate(parent);
                    }
                }
            }

            private long value = 0;
            /// <summary>
            /// The actual value for this progress item.
            /// </summary>
            public long Value
            {
                get { return value; }
                set 
                {
                    // The change test runs before clamping. With Max 100 and Value already 100,
                    // setting 150 passes the test, clamps back to 100 and still calls
                    // SafeInvalidate.
                    if (this.value != value)
                    {
                        this.value = value;
                        if (this.value < min) this.value = min;
                        if (this.value > max) this.value = max;
                        Helper.SafeInvalidate(parent);
                    }
                }
            }


            /// <summary>
            /// The progress value in pecent. (between 0 and 1.0)
            /// </summary>
            public double Percent
            {
                get
                {
                    // The result is not clamped. A Value outside the range, which the constructors
                    // allow, gives a result below 0 or above 1, and Max equal to Min makes the
                    // double division yield NaN or an infinity.
                    return (double)(value - min) / (double)(max - min);
                }
            }


            /// <summary>
            /// Nominal row height, used for stacking in OnPaint and for the bottom border line.
            /// GetRealHeight may draw the last row taller or shorter.
            /// </summary>
            private int height = 10;
            /// <summary>
            /// Gets or sets the height of this item.
            /// </summary>
            public int Height
            {
                get { return height; }
                set
                {
                    if (height != value)
                    {
                        height = value;
                        Helper.SafeInvalidate(parent);

                        // The cached font is dropped so that the next WritePercent builds a new
                        // one.
                        if (cachedFont != null) { cachedFont.Dispose(); cachedFont = null; }
                    }
                }
            }
            
            /// <summary>
            /// Flags read by DrawBorderLines, which checks only Top and Bottom.
            /// </summary>
            private BorderSides borderSides = BorderSides.None;
            public BorderSides BorderSides
            {
                get { return borderSides; }
                set
                {
                    borderSides = value;
                    Helper.SafeInvalidate(parent);
                }
            }

            /// <summary>
            /// Font for the percentage text. It is built on the first WritePercent from that
            /// paint's row height and reused until Parent or Height changes. This item disposes it
            /// when replacing it.
            /// </summary>
            private Font cachedFont = null;
         
            /// <summary>
            /// Pixels added to the top of the text rectangle.
            /// </summary>
            private int textTopPadding = 0;
            public int TextTopPadding
            {
                get { return textTopPadding; }
                set
                {
                    textTopPadding = value;
                    Helper.SafeInvalidate(parent);
                }
            }

            /// <summary>
            /// Placement of the percentage text: Right follows the fill edge, Left ends at it, and
            /// Center centres the text on the bar.
            /// </summary>
            private HorizontalAlignment halign = HorizontalAlignment.Center;
            public HorizontalAlignment HAlign
            {
                get { return halign; }
                set
                {
                    halign = value;
                    Helper.SafeInvalidate(parent);
                }
            }

            /// <summary>
            /// Creates instance of ProgressItemm.
            /// </summary>
            public ProgressItem()
            {
            }

            /// <summary>
            /// Creates instance of ProgressItem.
            /// </summary>
            /// <param name="min">The minimum value for this item.</param>
            /// <param name="max">The maximum value for this item.</param>
            public ProgressItem(long min, long max)
            {
                // These fields are stored directly, skipping the setters' clamping. Min may
                // therefore exceed Max, and Value stays 0 even when 0 lies outside the range, as
                // with ProgressItem(10, 20).
                this.min = min;
                this.max = max;
            }

            /// <summary>
            /// Creates instance of ProgressItem.
            /// </summary>
            /// <param name="min">The minimum value for this item.</param>
            /// <param name="max">The maximum value for this item.</param>
            /// <param name="initialValue">Initial progress value.</param>
            public ProgressItem(long min, long max, long initialValue)
                : this(min, max)
            {                
                // initialValue is stored unclamped too, so it may lie outside [min, max].
                value = initialValue;
            }


            protected void DrawBorderLines(Graphics g, int posY)
            {
                if (borderSides.HasFlag(BorderSides.Top))
                {
                    // Both lines span the bar's full width. The bottom line sits at posY + Height
                    // - 1 using the nominal Height, so on a stretched last row it marks the
                    // nominal bottom, not the drawn one.
                    using (Pen p = new Pen(parent.BorderColor))
                    {
                        g.DrawLine(p, 0, posY, parent.Width, posY);                        
                    }
                }

                if (borderSides.HasFlag(BorderSides.Bottom))
                {
                    using (Pen p = new Pen(parent.BorderColor))
                    {
                        g.DrawLine(p, 0, posY + Height - 1, parent.Width, posY + Height - 1);
                    }
                }                
            }

            protected int GetRealHeight(int posY)
            {
                if (parent == null) return height;
                // The last item in the list fills the height left below posY, minus 2 when the bar
                // has a FixedSingle border; every other item uses its own height. For a bar 30
                // high with the last row at posY 10, the result is 30 - 10 - 2 = 18. An item with
                // no parent returns its own height.
                return parent.progressItems.IndexOf(this) == parent.progressItems.Count - 1 ? parent.Height - posY - (parent.BorderStyle == BorderStyle.FixedSingle ? 2 : 0) : height;
            }

            protected void WritePercent(Graphics g, string text, int width, int posY, int realHeight, Color textColor, HorizontalAlignment align)
            {
                if (parent == null) return;

                // Font size is 80% of the row height for rows taller than 9 pixels, otherwise the
                // full height: a 20-pixel row gives 16, a 9-pixel row gives 9. The size is fixed
                // at the first call, and later calls with a different realHeight reuse it.
                if (cachedFont == null) cachedFont = Helper.GetSizedFont(Parent.Font.FontFamily, realHeight > 9 ? (int)(realHeight * 0.8) : realHeight);
               
                Size textSize = TextRenderer.MeasureText(g, text, cachedFont);
                
                if (align == HorizontalAlignment.Right)
                {
                    // The text goes just past the fill edge in textColor when it fits with 2
                    // pixels to spare. On a 300-pixel bar with text 30 wide and a fill of 280, 280
                    // + 30 + 2 is not below 300, so the else branch pins the text at x 300 - 30 -
                    // 1 = 269.
                    if (width + textSize.Width + 2 < parent.Width)
                    {
                        TextRenderer.DrawText(g, text, cachedFont, new Rectangle(width + 1, posY + textTopPadding, textSize.Width, realHeight), textColor, TextFormatFlags.VerticalCenter);
                    }
                    else
                    {
                        // Pinned text is drawn twice. It is first drawn whole in the back colour,
                        // which stays visible over the fill, and then redrawn in textColor,
                        // clipped to the unfilled area. PreserveGraphicsClipping makes
                        // TextRenderer honour the clip on g, and ResetClip keeps the clip from
                        // affecting later drawing.
                        TextRenderer.DrawText(g, text, cachedFont, new Rectangle(parent.Width - textSize.Width - 1, posY + textTopPadding, textSize.Width, realHeight), parent.BackColor, TextFormatFlags.VerticalCenter);
                        g.SetClip(new Rectangle(width, posY, parent.Width - width, realHeight));
                        TextRenderer.DrawText(g, text, cachedFont, new Rectangle(parent.Width - textSize.Width - 1, posY + textTopPadding, textSize.Width, realHeight), textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping);
                        g.ResetClip();
                    }
                }
                else if (align == HorizontalAlignment.Left)
                {
                    // The text ends one pixel before the fill edge, inside the fill. When
                    // textColor equals the fill colour, the back colour is used instead so the
                    // text stands out. A fill narrower than the text gives a negative x, which
                    // cuts off the start of the text.
                    Color c2 = textColor == parent.ForeColor ? parent.BackColor : textColor;
                    TextRenderer.DrawText(g, text, cachedFont, new Rectangle(width - textSize.Width - 1, posY + textTopPadding, textSize.Width, realHeight), c2, TextFormatFlags.VerticalCenter);
                }
                else if (align == HorizontalAlignment.Center)
                {
                    // The centred text is split at the fill edge. If it starts inside the fill,
                    // the whole string is drawn in the back colour; if it reaches past the fill,
                    // the part right of width is redrawn in textColor under a clip. On a 300-pixel
                    // bar with 40-pixel text, xPos is 130, so a fill of 150 runs both passes: 20
                    // pixels in the back colour and 20 in textColor.
                    int xPos = (parent.Width - textSize.Width) / 2;
                    if (xPos < width) TextRenderer.DrawText(g, text, cachedFont, new Rectangle(xPos, posY + textTopPadding, textSize.Width, realHeight), parent.BackColor, TextFormatFlags.VerticalCenter);
                    if (xPos + textSize.Width > width){ 
                        g.SetClip(new Rectangle(width, posY, parent.Width - width, realHeight));
                        TextRenderer.DrawText(g, text, cachedFont, new Rectangle(xPos, posY + textTopPadding, textSize.Width, realHeight), textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping);                         
                        g.ResetClip();
                    }
                }                
            }

            /// <summary>
            /// Paints the ProgressItem to the given Graphics object 
            /// </summary>
            /// <param name="g"></param>
            /// <param name="posY"></param>
            protected internal virtual void Paint(Graphics g, int posY)
            { 
                if (parent == null) return;

                int width = 0;
                int percent = 0;

                // Testing value == max first makes a full bar span exactly the control width at
                // 100%. It also skips the Percent division whenever Value equals Max, including
                // when Max equals Min.
                if (value == max)
                {
                    width = parent.Width;
                    percent = 100;
                }
                else if (value > min)
                {
                    // Width and percent are truncated, not rounded. With Min 0, Max 200 and Value
                    // 50 on a 300-pixel bar, p is 0.25, giving width 75 and 25%; Value 199 shows
                    // 99%. A Value at or below Min leaves both at 0.
                    double p = Percent;
                    width = (int)(parent.Width * p);
                    percent = (int)(p * 100.0);
                }

                int realHeight = GetRealHeight(posY);

                // Only the filled part is painted here. The rest of the strip shows whatever was
                // drawn beneath it.
                using (SolidBrush br = new SolidBrush(parent.ForeColor))
                {
                    g.FillRectangle(br, new Rectangle(0, posY, width, realHeight));
                }
                
                // Rows 8 pixels high or less get no text.
                if (realHeight > 8)
                {
                    WritePercent(g, string.Format("{0}%", percent), width, posY, realHeight, parent.ForeColor, halign);
                }

                DrawBorderLines(g, posY);
            }
        }
             
        /// <summary>
        /// Represents a progress with 2 positions in the MultiProgressBar.
        /// </summary>
        public class DoubleProgressItem : ProgressItem
        {
            /// <summary>
            /// Second position, drawn in ForeColor over the first fill. It is clamped to Min..Max
            /// when set, but the Min and Max setters do not re-clamp it later.
            /// </summary>
            private long value2 = 0;
            /// <summary>
            /// Gets or sets the second value.
            /// </summary>
            public long Value2
            {
                get { return value2; }
                set
                {
                    if (value2 != value)
                    {
                        value2 = value;
                        if (value2 < Min) value2 = Min;
                        if (value2 > Max) value2 = Max;
                        Helper.SafeInvalidate(parent);
                    }
                }
            }


            /// <summary>
            /// Defaults to Left, while every constructor here sets HAlign to Right, so by default
            /// the two labels sit on opposite sides of their fill edges.
            /// </summary>
            private System.Windows.Forms.HorizontalAlignment halign2 = System.Windows.Forms.HorizontalAlignment.Left;
            public HorizontalAlignment HAlign2
            {
                get { return halign2; }
                set
                {
                    halign2 = value;
                    Helper.SafeInvalidate(parent);
                }
            }

            public DoubleProgressItem()
            {
                base.HAlign = HorizontalAlignment.Right;
            }

            public DoubleProgressItem(long min, long max) : base(min, max)
            {
                base.HAlign = HorizontalAlignment.Right;
            }

            public DoubleProgressItem(long min, long max, long value, long value2)
                : base(min, max, value)
            {
                // Stored without the clamping that the Value2 setter applies.
                this.value2 = value2;
                base.HAlign = HorizontalAlignment.Right;
            }

            /// <summary>
            /// Paints the ProgressItem to the given Graphics object 
            /// </summary>
            protected internal override void Paint(Graphics g, int posY)
            {                
                int width = 0;
                int percent = 0;

                // Using >= also covers a Value that a constructor placed above Max.
                if (Value >= Max)
                {
                    width = parent.Width;
                    percent = 100;
                }
                else if (Value > Min)
                {
                    double p = Percent;
                    width = (int)(parent.Width * p);
                    percent = (int)(p * 100.0);
                }


                int realHeight = GetRealHeight(posY);                
                // The Value band and its text both use a colour from Helper.GetCloserColor,
                // applied to ForeColor and BackColor with factor 0.5.
                Color c = Helper.GetCloserColor(Parent.ForeColor, Parent.BackColor, 0.5);                
                
                using (SolidBrush br2 = new SolidBrush(c))
                {
                    g.FillRectangle(br2, new Rectangle(0, posY, width, realHeight));
                }                

                if (realHeight > 8)
                {
                    WritePercent(g, string.Format("{0}%", percent), width, posY, realHeight, c , HAlign);
                }

                // The second pass draws Value2 in ForeColor over the first band. Where Value2 is
                // smaller, the first band stays visible beyond it; where it is larger, it covers
                // the first band. Its fraction uses the same formula as Percent.
                width = 0;
                percent = 0;
                if (value2 == Max)
                {
                    width = parent.Width;
                    percent = 100;
                }
                else if (value2 > Min)
                {
                    double p = (double)(value2 - Min) / (double)(Max - Min);
                    width = (int)(parent.Width * p);
                    percent = (int)(p * 100.0);
                }
                
                
                using (SolidBrush br = new SolidBrush(parent.ForeColor))
                {
                    g.FillRectangle(br, new Rectangle(0, posY, width, realHeight));
                }
                if (realHeight > 8)
                {
                    // The Value2 label uses BackColor as its text colour and HAlign2 for
                    // placement.
                    WritePercent(g, string.Format("{0}%", percent), width, posY, realHeight, parent.BackColor, HAlign2);
                }                                


                // Borders are drawn last, so neither fill covers them.
                DrawBorderLines(g, posY);

            }
        }

    }
}
