/*
 * Converts between integer and float rectangles and points, finds a rectangle's center, and paints
 * gradient bars for the color picker. Draw3ColorBar splits the rectangle in half along the
 * orientation and fills each half with its own gradient, so the middle color meets at the seam. It
 * then draws one-pixel lines in solid colors at the edges and the seam. Every brush and pen is
 * disposed before the method returns.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using System.Windows.Forms;
 
namespace ColorPicker
{
    class Util
    {
        /// <summary> 
        /// Float to Int Rectangle
        /// </summary>
        public static Rectangle Rect(RectangleF rf)
        {
            // Each cast truncates toward zero, so (2.7, 3.9, 10.6, 5.2) becomes (2, 3, 10, 5);
            // fractional size is dropped, not rounded.
            return new Rectangle((int)rf.X, (int)rf.Y, (int)rf.Width, (int)rf.Height);
        }
 
        /// <summary> 
        /// Int to Float Rectangle
        /// </summary>
        public static RectangleF Rect(Rectangle r)
        {
            return new RectangleF(r.X, r.Y, r.Width, r.Height);
        }// Rect()
 
        public static Point Point(PointF pf)
        {
            return new Point((int)pf.X, (int)pf.Y);
        }
 
        public static PointF Center(RectangleF r)
        {
            // Example: a rectangle at (10, 20) sized 30 by 40 gives the center (25, 40).
            PointF cp = r.Location;
            cp.X += r.Width / 2;
            cp.Y += r.Height / 2;
            return cp;
        }
 
        // Gradient Bar
        public static void Draw2ColorBar(Graphics dc, RectangleF r
            , Orientation orientation, Color c1, Color c2)
        {
            RectangleF lgr = r;
            float angle = 0;
            // With an angle of 270 the gradient runs upward, so c1 is at the bottom and c2 at the
            // top; an angle of 0 runs left to right.
            if (orientation == Orientation.Vertical)
                angle = 270F;
            if (orientation == Orientation.Horizontal)
                angle = 0;
 
            // A gradient brush cannot be built over an empty rectangle, so zero or negative sizes
            // paint nothing.
            if (lgr.Height > 0 && lgr.Width > 0)
            {
 
                using (LinearGradientBrush brush = new LinearGradientBrush(
                    lgr, c1, c2, angle, false))
 
                    dc.FillRectangle(brush, lgr);
            }
        }// DrawTwoColorBar()
 
        // Gradient Bar
        public static void Draw3ColorBar(Graphics dc, RectangleF r
            , Orientation orientation, Color c1, Color c2, Color c3)
        {
            RectangleF lgr = r;
            RectangleF lgr2 = r;
            float angle = 0;
            if (orientation == Orientation.Vertical)
            {
                angle = 270;
                // Vertical: lgr becomes the top half and lgr2 the lower half, starting where lgr
                // ends; for a height of 11 each gets 5.5.
                lgr.Height = lgr.Height / 2;
                lgr2.Height = r.Height - lgr.Height;
                lgr2.Y += lgr.Height;
            }
            if (orientation == Orientation.Horizontal)
            {
                angle = 0;
                lgr.Width = lgr.Width / 2;
                lgr2.Width = r.Width - lgr.Width;
                // Horizontal: lgr2 keeps the left half and lgr moves to the right half, so the bar
                // reads c1, c2, c3 from left to right.
                lgr.X = lgr2.Right;
            }
 
            if (lgr.Height > 0 && lgr.Width > 0)
            {
 
                using (LinearGradientBrush brush = new LinearGradientBrush(
                    lgr2, c1, c2, angle, false))
                    using (LinearGradientBrush brush2 = new LinearGradientBrush(
                        lgr, c2, c3, angle, false))
                    {
 
                        // The upper or right half blends c2 to c3 and the other half blends c1 to
                        // c2, so both halves share c2 at the seam.
                        dc.FillRectangle(brush2, lgr);
                        dc.FillRectangle(brush, lgr2);
                    }
            }
            if (orientation == Orientation.Vertical)
            {
                using (Pen c2Pen = new Pen(c2, 1))
                    using (Pen c3Pen = new Pen(c3, 1))
                    {
                        // The solid lines pin c3 at the bar's top edge and c2 at the seam between
                        // the halves.
                        dc.DrawLine(c3Pen, lgr.Left, lgr.Top, lgr.Right - 1, lgr.Top);
                        dc.DrawLine(c2Pen, lgr2.Left, lgr2.Top, lgr2.Right - 1, lgr2.Top);
                    }
            }
            if (orientation == Orientation.Horizontal)
            {
                using (Pen c1Pen = new Pen(c1, 1))
                    using (Pen c2Pen = new Pen(c2, 1))
                        using (Pen c3Pen = new Pen(c3, 1))
                        {
                            dc.DrawLine(c1Pen, lgr2.Left, lgr2.Top, lgr2.Left, lgr2.Bottom - 1);
                            dc.DrawLine(c2Pen, lgr2.Right, lgr2.Top, lgr2.Right, lgr2.Bottom - 1);
                            dc.DrawLine(c3Pen, lgr.Right, lgr.Top, lgr.Right, lgr.Bottom - 1);
                        }
            }
        }// DrawThreeColorBar()
    }// class Util
}// namespace
