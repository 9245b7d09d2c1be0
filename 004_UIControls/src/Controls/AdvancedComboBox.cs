/*
 * Provides an owner-drawn combo box whose entries are ComboBoxItem wrappers holding an optional
 * image, a caption and a typed value. The typed SelectedItem property reads and sets the selection
 * by value, matching through IComparable. OnDrawItem paints each row through DoDrawItem, with the
 * image centred in a left column and the caption beside it, or paints EmptyText in gray when there
 * is no item index. Property setters and focus changes invalidate the control so that it repaints.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace UIControls.Controls
{
    public class AdvancedComboBox<TItem> : ComboBox
        where TItem : IComparable
    {
        /// <summary>
        /// The getter returns the default of TItem when the current entry is not a ComboBoxItem.
        /// The setter selects the first ComboBoxItem whose value compares equal, treats two nulls
        /// as a match, skips entries with null values, and leaves the selection unchanged when
        /// nothing matches.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public virtual TItem SelectedItem
        {
            get
            {
                ComboBoxItem item = base.SelectedItem as ComboBoxItem;
                if (item == null)
                    return default(TItem);
                return item.Value;
            }
            set
            {
                for (Int32 i = 0; i < Items.Count; ++i)
                {
                    ComboBoxItem item = Items[i] as ComboBoxItem;
                    if (item == null)
                        continue;
                    TItem item_value = item.Value;
                    if (item_value == null && value == null)
                    {
                        base.SelectedItem = item;
                        return;
                    }
                    else if (item_value == null)
                        continue;
                    else if (item_value.CompareTo(value) == 0)
                    {
                        base.SelectedItem = item;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Changes to Text or Image only show after the control repaints, which is why callers
        /// invalidate after editing them.
        /// </summary>
        public sealed class ComboBoxItem
        {
            private Image image;
            private String text;
            private readonly TItem value;

            public Image Image { get { return image; } set { image = value; } }
            public String Text { get { return text; } set { text = value; } }
            public TItem Value { get { return value; } }

            public ComboBoxItem(String text, TItem value) :
                this(null, text, value)
            { }

            public ComboBoxItem(Image image, String text, TItem value)
            {
                this.image = image;
                this.text = text;
                this.value = value;
            }
        }



        /// <summary>
        /// Width in pixels of the image column; captions start this far right of the row's left
        /// edge, even for items without an image.
        /// </summary>
        [System.ComponentModel.DefaultValue(20)]
        public Int32 ImageWidth
        {
            get
            {
                return imageWidth;
            }
            set
            {
                if (imageWidth != value)
                {
                    imageWidth = value;
                    this.Invalidate();
                }
            }
        }

        [System.ComponentModel.DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return texthalign;
            }
            set
            {
                if (texthalign != value)
                {
                    texthalign = value;
                    this.Invalidate();
                }
            }
        }

        private int imageWidth = 20;
        private string emptyText;
        private HorizontalAlignment texthalign = HorizontalAlignment.Left;

        public AdvancedComboBox()
        {
            // Fixed owner drawing gives every row the same height and routes all painting through
            // OnDrawItem.
            DrawMode = DrawMode.OwnerDrawFixed;
            
            this.SetStyle(ControlStyles.Selectable, true);
        }

        public String EmptyText
        {
            get
            { return emptyText; }
            set
            {
                if (emptyText != value)
                {
                    emptyText = value;
                    this.Invalidate();
                }
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // The edit portion of the closed box gets no background fill here, while dropdown rows
            // do; the focus rectangle below is drawn only for the edit portion.
            if ((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
                e.DrawBackground();

            if (e.Index >= 0)
                DoDrawItem(e.Graphics, (ComboBoxItem)Items[e.Index], e.Bounds);
            else if (!String.IsNullOrEmpty(emptyText))
                e.Graphics.DrawString(emptyText, e.Font, System.Drawing.SystemBrushes.GrayText, ClientRectangle.X + 3, ClientRectangle.Y + 3);
            else
                base.OnDrawItem(e);

            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
                e.DrawFocusRectangle();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Repaints so the focus rectangle drawn for the edit portion follows the focus.
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            this.Invalidate();
        }

        private void DoDrawItem(Graphics g, ComboBoxItem item, Rectangle bounds)
        {
            if (item.Image != null)
            {
                // Centres the image using integer division: ImageWidth 20, a 16 pixel image and
                // bounds.X 0 give x = 0 + 10 - 8 = 2, and ItemHeight 18 gives y = bounds.Y + 9 -
                // 8.
                Int32 x = bounds.X + (ImageWidth / 2) - (item.Image.Width / 2);
                Int32 y = bounds.Y + (this.ItemHeight / 2) - (item.Image.Height / 2);

                g.DrawImage(item.Image, x, y);
            }

            if (!String.IsNullOrEmpty(item.Text))
            {
                TextFormatFlags flags = TextFormatFlags.VerticalCenter;
                switch (texthalign)
                {
                    case HorizontalAlignment.Left:
                        flags |= 0;
                        break;
                    case HorizontalAlignment.Center:
                        flags |= TextFormatFlags.HorizontalCenter;
                        break;
                    case HorizontalAlignment.Right:
                        flags |= TextFormatFlags.Right;
                        break;
                }
                Color textcolor = Enabled ? ForeColor : SystemColors.GrayText;

                // The caption area skips the image column: a 150 pixel row with ImageWidth 20
                // leaves a 130 pixel area starting 20 pixels in.
                TextRenderer.DrawText(g, item.Text, Font, new Rectangle(bounds.X + ImageWidth, bounds.Y, bounds.Width - ImageWidth, bounds.Height), textcolor, flags);
            }
        }

        /// <summary>
        /// Returns the values of all entries in list order, wrapped in an Engine.ReadOnlyList.
        /// </summary>
        public Engine.IReadOnlyList<TItem> GetAllItem()
        {
            List<TItem> items = new List<TItem>();

            for (int i = 0; i < Items.Count; ++i)
            {
                ComboBoxItem cb_item = Items[i] as ComboBoxItem;
                items.Add(cb_item.Value);
            }
            return new Engine.ReadOnlyList<TItem>(items);
        }
    }
}
