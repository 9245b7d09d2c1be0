/*
 * Paints one Image inside the padded client area, placed according to ImageLayout. The image can
 * sit at the top-left at native size, be centred at native size, be scaled to fit, or be scaled
 * only when it does not fit. Every property setter and padding change invalidates the control, and
 * OnPaint recomputes the destination rectangle each time, so no layout is cached. The control
 * never disposes the image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace UIControls
{
    public class PictureBoxExt : Panel
    {
        private Image image;
        private ImageLayoutExt imageLayout = ImageLayoutExt.Normal;
        private bool keepAspect = true;
        private IContainer components = null;

        public PictureBoxExt()
        {
            InitializeComponent();

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "PictureBoxExt";
            Size = new Size(80, 78);
            ResumeLayout(false);
        }
        #endregion

        #region Properties

        public Image Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
                Invalidate();
            }
        }

        public ImageLayoutExt ImageLayout
        {
            get
            {
                return imageLayout;
            }
            set
            {
                imageLayout = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool KeepAspect
        {
            get
            {
                return keepAspect;
            }
            set
            {
                keepAspect = value;
                Invalidate();
            }
        }

        #endregion Properties

        #region Event Handlers

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (image == null)
                return;

            Rectangle rect = Rectangle.Empty;

            // The space inside the padding. Every layout except Normal centres or scales against
            // it.
            int width = Width - Padding.Horizontal;
            int height = Height - Padding.Vertical;

            // Fast settings suit the native-size layouts. The scaled layout switches to high
            // quality below.
            e.Graphics.CompositingQuality = CompositingQuality.HighSpeed;
            e.Graphics.CompositingMode = CompositingMode.SourceOver;
            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;

            switch (imageLayout)
            {
                case ImageLayoutExt.Normal:
                default:
                    // Normal, and any other value, draws at native size from the padding's
                    // top-left corner. A larger image is cut off at the right and bottom.
                    rect = new Rectangle(Padding.Left, Padding.Top, image.Width, image.Height);
                    break;

                case ImageLayoutExt.Center:
                    // An image larger than the area gets a negative offset, so it is cropped
                    // evenly on both sides.
                    rect = new Rectangle((width - image.Width) / 2 + Padding.Left, (height - image.Height) / 2 + Padding.Top, image.Width, image.Height);
                    break;

                case ImageLayoutExt.CenterGrowAndShrink:
                    // With KeepAspect off, the image is stretched to fill the padded area
                    // regardless of its proportions.
                    if (keepAspect)
                    {
                        // resize preserving aspect ratio
                        double scaleX = (double)width / image.Width;
                        double scaleY = (double)height / image.Height;

                        int nh, nw;
                        // The smaller factor is used on both axes, so the whole image fits.
                        // Example: a 200 by 100 area and a 400 by 100 image give scaleX 0.5 and
                        // scaleY 1.0, so the image becomes 200 by 50, placed 25 pixels down.
                        // Smaller images are enlarged the same way.
                        if (scaleX > scaleY)
                        {
                            nh = (int)(image.Height * scaleY);
                            nw = (int)(image.Width * scaleY);
                        }
                        else
                        {
                            nw = (int)(image.Width * scaleX);
                            nh = (int)(image.Height * scaleX);
                        }

                        rect = new Rectangle((width - nw) / 2 + Padding.Left, (height - nh) / 2 + Padding.Top, nw, nh);
                    }
                    else
                        rect = new Rectangle(Padding.Left, Padding.Top, width, height);
                    e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                    e.Graphics.CompositingMode = CompositingMode.SourceOver;
                    e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    break;

                case ImageLayoutExt.CenterShrink:
                    // Only an image strictly smaller than the area in both directions stays at
                    // native size. Any other image goes through the scaling path, including its
                    // high-quality settings.
                    if (image.Width < width && image.Height < height)
                        goto case ImageLayoutExt.Center;
                    goto case ImageLayoutExt.CenterGrowAndShrink;
            }

            e.Graphics.DrawImage(image, rect);
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            // Padding moves the origin and changes the available area for every layout, so the
            // image is repainted.
            Invalidate();
        }

        #endregion Event Handlers
    }
}
