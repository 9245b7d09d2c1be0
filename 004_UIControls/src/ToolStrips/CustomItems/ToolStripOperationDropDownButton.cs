/*
 * Draws a tool-strip drop-down button by hand, showing an image, a "[working/all]" counter and a
 * recoloured arrow image. While the pointer is over it or its drop-down is open, and it has
 * drop-down items, a blue border and a translucent fill are drawn. SetCounts stores new counts and
 * repaints. DropDownImage keeps the caller's image and makes its own copy recoloured in ForeColor.
 * That copy is the one drawn and the one disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace UIControls.ToolStrips.CustomItems
{
    public class ToolStripOperationDropDownButton : ToolStripDropDownButton
    {
        private int countWorking = 0;
        private int countAll = 0;
        /// <summary>
        /// The caller's image, kept so any recolour starts from it; this class does not dispose it.
        /// </summary>
        private Image dropDownImageOriginal = null;
        /// <summary>
        /// Recoloured copy created and disposed by this class.
        /// </summary>
        private Image dropDownImage = null;

        //indicates whether the mouse is over the ToolStripItem
        private bool isMouseOver = false;


        public ToolStripOperationDropDownButton()
        {
        }


        public int CountWorking { get { return countWorking; } }

        public int CountAll { get { return countAll; } }

        /// <summary>
        /// base.OnPaint is not called, so the background, border, text and arrow are all drawn
        /// here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            //清除之前的绘图
            g.Clear(BackColor);

            //开始绘制的位置
            int x = this.Padding.Left;
            int y = this.Padding.Top;

            //当鼠标在按钮上或下拉菜单打开时，绘制边框
            if (this.DropDownItems.Count > 0 && (isMouseOver || this.DropDown.Visible))
            {
                var rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);

                var pen = new Pen(Color.FromArgb(51, 153, 255));
                try
                {
                    g.DrawRectangle(pen, rect);
                }
                finally { if (pen != null) pen.Dispose(); }

                // Alpha 70 out of 255 gives a light tint of the border colour.
                var brush = new SolidBrush(Color.FromArgb(70 /* alpha channel */, 51, 153, 255));
                try
                {
                    g.FillRectangle(brush, rect);
                }
                finally { if (brush != null) brush.Dispose(); }
            }

            if (this.Image != null)
            {
                Image img = this.Image;
                g.DrawImage(img, x + 2, (this.Height - img.Height) / 2);

                // The text starts 3 pixels after the image.
                x += img.Width + 3;
            }

            // A single digit gets a padding space, keeping the width similar: 3 of 12 gives "[
            // 3/12]", 10 of 5 gives "[10/5 ]", and 3 of 5 gives "[ 3/5 ]".
            string txt = (countWorking > 9 ? "[" : "[ ") + countWorking + "/" + countAll + (countAll > 9 ? "]" : " ]");
            SizeF tmp = TextRenderer.MeasureText(txt, this.Font);
            
            // The text is centred vertically, then raised by one pixel.
            y = (int)((this.Height - tmp.Height) / 2) - 1;

            var foreBrush = new SolidBrush(this.ForeColor);
            try
            {
                g.DrawString(txt, this.Font, foreBrush, new Point(x, y));
            }
            finally { if (foreBrush != null) foreBrush.Dispose(); }


            if (dropDownImage != null)
            {
                // The arrow is placed against the right padding.
                x = this.Width - this.Padding.Right - dropDownImage.Width;
                y = (this.Height - dropDownImage.Width) / 2;

                g.DrawImage(dropDownImage, x, y);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            isMouseOver = true;
            // Repainting shows or clears the hover highlight at once.
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            isMouseOver = false;
            this.Invalidate();
        }

        private void KillDropDownImage()
        {
            // Only the recoloured copy is disposed, never the caller's original.
            if (dropDownImage != null)
            {
                dropDownImage.Dispose();
                dropDownImage = null;
            }
        }

        public void SetCounts(int countWorking, int countAll)
        {
            this.countAll = countAll;
            this.countWorking = countWorking;

            this.Invalidate();
        }

        public Image DropDownImage
        {
            get { return dropDownImage; }
            set
            {
                // Assigning the same original again does nothing.
                if (dropDownImageOriginal == value)
                    return;

                dropDownImageOriginal = value;

                KillDropDownImage();

                // The copy uses ForeColor as it is at assignment time.
                dropDownImage = UIControls.Helper.RecolorImage(dropDownImageOriginal, ForeColor);

                this.Invalidate();
            }
        }

        public void RecolorDropDownImage(Color newColor)
        {
            // No Invalidate is called here, so the new colour shows at the next repaint.
            KillDropDownImage();

            dropDownImage = UIControls.Helper.RecolorImage(dropDownImageOriginal, newColor);
        }
    }
}
