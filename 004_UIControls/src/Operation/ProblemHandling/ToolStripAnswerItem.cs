/*
 * Draws a clickable answer choice for a reported problem inside a ToolStrip. It has a left column
 * imageWidthLimit pixels wide holding a gradient and the image, a bold caption and wrapped text
 * beside it, and, when the info asks for it, an apply-for-similar strip on the right. SetInfo
 * stores the ReActionButtonInfo and copies its caption, text and image through Translate.
 * RecalculatePositions then fits the height to the wrapped text and lays out textRect and
 * applyForSimilarRect, which OnPaint and the hover test read. Mouse events track whether the
 * pointer is over that strip, and a click raises Answered with the info's answer and whether the
 * strip was hit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Engine.Tasks.Problems;
using Resources;

namespace UIControls.Operation.ProblemHandling {
    public class ToolStripAnswerItem : ToolStripItem, IAnswerSourceControl, ITranslatable {

        /// <summary>
        /// Source of the answer, texts, image and apply-for-similar flag; while it is null the item
        /// answers AnswerActions.None and shows no strip.
        /// </summary>
        private ReActionButtonInfo info = null;

        public AnswerAction Answer {
            get { return info == null ? AnswerActions.None : info.AnswerAction; }
        }

        #region Event Handlers

        #region Answered

        /// <summary>
        /// Raised on each click, with the second argument true when the click landed on the
        /// apply-for-similar strip.
        /// </summary>
        public event EventHandler<AnswerEventArgs> Answered;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private void RaiseAnswered(AnswerAction answer, bool applyForSimilar = false) {
            if (Answered != null) Answered(this, new AnswerEventArgs(answer, applyForSimilar));
        }

        #endregion

        private string caption = null;
        public string Caption {
            get { return caption; }
            set {
                if (caption != value) {
                    caption = value;
                    Invalidate();
                }
            }
        }

        private Font captionFont = null;
        public Font CaptionFont {
            get {
                // Built once, at the first read, from the item's current Font: the same family,
                // its size plus one, bold.
                if (captionFont == null) captionFont = new Font(Font.FontFamily, Font.Size + 1, FontStyle.Bold);
                return captionFont;
            }
        }

        /// <summary>
        /// Caption and text margins together frame the text block with 3 pixels, leaving no gap
        /// where the caption meets the text.
        /// </summary>
        private Padding captionMargin = new Padding(3, 3, 3, 0);
        public Padding CaptionMargin {
            get { return captionMargin; }
            set {
                captionMargin = value;
                Invalidate();
            }
        }

        private Padding textMargin = new Padding(3, 0, 3, 3);
        public Padding TextMargin {
            get { return textMargin; }
            set {
                textMargin = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Width of the left column that holds the gradient and the image; caption and text start
        /// at this x.
        /// </summary>
        private int imageWidthLimit = 30;
        [DefaultValue(30)]
        public int ImageWidthLimit {
            get { return imageWidthLimit; }
            set {
                if (imageWidthLimit != value) {
                    imageWidthLimit = value;
                    if (ImageWidthLimitChanged != null) ImageWidthLimitChanged(this, EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        public event EventHandler ImageWidthLimitChanged;

        /// <summary>
        /// Only Left and Top are used: the image is drawn at its own size at that offset.
        /// </summary>
        private Padding imageMargin = new Padding(5);
        public Padding ImageMargin {
            get { return imageMargin; }
            set {
                imageMargin = value;
                Invalidate();
            }
        }

        public bool DisplayApplyForSimilar {
            get { return info != null && info.DisplayApplyForSimilar; }
        }

        private Color applyForSimilarColor = Color.LimeGreen;
        public Color ApplyForSimilarColor {
            get { return applyForSimilarColor; }
            set {
                if (applyForSimilarColor != value) {
                    applyForSimilarColor = value;
                    Invalidate();
                }
            }
        }

        private int applyForSimilarWidth = 45;
        public int ApplyForSimilarWidth {
            get { return applyForSimilarWidth; }
            set {
                if (applyForSimilarWidth != value) {
                    applyForSimilarWidth = value;
                    Invalidate();
                }
            }
        }

        private int minimumHeight = 45;
        public int MinimumHeight {
            get { return minimumHeight; }
            set {
                if (minimumHeight != value) {
                    minimumHeight = value;
                    // Raising the minimum grows the item at once, and RecalculatePositions never
                    // sets a height below it.
                    if (Height < minimumHeight) Height = minimumHeight;
                    Invalidate();
                }
            }
        }

        #endregion

        #region Constructors

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ToolStripAnswerItem() {
            // AutoSize is off because RecalculatePositions sets the height from the measured text;
            // the width stays as given, 300 by default.
            AutoSize = false;
            Margin = new Padding(0);
            DisplayStyle = ToolStripItemDisplayStyle.Text;
            Size = new Size(300, minimumHeight);
        }

        public ToolStripAnswerItem(ReActionButtonInfo info, ProblemDescription problem) : this() {
            SetInfo(info, problem);
        }

        #endregion

        #region Event Handling Methods

        #region Paint

        /// <summary>
        /// Paints in layers so each later one covers the earlier: column gradient, selection tint,
        /// apply-for-similar strip and icon, selection border, then image, caption and text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            Graphics g = e.Graphics;
            int width = Width;
            int height = Height;

            Color clr2 = Helper.GetDarkerColor(BackColor, 32);
            using (Brush bg = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0,0), new Point(imageWidthLimit, 0), BackColor, clr2)) {
                g.FillRectangle(bg, 0, 0, imageWidthLimit, height);
            }

            if (Selected) {
                using (SolidBrush br = new SolidBrush(Color.FromArgb(128, 196, 225, 255))) {
                    g.FillRectangle(br, new Rectangle(0, 0, width - 1, height -1));
                }
            }

            if (DisplayApplyForSimilar) {
                DrawApplyForSimilarBG(g, Selected);
                Rectangle r = applyForSimilarRect;
                Image img = Resources.Images.ApplyForSimilar_32;
                // Centres the icon in the strip: with the default width 45 and an image 32 wide it
                // lands at r.X + 22 - 16 = r.X + 6, and vertically at half the height minus half
                // the image height.
                Point p = new Point(r.X + applyForSimilarWidth / 2 - img.Width / 2, Height / 2 - img.Height / 2);
                g.DrawImage(img, p);
            }

            if (Selected) {
                using (Pen border = new Pen(Color.FromArgb(51, 153, 255))) {
                    g.DrawRectangle(border, new Rectangle(0, 0, width - 1, height -1));
                }
            }

            int x = 0;
            int y = 0;
            if (Image != null) {
                x = imageMargin.Left;
                y = imageMargin.Top;
                if (Enabled) g.DrawImage(Image, x, y);
                else ControlPaint.DrawImageDisabled(g, Image, x, y, Color.Transparent);
            }

            // With imageWidthLimit 30, caption margins of 3 and a caption 17 high, the caption is
            // drawn at (33, 3) and the text at (33, 20).
            x = imageWidthLimit;
            y = 0;
            TextFormatFlags flags = TextFormatFlags.WordBreak;
            if (!string.IsNullOrEmpty(caption)) {
                x += captionMargin.Left;
                y += captionMargin.Top;
                // Wraps within the size of textRect from the last RecalculatePositions; the
                // measured height moves y down for the text.
                SizeF sz1 = TextRenderer.MeasureText(g, caption, CaptionFont, new Size(textRect.Width, textRect.Height), flags);
                if (Enabled) TextRenderer.DrawText(g, caption, CaptionFont, new Rectangle(x, y, textRect.Width, textRect.Height), ForeColor, flags);
                else ControlPaint.DrawStringDisabled(g, caption, CaptionFont, Color.Transparent, new Rectangle(x, y, textRect.Width, textRect.Height), flags);
                y += (int) sz1.Height + captionMargin.Bottom;
                // Undoes the caption indent so the text gets its own left margin.
                x -= captionMargin.Left;
            }

            if (!string.IsNullOrEmpty(Text)) {
                x += textMargin.Left;
                y += textMargin.Top;
                if (Enabled) TextRenderer.DrawText(g, Text, Font, new Rectangle(x, y, textRect.Width, textRect.Height), ForeColor, flags);
                else ControlPaint.DrawStringDisabled(g, Text, Font, Color.Transparent, new Rectangle(x, y, textRect.Width, textRect.Height), flags);
            }

        }

        /// <summary>
        /// The blend factor passed to Helper.GetCloserColor is 0.5 when selected and 0.25
        /// otherwise; a disabled item always uses the 0.25 blend lightened by 20, and an enabled
        /// one under the pointer lightens its colour by 20. The border uses the fill darkened by
        /// 20.
        /// </summary>
        private void DrawApplyForSimilarBG(Graphics g, bool isSelected) {
            if  (g == null || !DisplayApplyForSimilar) return;
            Rectangle r = applyForSimilarRect;
            Color clr = Helper.GetCloserColor(BackColor, applyForSimilarColor, isSelected ? 0.5 : 0.25);
            if (!Enabled) clr = Helper.GetLighterColor(Helper.GetCloserColor(BackColor, applyForSimilarColor, 0.25), 20);
            else if (isMouseOverA4S) clr = Helper.GetLighterColor(clr, 20);
            using (SolidBrush b = new SolidBrush(clr)) {
                g.FillRectangle(b, r);
            }
            Color clr2 = Helper.GetDarkerColor(clr, 20);
            using (Pen p = new Pen(clr2)) {
                g.DrawRectangle(p, r);
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Stops RecalculatePositions from running again while it runs, as its Height assignment
        /// can bring layout back into OnLayout.
        /// </summary>
        private bool FLAG_AllowRecalculate = true;

        /// <summary>
        /// Each layout recomputes the text box, the strip and the height before the base layout
        /// runs.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e) {
            RecalculatePositions();
            base.OnLayout(e);
        }

        #endregion

        #region MouseEnter

        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            isMouseOverA4S = IsMouseOverA4S();
            Invalidate();
        }

        #endregion

        #region MouseLeave

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            isMouseOverA4S = false;
            Invalidate();
        }

        #endregion

        #region MouseMove

        protected override void OnMouseMove(MouseEventArgs mea) {
            base.OnMouseMove(mea);
            // Repaints only when the pointer crosses the strip's edge, not on every move.
            bool was = isMouseOverA4S;
            isMouseOverA4S = IsMouseOverA4S();
            if (was != isMouseOverA4S) Invalidate();
        }

        #endregion

        #region Click

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            // Tests the pointer position again at click time instead of using the cached hover
            // flag.
            RaiseAnswered(Answer, IsMouseOverA4S());
        }

        #endregion

        #endregion

        #region Refresher Methods

        /// <summary>
        /// The text width is what is left after the strip, the image column and the padding. The
        /// height fits caption and text wrapped to that width minus the caption margins, measured
        /// against at most 1000 pixels of height. Example with Width 300, the strip shown,
        /// imageWidthLimit 30 and no padding: width 225 and wrap width 219; a caption 17 high and
        /// text 30 high give max(45, 17+3+30+3) = 53. The strip then starts at x 255 and is 44 wide
        /// and 52 high.
        /// </summary>
        private void RecalculatePositions() {
            if (!FLAG_AllowRecalculate) return;
            FLAG_AllowRecalculate = false;
            int a4sWidth = DisplayApplyForSimilar ? applyForSimilarWidth : 0;
            int width = this.Width - a4sWidth - imageWidthLimit - Padding.Horizontal;
            Size maxSize = new Size(width - captionMargin.Horizontal, 1000);
            SizeF sz1 = TextRenderer.MeasureText(caption, CaptionFont, maxSize, TextFormatFlags.WordBreak);
            SizeF sz2 = TextRenderer.MeasureText(Text, Font, maxSize, TextFormatFlags.WordBreak);
            int newHeight = Math.Max(minimumHeight, (int) sz1.Height + captionMargin.Vertical + (int) sz2.Height + textMargin.Vertical);

            textRect = new Rectangle(imageWidthLimit, 0, width, newHeight);
            applyForSimilarRect = new Rectangle(Width - a4sWidth - Padding.Right, 0, a4sWidth - 1, newHeight - 1);

            Height = newHeight;

            FLAG_AllowRecalculate = true;
        }

        private Rectangle textRect;
        private Rectangle applyForSimilarRect;
        private bool isMouseOverA4S;

        /// <summary>
        /// Maps the screen mouse position into the parent ToolStrip's coordinates and shifts
        /// applyForSimilarRect by the item's Bounds, so both are in the same space; this relies on
        /// the item having a Parent whenever the strip is shown.
        /// </summary>
        private bool IsMouseOverA4S() {
            if (!DisplayApplyForSimilar) return false;
            Point pt = Parent.PointToClient(Control.MousePosition);
            Rectangle r = new Rectangle(Bounds.X + applyForSimilarRect.X, Bounds.Y + applyForSimilarRect.Y, applyForSimilarRect.Width - 1, applyForSimilarRect.Height - 1);
            return r.Contains(pt);
        }

        /// <summary>
        /// Skipped at design time and before SetInfo; otherwise it copies the info's caption, text
        /// and image, so calling it again picks up whatever the info returns now.
        /// </summary>
        public void Translate() {
            if (ResourceHQ.DesignMode) return;
            if (info == null) return;
            Caption = info.Caption;
            Text = info.Text;
            Image = info.Image;
        }

        #endregion

        #region IAnswerSourceControl Members

        /// <summary>
        /// Translate runs first so RecalculatePositions measures the new texts and, reading
        /// DisplayApplyForSimilar from the new info, reserves or drops the strip's width.
        /// </summary>
        public void SetInfo(ReActionButtonInfo info, ProblemDescription problem) {
            this.info = info;
            Translate();
            RecalculatePositions();
        }

        public void Reset() { }

        #endregion
    }
}
