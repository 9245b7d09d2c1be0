/*
 * Works as an eyedropper colour picker. It shows an icon until the left button is pressed, then,
 * while the button is held and the mouse moves, it copies the screen area around the cursor into a
 * small bitmap, paints that bitmap magnified and takes its middle pixel as SelectedColor. Press
 * sets the capturing flag, each move calls GetSnapshot, and release clears the flag so the icon
 * returns. The snapshot bitmap is sized from the control size and Zoom, and it is rebuilt whenever
 * either changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Resources;

namespace ColorPicker
{
    class EyedropColorPicker : Control
    {
        public int Zoom
        {
            get { return (int)m_zoom; }
            // The snapshot's pixel size depends on how many zoomed pixels fit in the control, so
            // changing the zoom rebuilds it.
            set { m_zoom = value;  RecalcSnapshotSize(); }
        }

        public Color SelectedColor
        {
            get { return selectedColor; }
            protected set
            {
                // The event is raised only when the colour actually differs, so moving over pixels
                // of the same colour fires nothing.
                if (selectedColor != value)
                {
                    selectedColor = value;
                    if (SelectedColorChanged != null)
                        SelectedColorChanged(this, new BelbeFen.ColorEventArgs(selectedColor));
                }
            }
        }

        public event EventHandler<BelbeFen.ColorEventArgs> SelectedColorChanged;

        private bool iscapturing = false;
        private Bitmap m_snapshot;
        private Image m_icon;
        private float m_zoom = 4;
        private Color selectedColor;

        private RectangleF ImageRect
        {
            get { return Util.Rect(ClientRectangle); }
        }

        public EyedropColorPicker()
        {
            DoubleBuffered = true;
            m_icon = Resources.Images.EyeDropper_160;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RecalcSnapshotSize();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (m_snapshot != null && iscapturing)
            {
                // half is Zoom divided by two, rounded up: Zoom 4 gives 2 and Zoom 5 gives 3. The
                // magnified image is shifted left and up by half minus one.
                int half = Zoom / 2 + Zoom % 2;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.SetClip(new Rectangle(1, 1, Width - 1, Height - 1));
                g.DrawImage(m_snapshot, 1 - half, 1 - half, Zoom * m_snapshot.Width, Zoom * m_snapshot.Height);
                // Outlines a Zoom+1 square near the middle of the magnified image. For a
                // 28-pixel-wide snapshot at Zoom 4 it starts at x = (14 - 1) * 4 = 52.
                g.DrawRectangle(Pens.Black,
                    (m_snapshot.Width / 2 - 1) * Zoom,
                    (m_snapshot.Height / 2 - 1) * Zoom,
                    Zoom + 1, Zoom + 1);
                g.ResetClip();
            }
            else
            {
                g.DrawImage(m_icon, Width / 2 - m_icon.Width / 2, Height / 2 - m_icon.Height / 2);
            }
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Cursor = System.Windows.Forms.Cursors.Cross;
                iscapturing = true;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                GetSnapshot();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Cursor = System.Windows.Forms.Cursors.Arrow;
            iscapturing = false;
            Invalidate();
        }

        private void RecalcSnapshotSize()
        {
            if (m_snapshot != null) m_snapshot.Dispose();
            // Holds enough screen pixels to fill the control at the current zoom, plus three. A
            // 100 by 60 control at Zoom 4 gives a 28 by 18 bitmap.
            int width = Width / Zoom + 3;
            int height = Height / Zoom + 3;
            m_snapshot = new Bitmap(width, height);
        }

        private void GetSnapshot()
        {
            // Get bounds of screen area to copy
            Point pt = Control.MousePosition;
            // cx, cy is the bitmap's middle pixel. The screen-coordinate cursor is shifted back by
            // it, so after the copy the cursor's pixel lands there.
            int cx = m_snapshot.Width / 2;
            int cy = m_snapshot.Height / 2;
            pt.X -= cx;
            pt.Y -= cy;
            // Capture screen data
            using (Graphics g = Graphics.FromImage(m_snapshot))
            {
                g.CopyFromScreen(pt, new Point(0, 0), m_snapshot.Size);
                // Refresh paints synchronously, so the magnified view shows this capture before
                // the colour is read and the change event runs.
                Refresh();
                SelectedColor = m_snapshot.GetPixel(cx, cy);
            }
        }
    }
}
