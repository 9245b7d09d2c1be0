/*
 * Draws a titled, collapsible panel and switches its size between two remembered sizes, one for
 * the closed state and one for the open state. The top 20 pixels act as a title band. Mouse moves
 * there set a hover flag that recolours the title, and a left-button release there flips IsClosed
 * unless IsAuto is set. IsClosed routes through SetClosed, which applies the stored size, repaints
 * and raises ClosedChanged. OnSizeChanged writes every resize back into the size of the current
 * state, so resizes by the user or by layout are kept for the next toggle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UIControls.Controls
{
    /// <summary>
    /// Represents a groupbox control with the functionality of minimize/maximize.
    /// </summary>
    public class CollapsibleGroupbox : Panel
    {
        #region ClosedChanged event

        /// <summary>
        /// Occurs when certain property of the control has been changed.
        /// </summary>
        public event EventHandler ClosedChanged;

        #endregion

        /// <summary>
        /// True while the pointer is inside the 20-pixel title band. It is set only by OnMouseMove,
        /// cleared by OnMouseMove or OnMouseLeave, and read by OnPaint to pick the hover colour and
        /// images.
        /// </summary>
        bool isMouseOnTitle = false;
        /// <summary>
        /// Starts true, so a new control is closed and any size assigned during construction is
        /// recorded by OnSizeChanged as the small size.
        /// </summary>
        bool isClosed = true;
        /// <summary>
        /// Gets or sets whether the control is in closed or open state.
        /// </summary>
        public bool IsClosed
        {
            get { return isClosed; }
            set 
            {
                // Passing the negation of the current state is the same as passing value, because
                // this branch only runs when the two differ. SetClosed does the resize, the
                // repaint and the event.
                if (isClosed != value) SetClosed(!isClosed);
            }
        }

        bool isAuto = false;
        /// <summary>
        /// When enabled the closing mechanism of the control is disabled.
        /// </summary>
        public bool IsAuto
        {
            get { return isAuto; }
            set 
            {
                if (isAuto == value) return;
                isAuto = value;
                // Repaints because OnPaint suppresses the hover look while IsAuto is on.
                this.Invalidate();
            }
        }

        /// <summary>
        /// This is only a default; OnSizeChanged overwrites it whenever the control is resized
        /// while closed.
        /// </summary>
        Size smallSize = new Size(200, 20);
        /// <summary>
        /// The size of the control when it is in closed state.
        /// </summary>
        public Size SmallSize
        {
            get { return smallSize; }
            set 
            {
                if (smallSize != value)
                {
                    smallSize = value;
                    // if we change the small size when the control is in closed state we should reflect the changes on the control
                    if (isClosed) this.Size = smallSize;
                }
            }
        }

        /// <summary>
        /// This is only a default; OnSizeChanged replaces it on any resize while open, and its
        /// width follows the closed width when the control is anchored both left and right.
        /// </summary>
        Size bigSize = new Size(200, 200);
        /// <summary>
        /// The size of the control when it is in open state.
        /// </summary>
        public Size BigSize
        {
            get { return bigSize; }
            set 
            {
                if (bigSize != value)
                {
                    bigSize = value;
                    // if we change the big size when the control is in open state we should reflect the changes on the control
                    if (!isClosed) this.Size = bigSize;
                }
            }
        }

        /// <summary>
        /// Gets or sets the title of the control.
        /// </summary>
        [Bindable(true), Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set 
            {
                if (base.Text != value)
                {
                    base.Text = value;
                    // The title is drawn in OnPaint, so new text needs a repaint; passing false
                    // repaints this control without invalidating its children.
                    this.Invalidate(false);
                }
            }
        }

        IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CollapsibleGroupbox"/> class.
        /// </summary>
        public CollapsibleGroupbox()
        {
            // Runs before the style flags below, so the size it assigns while the control is still
            // closed already passes through OnSizeChanged into smallSize.
            InitializeComponent();
            // UserPaint together with AllPaintingInWmPaint leaves all drawing of the title band to
            // OnPaint, and double buffering keeps the frequent hover repaints from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ContainerControl, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
        }

        #region Paint

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // Hover styling applies only when a click can actually toggle the control, so IsAuto
            // turns it off even while the pointer is on the title.
            bool isHovered = isMouseOnTitle && !isAuto;
            Color forecolor = isHovered ? Color.SteelBlue : this.ForeColor;

            Image leftImage;
            Image rightImage;

            // When closed, the left image points right and the right image points left; when open,
            // both sides point down.
            if(isHovered) {
                leftImage = isClosed ? Resources.Images.ArrowRightOnMouse : Resources.Images.ArrowDownOnMouse;
                rightImage = isClosed ? Resources.Images.ArrowLeftOnMouse : Resources.Images.ArrowDownOnMouse;
            }
            else {
                leftImage = isClosed ? Resources.Images.ArrowRight : Resources.Images.ArrowDown;
                rightImage = isClosed ? Resources.Images.ArrowLeft : Resources.Images.ArrowDown;
            }

            g.DrawImageUnscaled(leftImage, 0, 5);
            Size textSize = TextRenderer.MeasureText(g, this.Text, this.Font);
            // The text box starts right after the left image and is 20 pixels tall to match the
            // title band; VerticalCenter centres the text inside it.
            TextRenderer.DrawText(g, this.Text, this.Font, new Rectangle(leftImage.Width, 0, textSize.Width, 20), forecolor, TextFormatFlags.VerticalCenter);

            using (Pen pen = new Pen(forecolor, 2.0f)) {
                // A 2-pixel rule at y=10 runs from the end of the text to just short of the right
                // image. For example, a 200-wide control with a 16-wide right image ends the line
                // at 200-16-4 = 180.
                g.DrawLine(pen, leftImage.Width + textSize.Width, 10, this.Width - rightImage.Width - 4, 10);
            }

            g.DrawImageUnscaled(rightImage, this.Width - rightImage.Width, 5);
        }

        #endregion

        #region Events

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Only crossings into and out of the title band change the cursor and repaint, so
            // moving within the band does no extra work. Entering requires IsAuto to be off, but
            // leaving is tracked either way so the flag cannot stay set.
            if (!isMouseOnTitle && !isAuto && e.Y < 20)
            {
                this.Cursor = Cursors.Hand;
                isMouseOnTitle = true;
                this.Invalidate();
            }
            else if (isMouseOnTitle && e.Y >= 20)
            {
                isMouseOnTitle = false;
                this.Cursor = Cursors.Default;
                this.Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // The pointer can leave the control without first moving below the band, so the hover
            // state is cleared here as well.
            if (isMouseOnTitle) 
            {
                isMouseOnTitle = false;
                this.Cursor = Cursors.Default;
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Toggles only on a left-button release inside the 20-pixel title band, and only when
            // IsAuto is off.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && e.Y < 20 && !isAuto)
            {
                IsClosed = !isClosed;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Every resize, including the one SetClosed makes, is stored as the size of the
            // current state, so a size set by the user or by layout survives a close and reopen.
            if (isClosed) smallSize = this.Size;
            else bigSize = this.Size;
            // With both left and right anchors the parent dictates the width, so the other state's
            // width is kept in step. For example, if the control is stretched to 400 wide while
            // closed, reopening uses BigSize with width 400.
            if ((this.Anchor & AnchorStyles.Left) == AnchorStyles.Left && (this.Anchor & AnchorStyles.Right) == AnchorStyles.Right) {
                if (isClosed) bigSize.Width = this.Size.Width;
                else smallSize.Width = this.Size.Width;
            }
        }

        #endregion

        void SetClosed(bool closed)
        {
            // Repeated calls with the same state return here, so ClosedChanged is raised only on a
            // real change.
            if (isClosed == closed) return;
            isClosed = closed;
            if (isClosed)
            {
                // Setting Size triggers OnSizeChanged, which writes the same size back into the
                // field just used.
                this.Size = smallSize;
            }
            else
            {
                this.Size = bigSize;
            }
            this.Invalidate();
            // Raised after the resize and repaint, so handlers see the control already at its new
            // size.
            if (ClosedChanged != null) ClosedChanged(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        void InitializeComponent()
        {
            this.SuspendLayout();

            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "ClosableGroupbox";
            this.Size = new System.Drawing.Size(252, 23);

            this.ResumeLayout(false);
        }

        #endregion
    }
}
