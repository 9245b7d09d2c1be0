/*
 * Shows an optional title followed by a list of strings in a tooltip, where each string can have a
 * bullet: nothing, a fixed string, a 1-based number, a letter, or an image. Setters store the new
 * value and, if the item has a Parent, call UpdateBounds(false) when size can change or Invalidate
 * when only a color changes. MeasureItem and Render use the same title, bullet and item
 * measurements, so the computed size matches what is drawn. Both fill unset fonts from the Parent,
 * and Render also fills unset colors, and these values stay in the fields. Both write their result
 * to the inherited size field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace UIControls.Tooltip
{
    public class ListTooltipItem : TooltipItemBase
    {
        #region Public Declarations

        /// <summary>
        /// Chooses what comes before each item. None draws nothing, so only bulletMargin adds to
        /// the row.
        /// </summary>
        public enum BulletTypeEnum
        {
            None,
            String,
            Number,
            Letter,
            Image
        }

        #endregion Public Declarations

        #region Public Properties

        /// <summary>
        /// A new bullet kind can change each row's width and height, so the parent is asked to
        /// recompute bounds. Setting the same value does nothing, and nothing is refreshed while
        /// the item has no Parent.
        /// </summary>
        public BulletTypeEnum BulletType
        {
            get { return bulletType; }
            set
            {
                if (bulletType != value)
                {
                    bulletType = value;
                    if (Parent != null)
                        Parent.UpdateBounds(false);
                }
            }
        }

        /// <summary>
        /// A color does not affect size, so a repaint is enough. If this stays Color.Empty, Render
        /// replaces it with the Parent's ForeColor.
        /// </summary>
        public Color BulletColor
        {
            get { return bulletColor; }
            set
            {
                if (bulletColor != value)
                {
                    bulletColor = value;
                    if (Parent != null)
                        Parent.Invalidate();
                }
            }
        }

        /// <summary>
        /// Used only when BulletType is String. A null or empty value gives a row with no bullet
        /// text, leaving just the margins.
        /// </summary>
        public string BulletString
        {
            get { return bulletString; }
            set
            {
                if (bulletString != value)
                {
                    bulletString = value;
                    if (Parent != null)
                        Parent.UpdateBounds(false);
                }
            }
        }

        /// <summary>
        /// The comparison is by reference, so assigning the same Image instance again triggers no
        /// relayout.
        /// </summary>
        public Image BulletImage
        {
            get { return bulletImage; }
            set
            {
                if (bulletImage != value)
                {
                    bulletImage = value;
                    if (Parent != null)
                        Parent.UpdateBounds(false);
                }
            }
        }

        /// <summary>
        /// In MeasureItem the full Horizontal and Vertical amounts add to every row. In Render,
        /// Left and Right shift the text start and Top and Bottom add to the bullet column height.
        /// </summary>
        public Padding BulletMargin
        {
            get { return bulletMargin; }
            set
            {
                if (bulletMargin != value)
                {
                    bulletMargin = value;
                    if (Parent != null)
                        Parent.UpdateBounds(false);
                }
            }
        }

        /// <summary>
        /// Null means the Parent's Font is used. That font object is stored here on the next
        /// measure or render.
        /// </summary>
        public Font BulletFont
        {
            get { return bulletFont; }
            set
            {
                if (bulletFont != value)
                {
                    bulletFont = value;
                    if (Parent != null)
                        Parent.UpdateBounds(false);
                }
            }
        }

        /// <summary>
        /// Returns a new array, so changing it does not alter the item's list.
        /// </summary>
        public string[] GetItems()
        {
            return items.ToArray();
        }

        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Null or empty strings are ignored, so Count only grows for non-empty items.
        /// </summary>
        public void Add(string item)
        {
            if (string.IsNullOrEmpty(item))
                return;

            items.Add(item);
            if (Parent != null)
                Parent.UpdateBounds(false);
        }

        /// <summary>
        /// An index outside 0..Count-1 throws ArgumentOutOfRangeException from List&lt;T&gt;.
        /// </summary>
        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public void Clear()
        {
            items.Clear();
        }

        /// <summary>
        /// Drawn above the items. When null or empty it takes no height.
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                if (title != value)
                {
                    title = value;
                    if (Parent != null)
                        Parent.UpdateBounds(false);
                }
            }
        }

        /// <summary>
        /// Used for both the title and the item text. Null means the Parent's Font.
        /// </summary>
        public Font Font
        {
            get { return font; }
            set
            {
                if (font != value)
                {
                    font = value;
                    if (Parent != null)
                        Parent.UpdateBounds(false);
                }
            }
        }

        /// <summary>
        /// Color.Empty means Render substitutes the Parent's ForeColor and stores it here.
        /// </summary>
        public Color ForeColor
        {
            get { return foreColor; }
            set
            {
                if (foreColor != value)
                {
                    foreColor = value;
                    if (Parent != null)
                        Parent.Invalidate();
                }
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Width is the widest of the title and the rows, and height is the sum of their heights.
        /// Returns Size.Empty with no Parent or when hidden. When g is null, the TextRenderer
        /// overloads without a Graphics are used.
        /// </summary>
        public override Size MeasureItem(Graphics g, int width)
        {
            if (Parent == null || !Visible)
                return Size.Empty;
            
            if (font == null)
                font = Parent.Font;

            if (bulletFont == null)
                bulletFont = Parent.Font;

            int w = 0, h = 0;
            Size ms;

            // WordBreak wraps text within the given width. The proposed height of 1000 is the
            // limit given for each piece of text.
            const TextFormatFlags format = TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping;

            if (!string.IsNullOrEmpty(title))
            {
                if (g == null)
                    ms = TextRenderer.MeasureText(title, font, new Size(width, 1000), format);
                else
                    ms = TextRenderer.MeasureText(g, title, font, new Size(width, 1000), format);

                w = Math.Max(w, ms.Width);
                h += ms.Height;
            }

            for (int i = 0; i < items.Count; i++)
            {
                string item = items[i];
                // Example: margin (Left 2, Right 4), bullet "1." measured 12x15, item text 80x15
                // gives lw = 6+12+80 = 98 and lh = max(0+15, 15) = 15.
                int lw = bulletMargin.Horizontal, lh = bulletMargin.Vertical;

                switch (bulletType)
                {
                    case BulletTypeEnum.None:
                        break;

                    case BulletTypeEnum.Image:
                        if (bulletImage != null)
                        {
                            lw += bulletImage.Width;
                            lh += bulletImage.Height;
                        }
                        break;

                    case BulletTypeEnum.Number:
                        {
                            // The index starts at zero, so the first item gets "1.".
                            string b = Convert.ToString(i + 1) + ".";
                            if (g == null)
                                ms = TextRenderer.MeasureText(b, bulletFont, new Size(width, 1000), format);
                            else
                                ms = TextRenderer.MeasureText(g, b, bulletFont, new Size(width, 1000), format);

                            lw += ms.Width;
                            lh += ms.Height;
                        }
                        break;

                    case BulletTypeEnum.Letter:
                        {
                            const string letters = "abcdefghijklmnopqrstuvwxyz";
                            // The modulo wraps the letters, so the 27th item (i = 26) is labelled
                            // "a." again.
                            string b = letters[i % letters.Length] + ".";
                            if (g == null)
                                ms = TextRenderer.MeasureText(b, bulletFont, new Size(width, 1000), format);
                            else
                                ms = TextRenderer.MeasureText(g, b, bulletFont, new Size(width, 1000), format);

                            lw += ms.Width;
                            lh += ms.Height;
                        }
                        break;

                    case BulletTypeEnum.String:
                        if (!string.IsNullOrEmpty(bulletString))
                        {
                            if (g == null)
                                ms = TextRenderer.MeasureText(bulletString, bulletFont, new Size(width, 1000), format);
                            else
                                ms = TextRenderer.MeasureText(g, bulletString, bulletFont, new Size(width, 1000), format);

                            lw += ms.Width;
                            lh += ms.Height;
                        }
                        break;
                }

                if (g == null)
                    ms = TextRenderer.MeasureText(item, font, new Size(width, 1000), format);
                else
                    ms = TextRenderer.MeasureText(g, item, font, new Size(width, 1000), format);
                
                lw += ms.Width;
                // The bullet sits to the left of the text, so widths add. The row height is the
                // taller of the bullet column and the wrapped text.
                lh = Math.Max(lh, ms.Height);

                w = Math.Max(w, lw);
                h += lh;
            }

            // Stored in the inherited size field as well as returned.
            size = new Size(w, h);
            return size;
        }

        /// <summary>
        /// Draws the title and then each row downward from start. Draws nothing without a Parent,
        /// when hidden, or when g is null. At the end, size holds the given width and the total
        /// height drawn.
        /// </summary>
        public override void Render(Graphics g, Point start, int width)
        {
            if (Parent == null || !Visible || g == null)
                return;

            if (font == null)
                font = Parent.Font;

            // The getter is read here, but the Parent's color is written to the field, so later
            // calls see it as already set.
            if (ForeColor == Color.Empty)
                foreColor = Parent.ForeColor;

            if (bulletFont == null)
                bulletFont = Parent.Font;

            if (bulletColor == Color.Empty)
                bulletColor = Parent.ForeColor;

            const TextFormatFlags format = TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping;

            Size ms;
            int x = start.X, y = start.Y, h = 0;

            if (!string.IsNullOrEmpty(title))
            {
                ms = TextRenderer.MeasureText(g, title, font, new Size(width, 1000), format);
                // The title is drawn at a point with no bounding width, while its measured height
                // at the given width moves y down.
                TextRenderer.DrawText(g, title, font, new Point(x, y), foreColor, format);
                y += ms.Height;
                h += ms.Height;
            }

            // With no items, size covers only the title, or is zero high when there is no title.
            if (items.Count < 1)
            {
                size = new Size(width, h);
                return;
            }

            for (int i = 0; i < items.Count; i++)
            {
                string item = items[i];
                // Every row starts again at the left margin, and lh starts at the top margin so
                // the bullet is drawn below it.
                x = start.X + bulletMargin.Left;
                int lh = bulletMargin.Top;

                switch (bulletType)
                {
                    case BulletTypeEnum.None:
                        break;

                    case BulletTypeEnum.Image:
                        if (bulletImage != null)
                        {
                            // Drawn at the image's own pixel size, offset down by the top margin.
                            g.DrawImageUnscaled(bulletImage, x, y + lh);
                            x += bulletImage.Width;
                            lh += bulletImage.Height;
                        }
                        break;

                    case BulletTypeEnum.Number:
                        {
                            string b = Convert.ToString(i + 1) + ".";
                            ms = TextRenderer.MeasureText(g, b, bulletFont, new Size(width, 1000), format);
                            TextRenderer.DrawText(g, b, bulletFont, new Point(x, y + lh), bulletColor, format);
                            x += ms.Width;
                            lh += ms.Height;
                        }
                        break;

                    case BulletTypeEnum.Letter:
                        {
                            const string letters = "abcdefghijklmnopqrstuvwxyz";
                            string b = letters[i % letters.Length] + ".";
                            ms = TextRenderer.MeasureText(g, b, bulletFont, new Size(width, 1000), format);
                            TextRenderer.DrawText(g, b, bulletFont, new Point(x, y + lh), bulletColor, format);
                            x += ms.Width;
                            lh += ms.Height;
                        }
                        break;

                    case BulletTypeEnum.String:
                        if (!string.IsNullOrEmpty(bulletString))
                        {
                            ms = TextRenderer.MeasureText(g, bulletString, bulletFont, new Size(width, 1000), format);
                            TextRenderer.DrawText(g, bulletString, bulletFont, new Point(x, y + lh), bulletColor, format);
                            x += ms.Width;
                            lh += ms.Height;
                        }
                        break;
                }

                // The right margin separates the bullet from the text, and the bottom margin
                // completes the bullet column height that is compared with the text height.
                x += bulletMargin.Right;
                lh += bulletMargin.Bottom;
                ms = TextRenderer.MeasureText(g, item, font, new Size(width, 1000), format);
                // Text is drawn in a rectangle that starts after the bullet so it wraps. The next
                // row starts below the taller of the bullet column and the text.
                TextRenderer.DrawText(g, item, font, new Rectangle(x, y, width, 1000), foreColor, format);
                y += Math.Max(lh, ms.Height);
                h += Math.Max(lh, ms.Height);
            }

            // The width is the width passed in, not the widest row that MeasureItem would report.
            size = new Size(width, h);
        }

        #endregion Public Methods

        #region Private Fields

        /// <summary>
        /// These defaults mean the bullet color, bullet font, item font and fore color all come
        /// from the Parent until set.
        /// </summary>
        private BulletTypeEnum bulletType = BulletTypeEnum.None;
        private Color bulletColor = Color.Empty;
        private string bulletString = string.Empty;
        private Image bulletImage = null;
        private Padding bulletMargin = Padding.Empty;
        private Font bulletFont = null;
        /// <summary>
        /// Readonly reference. Its contents change only through Add, RemoveAt and Clear.
        /// </summary>
        private readonly List<string> items = new List<string>();

        private string title = string.Empty;
        private Font font = null;
        private Color foreColor = Color.Empty;

        #endregion Private Fields
    }
}
