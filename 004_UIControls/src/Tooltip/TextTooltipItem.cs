/*
 * Provides a tooltip entry that shows text, an optional image, or both, and that its parent
 * tooltip measures and paints. Setters for values that change the entry's size call the parent's
 * UpdateBounds(false), while the color and alignment setters only call the parent's Invalidate().
 * MeasureItem works out the block the parent should reserve for a given width. Render repeats the
 * same size arithmetic to place the image and the text inside that width from a start point. Both
 * read the font and the text color from ToolTipAppearance.Get() and use a bold copy of the font
 * for headers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UIControls.Tooltip {
    public class TextTooltipItem : TooltipItemBase {

        private string text;
        /// <summary>
        /// Space around the text. It is added to the measured size and taken off again before the
        /// text is drawn.
        /// </summary>
        private Padding textMargin = Padding.Empty;
        /// <summary>
        /// A header is measured and drawn in a bold copy of the shared normal font, so its size
        /// differs from a plain entry with the same text.
        /// </summary>
        private bool isHeader = false;

        /// <summary>
        /// An image that is null removes the image block entirely, so its margin, padding and
        /// border add nothing to the size.
        /// </summary>
        private Image image = null;
        private Padding imagePadding = Padding.Empty;
        private Padding imageMargin = Padding.Empty;
        /// <summary>
        /// Only FixedSingle and Fixed3D add to the size: 1 or 2 pixels of border on each side.
        /// </summary>
        private BorderStyle imageBorderStyle = BorderStyle.None;
        /// <summary>
        /// When this is Color.Empty, Render replaces it with the parent's ForeColor and keeps that
        /// value.
        /// </summary>
        private Color imageBorderColor = Color.Empty;
        /// <summary>
        /// Empty or Transparent means Render fills nothing behind the image.
        /// </summary>
        private Color imageBackgroundColor = Color.Empty;

        /// <summary>
        /// Used only by Render, so changing it needs a repaint and no new bounds.
        /// </summary>
        private HorizontalAlignment horizontalAlign = HorizontalAlignment.Left;
        private TextImageRelation textimageRelation = TextImageRelation.ImageBeforeText;

        public string Text {
            get {
                return this.text;
            }
            set {
                // Equal values return early, so the parent is not re-laid out needlessly. With no
                // parent the value is only stored and takes effect at the next measure.
                if (this.text != value) {
                    this.text = value;
                    if (this.Parent != null)
                        this.Parent.UpdateBounds(false);
                }
            }
        }

        public Padding TextMargin {
            get {
                return this.textMargin;
            }
            set {
                if (this.textMargin != value) {
                    this.textMargin = value;
                    if (this.Parent != null)
                        this.Parent.UpdateBounds(false);
                }
            }
        }

        public bool IsHeader {
            get {
                return this.isHeader;
            }
            set {
                if (this.isHeader != value) {
                    this.isHeader = value;
                    if (this.Parent != null)
                        this.Parent.UpdateBounds(false);
                }
            }
        }

        public Image Image {
            get {
                return this.image;
            }
            set {
                // Images are compared by reference, so assigning the same Image object again does
                // nothing.
                if (this.image != value) {
                    this.image = value;
                    if (this.Parent != null)
                        this.Parent.UpdateBounds(false);
                }
            }
        }

        public Padding ImagePadding {
            get {
                return this.imagePadding;
            }
            set {
                if (this.imagePadding != value) {
                    this.imagePadding = value;
                    if (this.Parent != null)
                        this.Parent.UpdateBounds(false);
                }
            }
        }

        public Padding ImageMargin {
            get {
                return this.imageMargin;
            }
            set {
                if (this.imageMargin != value) {
                    this.imageMargin = value;
                    if (this.Parent != null)
                        this.Parent.UpdateBounds(false);
                }
            }
        }

        public BorderStyle ImageBorderStyle {
            get {
                return this.imageBorderStyle;
            }
            set {
                if (this.imageBorderStyle != value) {
                    this.imageBorderStyle = value;
                    if (this.Parent != null)
                        this.Parent.UpdateBounds(false);
                }
            }
        }

        public Color ImageBorderColor {
            get {
                return this.imageBorderColor;
            }
            set {
                if (this.imageBorderColor != value) {
                    this.imageBorderColor = value;
                    // The border color does not change the item's size, so a repaint is enough
                    // here.
                    if (this.Parent != null)
                        this.Parent.Invalidate();
                }
            }
        }

        public Color ImageBackgroundColor {
            get {
                return this.imageBackgroundColor;
            }
            set {
                if (this.imageBackgroundColor != value) {
                    this.imageBackgroundColor = value;
                    if (this.Parent != null)
                        this.Parent.Invalidate();
                }
            }
        }

        /// <summary>
        /// MeasureItem ignores alignment, which is why this setter only invalidates.
        /// </summary>
        public HorizontalAlignment HorizontalAlign {
            get {
                return horizontalAlign;
            }
            set {
                if (this.horizontalAlign != value) {
                    this.horizontalAlign = value;
                    if (this.Parent != null)
                        this.Parent.Invalidate();
                }
            }
        }

        public TextImageRelation TextImageRelation {
            get {
                return this.textimageRelation;
            }
            set {
                if (this.textimageRelation != value) {
                    this.textimageRelation = value;
                    if (this.Parent != null)
                        this.Parent.UpdateBounds(false);
                }
            }
        }

        public TextTooltipItem() {
        }

        /// <summary>
        /// Writes the field directly, so no parent notification is attempted.
        /// </summary>
        public TextTooltipItem(string text) : this() {
            this.text = text;
        }

        /// <summary>
        /// Returns Size.Empty for an entry that is detached or hidden, so the parent can give it no
        /// space.
        /// </summary>
        public override Size MeasureItem(Graphics g, int width) {
            if (this.Parent == null || !this.Visible)
                return Size.Empty;

            Size size = Size.Empty;

            int nTextWidth = 0;
            int nTextHeight = 0;

            int nImageWidth = 0;
            int nImageHeight = 0;

            if (this.image != null) {
                // The image block is margin plus padding plus image plus border. For example, a
                // 16-pixel image with a horizontal margin of 4, a padding of 2 and a FixedSingle
                // border gives 16+4+2+2 = 24.
                nImageWidth = this.imageMargin.Horizontal + this.imagePadding.Horizontal + this.image.Width;
                nImageHeight = this.imageMargin.Vertical + this.imagePadding.Vertical + this.image.Height;

                switch (this.imageBorderStyle) {
                    case System.Windows.Forms.BorderStyle.FixedSingle:
                        nImageWidth += 2;
                        nImageHeight += 2;
                        break;
                    case System.Windows.Forms.BorderStyle.Fixed3D:
                        nImageWidth += 4;
                        nImageHeight += 4;
                        break;
                }
            }

            if (!string.IsNullOrEmpty(this.text)) {
                ToolTipAppearance appearance = ToolTipAppearance.Get();
                // The bold Font is a new object owned by this call and disposed below. The shared
                // NormalFont is never disposed here.
                Font font = this.isHeader ? new Font(appearance.NormalFont, FontStyle.Bold) : appearance.NormalFont;
                nTextWidth += this.textMargin.Horizontal;
                nTextHeight += this.textMargin.Vertical;

                TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping;

                // The wrap width leaves out the text margin and the whole image block, even when
                // the image sits above or overlays the text. With width 200, an image block of 24
                // and a text margin of 4, the text wraps at 172. The height is capped at 1000.
                if (g == null)
                    size = TextRenderer.MeasureText(this.text,
                    font,
                    new Size(width - this.textMargin.Horizontal - nImageWidth, 1000),
                    flags);

                else
                    size = TextRenderer.MeasureText(g,
                    this.text,
                    font,
                    new Size(width - this.textMargin.Horizontal - nImageWidth, 1000),
                    flags);

                // From here on, nTextWidth and nTextHeight include the text margin, so they are
                // comparable with the image block sizes.
                nTextWidth += size.Width;
                nTextHeight += size.Height;

                if (this.isHeader)
                    font.Dispose();
            }

            // Side-by-side relations add widths and take the larger height, stacked ones do the
            // opposite, and Overlay takes the larger of each. For text 100x30 and image 24x24,
            // ImageBeforeText gives 124x30, ImageAboveText gives 100x54 and Overlay gives 100x30.
            switch (this.textimageRelation) {
                case TextImageRelation.Overlay:
                    size = new Size(Math.Max(nTextWidth, nImageWidth), Math.Max(nTextHeight, nImageHeight));
                    break;
                case TextImageRelation.ImageBeforeText:
                case TextImageRelation.TextBeforeImage:
                    size = new Size(nTextWidth + nImageWidth, Math.Max(nTextHeight, nImageHeight));
                    break;
                case TextImageRelation.ImageAboveText:
                case TextImageRelation.TextAboveImage:
                    size = new Size(Math.Max(nTextWidth, nImageWidth), nTextHeight + nImageHeight);
                    break;
            }

            return size;
        }

        /// <summary>
        /// Needs a Graphics; without one, or when detached or hidden, nothing is drawn. The width
        /// passed in should match the width given to MeasureItem so that the wrapping agrees.
        /// </summary>
        public override void Render(Graphics g, Point start, int width) {
            if (this.Parent == null || !this.Visible || g == null)
                return;

            TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping;

            // These flags align the text within its own rectangle, and the switch further down
            // places the rectangles themselves.
            switch (this.horizontalAlign) {
                case HorizontalAlignment.Left:
                    flags |= TextFormatFlags.Left;
                    break;
                case HorizontalAlignment.Right:
                    flags |= TextFormatFlags.Right;
                    break;
                case HorizontalAlignment.Center:
                    flags |= TextFormatFlags.HorizontalCenter;
                    break;
            }

            Size size;

            int nTextWidth = 0;
            int nTextHeight = 0;
            int nTextX = 0;
            int nTextY = start.Y;

            int nImageWidth = 0;
            int nImageHeight = 0;
            int nImageX = 0;
            int nImageY = start.Y;

            if (this.image != null) {
                // This writes into the field, so the parent's ForeColor at the first draw with an
                // image remains the border color afterwards.
                if (this.imageBorderColor == Color.Empty)
                    this.imageBorderColor = this.Parent.ForeColor;

                // This repeats MeasureItem's image block arithmetic, and the two must stay in step
                // or the drawing will not fit the reserved bounds.
                nImageWidth = this.image.Width + this.imageMargin.Horizontal + this.imagePadding.Horizontal;
                nImageHeight = this.image.Height + this.imageMargin.Vertical + this.imagePadding.Vertical;

                switch (this.imageBorderStyle) {
                    case System.Windows.Forms.BorderStyle.FixedSingle:
                        nImageWidth += 2;
                        nImageHeight += 2;
                        break;
                    case System.Windows.Forms.BorderStyle.Fixed3D:
                        nImageWidth += 4;
                        nImageHeight += 4;
                        break;
                }
            }

            ToolTipAppearance appearance = ToolTipAppearance.Get();
            Font font = this.isHeader ? new Font(appearance.NormalFont, FontStyle.Bold) : appearance.NormalFont;
            Color textColor = appearance.NormalTextColor;

            if (!string.IsNullOrEmpty(this.text)) {
                // This is measured the same way as in MeasureItem, with the same reduced wrap
                // width, so the text block matches what the parent reserved.
                size = TextRenderer.MeasureText(g,
                    this.text,
                    font,
                    new Size(width - this.textMargin.Horizontal - nImageWidth, 1000),
                    flags);

                nTextWidth = size.Width + this.textMargin.Horizontal;
                nTextHeight = size.Height + this.textMargin.Vertical;
            }

            // Positions here are for the outer blocks, margins included. Integer division
            // truncates, so odd widths can shift a centered block left by one pixel.
            switch (this.textimageRelation) {
                case TextImageRelation.Overlay:
                    // With Overlay, both blocks start at the same X and top. Right and Center
                    // align each block on its own, so text and image can end up at different X
                    // positions.
                    nTextX = nImageX = start.X;

                    switch (this.horizontalAlign) {
                        case HorizontalAlignment.Left:
                            break;
                        case HorizontalAlignment.Right:
                            nTextX += width - nTextWidth;
                            nImageX += width - nImageWidth;
                            break;
                        case HorizontalAlignment.Center:
                            nTextX += width / 2 - nTextWidth / 2;
                            nImageX += width / 2 - nImageWidth / 2;
                            break;
                    }

                    break;
                case TextImageRelation.ImageBeforeText:
                    switch (this.horizontalAlign) {
                        case HorizontalAlignment.Left:
                            nImageX = start.X;
                            nTextX = nImageX + nImageWidth;
                            break;
                        case HorizontalAlignment.Right:
                            // With Right, the text sits flush against the right edge and the image
                            // directly to its left.
                            nTextX = start.X + width - nTextWidth;
                            nImageX = nTextX - nImageWidth;
                            break;
                        case HorizontalAlignment.Center:
                            // The combined width is centered. With width 200, text 100 and image
                            // 24, the image starts at start.X+38 (100-62) and the text at
                            // start.X+62.
                            nImageX = start.X + width / 2 - (nTextWidth + nImageWidth) / 2;
                            nTextX = nImageX + nImageWidth;
                            break;
                    }

                    break;
                case TextImageRelation.TextBeforeImage:
                    switch (this.horizontalAlign) {
                        case HorizontalAlignment.Left:
                            nTextX = start.X;
                            nImageX = nTextX + nTextWidth;
                            break;
                        case HorizontalAlignment.Right:
                            nImageX = start.X + width - nImageWidth;
                            nTextX = nImageX - nTextWidth;
                            break;
                        case HorizontalAlignment.Center:
                            nTextX = start.X + width / 2 - (nTextWidth + nImageWidth) / 2;
                            nImageX = nTextX + nTextWidth;
                            break;
                    }

                    break;
                case TextImageRelation.ImageAboveText:
                    switch (this.horizontalAlign) {
                        case HorizontalAlignment.Left:
                            nImageX = nTextX = start.X;
                            // With ImageAboveText, the text starts below the full image block,
                            // margin included. Each block is aligned horizontally on its own.
                            nTextY += nImageHeight;
                            break;
                        case HorizontalAlignment.Right:
                            nImageX = start.X + width - nImageWidth;
                            nTextX = start.X + width - nTextWidth;
                            nTextY += nImageHeight;
                            break;
                        case HorizontalAlignment.Center:
                            nImageX = start.X + width / 2 - nImageWidth / 2;
                            nTextX = start.X + width / 2 - nTextWidth / 2;
                            nTextY += nImageHeight;
                            break;
                    }

                    break;
                case TextImageRelation.TextAboveImage:
                    switch (this.horizontalAlign) {
                        case HorizontalAlignment.Left:
                            nImageX = nTextX = start.X;
                            // With TextAboveImage, the image moves down by the text block height,
                            // text margin included.
                            nImageY += nTextHeight;
                            break;
                        case HorizontalAlignment.Right:
                            nImageX = start.X + width - nImageWidth;
                            nTextX = start.X + width - nTextWidth;
                            nImageY += nTextHeight;
                            break;
                        case HorizontalAlignment.Center:
                            nImageX = start.X + width / 2 - nImageWidth / 2;
                            nTextX = start.X + width / 2 - nTextWidth / 2;
                            nImageY += nTextHeight;
                            break;
                    }

                    break;
            }

            if (this.image != null) {
                // Taking off the margin leaves the rectangle that is filled and bordered. Padding
                // and border thickness are then taken off to find where the image itself goes.
                nImageX += this.imageMargin.Left;
                nImageY += this.imageMargin.Top;
                nImageWidth -= this.imageMargin.Horizontal;
                nImageHeight -= this.imageMargin.Vertical;

                // The fill is drawn before the border so that the border stays visible on top.
                if (this.imageBackgroundColor != Color.Empty && this.imageBackgroundColor != Color.Transparent) {
                    using (SolidBrush brush = new SolidBrush(this.imageBackgroundColor))
                        g.FillRectangle(brush, nImageX, nImageY, nImageWidth, nImageHeight);
                }

                if (this.imageBorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
                    ControlPaint.DrawBorder(g, new Rectangle(nImageX, nImageY, nImageWidth, nImageHeight),
                        this.imageBorderColor, ButtonBorderStyle.Solid);

                else if (this.imageBorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
                    ControlPaint.DrawBorder(g, new Rectangle(nImageX, nImageY, nImageWidth, nImageHeight),
                        this.imageBorderColor, ButtonBorderStyle.Inset);

                // For example, with a left margin of 2, a padding of 1 and FixedSingle, the image
                // is drawn 2+1+1 = 4 pixels right of the block start.
                nImageX += this.imagePadding.Left;
                nImageY += this.imagePadding.Top;
                nImageWidth -= this.imagePadding.Horizontal;
                nImageHeight -= this.imagePadding.Vertical;

                switch (this.imageBorderStyle) {
                    case System.Windows.Forms.BorderStyle.FixedSingle:
                        nImageX += 1;
                        nImageY += 1;
                        nImageWidth -= 2;
                        nImageHeight -= 2;
                        break;
                    case System.Windows.Forms.BorderStyle.Fixed3D:
                        nImageX += 2;
                        nImageY += 2;
                        nImageWidth -= 4;
                        nImageHeight -= 4;
                        break;
                }

                // DrawImageUnscaled draws the image at its own size from this point.
                g.DrawImageUnscaled(this.image, new Point(nImageX, nImageY));
            }

            if (!string.IsNullOrEmpty(this.text)) {
                // The text rectangle leaves out the margin, and its size equals the measured text
                // size, so the alignment flags act inside a box that fits the text exactly.
                nTextX += this.textMargin.Left;
                nTextY += this.textMargin.Top;
                nTextWidth -= this.textMargin.Horizontal;
                nTextHeight -= this.textMargin.Vertical;

                TextRenderer.DrawText(g, this.text,
                    font, new Rectangle(nTextX, nTextY, nTextWidth, nTextHeight), textColor, flags);
            }

            // This disposes the bold copy made above, and the shared normal font is left alone.
            if (this.isHeader)
                font.Dispose();
        }
    }
}
