using System;
using System.Windows.Forms;
using System.Drawing;
using UIControls.Animation;
using UIControls.FloatingForm;


namespace UIControls
{
    /// <summary>
    /// This floating form is semitransparent, use it for your notifcations (eg Special files display by default is the TransparentFloatingForm).
    /// This is a usercontrol, you can edit it with the designer.
    /// </summary>
    public class TransparentFloatingForm : FloatingFormBase
    {
        #region private enums
        private enum MouseOffState
        {
            MouseOn,
            MouseOffButStayOpaque,
            MouseOff
        }

        /// <summary>
        /// The window fades between 0.3 and 0.9 opacity in steps of 0.05, which is 12 steps between
        /// the two ends.
        /// </summary>
        private const double maxOpacity = 0.9;
        private const double minOpacity = 0.3;
        private const double changeStep = 0.05;
        #endregion private enums

        #region public properties
        /// <summary>
        /// Indicates whether to draw a bottom bar or not (false by default)
        /// </summary>
        public bool DrawBottomBar
        {
            get { return drawBottomBar; }
            set { drawBottomBar = value; Invalidate(); }
        }

        /// <summary>
        /// Gets / sets the height of the bottom bar (if DrawBottomBar is true) (default: 40)
        /// </summary>
        public int BottomBarHeight
        {
            get { return bottomBarHeight; }
            set { bottomBarHeight = value; Invalidate(); }
        }

        /// <summary>
        /// Indicates whether to draw a title bar or not (at the top of the window)
        /// </summary>
        public bool DrawTitleBar
        {
            get
            {
                return drawTitleBar;
            }
            set
            {
                drawTitleBar = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets / sets the height of the title bar (if DrawTitleBar is true) (default: 25)
        /// </summary>
        public int TitleBarHeight
        {
            get { return titleBarHeight; }
            set { titleBarHeight = value; Invalidate(); }
        }
        #endregion

        #region private fields
        /// <summary>
        /// The states run MouseOn to MouseOffButStayOpaque to MouseOff. The middle state keeps the
        /// window opaque for a short time after the mouse leaves before it fades.
        /// </summary>
        private MouseOffState mouseOffState = MouseOffState.MouseOff;
        private Timer mouseOffTimer = new Timer();
        private int mouseOffTimerCount = 0;
        private OpacityAnimation opacityAnimation = null;

        /// <summary>
        /// If this is true the bottom part of the window will be darker, and contains an optional pin button
        /// If this is false the whole window will be transparent
        /// </summary>
        private bool drawBottomBar = false;

        /// <summary>
        /// Defines the height of the semitransparent bottom bar (if DrawBottomBar = true)
        /// </summary>
        private int bottomBarHeight = 40;

        /// <summary>
        /// If this is true the above part of the window will be darker, that's the title
        /// bar which can be used to move the window. (without it user cannot move the window)
        /// </summary>
        private bool drawTitleBar = false;
        private int titleBarHeight = 25;

        private System.ComponentModel.IContainer components = null;
        #endregion private fields

        #region ctor
        /// <summary>
        /// Constructor.
        /// </summary>
        public TransparentFloatingForm()
        {
            InitializeComponent();
            
            
            // The window starts at minimum opacity, and the animation is set up to go up toward
            // maxOpacity.
            Opacity = minOpacity;
            opacityAnimation = new OpacityAnimation(this, maxOpacity);
            opacityAnimation.Direction = AnimationDirection.Up;
            opacityAnimation.Speed = AnimationSpeed.Fastest;
            opacityAnimation.AnimationType = AnimationType.End_Noevent;
            opacityAnimation.AnimationStep = changeStep;
            mouseOffTimer.Tick += new EventHandler(mouseOffTimer_Tick);
            // The timer ticks every 100 ms. Together with the count check in the tick handler,
            // this gives about a 2 second delay before fading out.
            mouseOffTimer.Interval = 100;
        }
        #endregion ctor

        #region window events
        /// <summary>
        /// Draws the formimage if its defined & draws title bar (without formimage)
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            // Title bar + Form image
            if (FormImage != null) g.DrawImageUnscaledAndClipped(FormImage, new Rectangle(5, 3, FormImage.Width, FormImage.Height));
	            
            if (drawTitleBar)
            {
                FloatingFormAppearance app = Appearance;
                int formImageTextOffset = (FormImage == null ? 0 : FormImage.Width + 3);
                // The text is narrowed by twice the image offset so that horizontally centered
                // text stays clear of the image on the left.
                Rectangle textRectangle = new Rectangle(5 + formImageTextOffset, 2, this.Width - 10 - 2 * formImageTextOffset, titleBarHeight - 2);

                TextFormatFlags textFormat = TextFormatFlags.VerticalCenter;
                if (!IsMinimized) textFormat |= TextFormatFlags.HorizontalCenter;

                if (Appearance.CaptionCastShadow)
                {
                    // The shadow is drawn first at the original position. The main text then moves
                    // up and left by 1 pixel so the shadow shows below and to the right of it.
                    TextRenderer.DrawText(g, Text, app.CaptionFont, textRectangle, Color.FromArgb(100, Color.Black),textFormat);
                    textRectangle.X -= 1;
                    textRectangle.Y -= 1;
                }

                TextRenderer.DrawText(g, Text, app.CaptionFont, textRectangle, TitleTextColor, textFormat);
            }
        }

        /// <summary>
        /// Draws bottom bar and optional title bar bars.
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            if (!IsMinimized)
            {
                Graphics g = e.Graphics;

                // Title bar
                if(drawTitleBar)
                {
                    Color titleBarPen = TitleBackColor;
                    using (SolidBrush sb = new SolidBrush(titleBarPen))
                    {
                        g.FillRectangle(sb, 1, 1, this.Width - 2, titleBarHeight);
                    }
                    g.DrawLine(Pens.Black, 0, titleBarHeight, this.Width, titleBarHeight);
                }
                
                // Bottom bar and status bar
                if(drawBottomBar && this.Height > bottomBarHeight + 25)
                {
                    Color barBrushColor = FooterBackColor;
                    
                    using (SolidBrush barBrush = new SolidBrush(barBrushColor))
                    {
                        g.FillRectangle(barBrush, 1, Height - bottomBarHeight, this.Width - 2, bottomBarHeight - 1);
                    }

                    g.DrawLine(Pens.Black, 0, this.Height-bottomBarHeight, this.Width, this.Height - bottomBarHeight);
                    
                    // resize grip
                    if (AllowResize) ControlPaint.DrawSizeGrip(g, barBrushColor,
                        new Rectangle(this.Width - 15, this.Height - 15, 13, 14));
                }
                
            }
        }

        /// <summary>
        /// Starts the fade-in animation
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            mouseOffState = MouseOffState.MouseOn;
            StartAnimationUp();
        }

        /// <summary>
        /// Updates the mouse state and restarts the mouse off counter
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // MouseLeave also fires when the mouse moves onto a child control, so the screen
            // bounds are checked again before starting the fade-out delay.
            if (IsMouseOver())
            {
                mouseOffState = MouseOffState.MouseOn;
                StartAnimationUp();
            }
            else
            {
                mouseOffState = MouseOffState.MouseOffButStayOpaque;
                mouseOffTimerCount = 0;
            }
        }

        /// <summary>
        /// Starts animation and init timers
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (DesignMode) return;

            InitAnimation(true);
        }

        /// <summary>
        /// Stops animation and mouseofftimer
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            mouseOffTimer.Stop();

            IAnimationService animationService = Engine.Services.Get<IAnimationService>();
            animationService.StopAnimation(opacityAnimation);
        }
        #endregion window events

        #region timer event

        /// <summary>
        /// Called if mouseOffTimer ticks
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void mouseOffTimer_Tick(object sender, System.EventArgs e)
        {
            switch (mouseOffState)
            {
                case MouseOffState.MouseOn:
                    // An active window never starts fading, even when the mouse is outside it.
                    if (!IsMouseOver() && !IsActive)
                    {
                        mouseOffState = MouseOffState.MouseOffButStayOpaque;
                        mouseOffTimerCount = 0;
                    }
                    break;
                case MouseOffState.MouseOffButStayOpaque:
                    if (IsMouseOver() || IsActive)
                    {
                        mouseOffState = MouseOffState.MouseOn;
                        StartAnimationUp();
                        break;
                    }

                    mouseOffTimerCount++;
                    // The window fades only after more than 20 ticks, which is 21 × 100 ms, about
                    // 2.1 seconds without the mouse over it and without the window being active.
                    if (mouseOffTimerCount > 20)
                    {
                        mouseOffTimerCount = 0;
                        mouseOffState = MouseOffState.MouseOff;
                        StartAnimationDown();
                    }
                    break;
                case MouseOffState.MouseOff:
                    if (IsMouseOver() || IsActive)
                    {
                        mouseOffState = MouseOffState.MouseOn;
                        StartAnimationUp();
                    }
                    break;
            }
        }
        #endregion timer event

        #region private methods
        /// <summary>
        /// Decides is this window the mouse is inside or not.
        /// </summary>
        /// <returns>True if the mouse is inside, false otherwise</returns>
        protected bool IsMouseOver()
        {
            Point mousePos = Control.MousePosition;

            if (mousePos.X < Location.X || mousePos.Y < Location.Y) return false;
            // Both edges are inclusive, so a point exactly at Location plus Width still counts as
            // inside.
            if (mousePos.X > Location.X + Width || mousePos.Y > Location.Y + Height) return false;

            return true;
        }

        /// <summary>
        /// Starts an animation which makes this form more opaque
        /// </summary>
        protected void StartAnimationUp()
        {
            // This returns early at the target opacity. Otherwise it reverses the shared animation
            // if needed and starts it again.
            if (Opacity >= maxOpacity) return;
            if (opacityAnimation.Direction != AnimationDirection.Up) opacityAnimation.ChangeAnimationDirection();

            IAnimationService animationService = Engine.Services.Get<IAnimationService>();
            animationService.StartAnimation(opacityAnimation);
        }


        /// <summary>
        /// Starts an animation which makes this form more transparent
        /// </summary>
        protected void StartAnimationDown()
        {
            if (Opacity <= minOpacity) return;
            if (opacityAnimation.Direction != AnimationDirection.Down) opacityAnimation.ChangeAnimationDirection();

            IAnimationService animationService = Engine.Services.Get<IAnimationService>();
            animationService.StartAnimation(opacityAnimation);
        }

        /// <summary>
        /// Starts/Stops the animation and timer based on pin, mouseover and loaded property
        /// </summary>
        /// <param name="isFormLoadTime">Set to true to indicate this is used in the form load event</param>
        protected void InitAnimation(bool isFormLoadTime)
        {
            
            mouseOffState = 
                (IsMouseOver() ? MouseOffState.MouseOn : MouseOffState.MouseOff);
            
            // A pinned window stops the timer, so it never fades on its own. Unpinning starts the
            // timer again.
            if (IsPinned) mouseOffTimer.Stop();
            else mouseOffTimer.Start();

            // At load time the window always fades in first, even with the mouse outside, so the
            // notice is visible.
            if (mouseOffState == MouseOffState.MouseOn || IsPinned || IsActive || isFormLoadTime) StartAnimationUp();
            else StartAnimationDown();
        }
        #endregion private methods

        #region events

        /// <summary>
        /// Handles Pin button clicked event
        /// </summary>
        protected override void OnPinButtonClick()
        {
            InitAnimation(false);
        }
        #endregion

        #region Dispose/InitializeComponent
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TransparentFloatingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.ClientSize = new System.Drawing.Size(155, 112);
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TransparentFloatingForm";
            this.Opacity = 0.3D;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TransparentFloatingForm";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
