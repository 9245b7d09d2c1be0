/*
 * Implements a borderless WinForms window that draws its own chrome: a diagonal gradient
 * background, a one-pixel border that is solid when active and dotted otherwise, a size grip, and
 * image buttons in the top-right corner. The nested ControlButtonList owns the close, minimize,
 * pin and help buttons. It recomputes their rectangles lazily when read after a resize, visibility
 * or style change, and tracks which button the mouse is over so OnPaint and OnClick can use that
 * state. Mouse handlers drag the window by any point outside a 4-pixel resize frame and resize it
 * from that frame, optionally clamped to the screen. Minimize and pin are toggle buttons whose
 * checked state backs IsMinimized and IsPinned, and keys other than Escape are offered to the
 * action service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Engine;

using UIControls.FloatingForm;

using Resources;

namespace UIControls
{
    public class FloatingFormBase : Form, IActionSource, IThemeChangeSensitive
    {
        #region Control buttons
        /// <summary>
        /// TopRightLine lays visible buttons out in one row, leftward from the right edge;
        /// TopRightRectangle fills two rows column by column, also leftward (see RegenerateBounds).
        /// </summary>
        protected enum ControlButtonsStyle { TopRightLine, TopRightRectangle }
        /// <summary>
        /// Each value is also the key of its button in ControlButtonList, so a list holds at most
        /// one button per type.
        /// </summary>
        protected enum ControlButtonType { Close, Help, Minimize, Pin }

        /// <summary>
        /// Per-button state: layout rectangle, visibility, four images chosen by checked and hover
        /// state, and the delegates run on click. A button with a Click delegate acts as a push
        /// button; one with only CheckedChanged acts as a toggle (see Clicked).
        /// </summary>
        private class ControlButtonData
        {
            private readonly ControlButtonType buttonType;
            /// <summary>
            /// Written only by ControlButtonList.RegenerateBounds, in the form's own coordinates.
            /// </summary>
            private Rectangle bounds = new Rectangle();
            /// <summary>
            /// Buttons start visible; a hidden button is skipped by layout, hit-testing and
            /// painting.
            /// </summary>
            private bool isVisible = true;
            private Image onMouseImage = null;
            private Image offMouseImage = null;
            private Image onMouseCheckedImage = null;
            private Image offMouseCheckedImage = null;
            private bool @checked = false;
            private bool isMouseOnButton = false;

            /// <summary>
            /// Single delegate fields; InitializeComponent's companion InitializeControlButtons
            /// assigns Click for close and help and CheckedChanged for minimize and pin.
            /// </summary>
            public Action Click;
            public Action CheckedChanged;


            public ControlButtonData(ControlButtonType buttonType)
            {
                this.buttonType = buttonType;
            }

            public ControlButtonType ButtonType
            {
                get { return buttonType; }
            }

            public Rectangle Bounds
            {
                get { return bounds; }
                set { bounds = value; }
            }

            public bool IsVisible
            {
                get { return isVisible; }
                set { isVisible = value; }
            }

            public Image OnMouseImage
            {
                get { return onMouseImage; }
                set { onMouseImage = value; }
            }

            public Image OffMouseImage
            {
                get { return offMouseImage; }
                set { offMouseImage = value; }
            }

            public Image OnMouseCheckedImage
            {
                get { return onMouseCheckedImage; }
                set { onMouseCheckedImage = value; }
            }

            public Image OffMouseCheckedImage
            {
                get { return offMouseCheckedImage; }
                set { offMouseCheckedImage = value; }
            }

            public bool Checked
            {
                get { return @checked; }
                set
                {
                    // CheckedChanged is raised only on a real change, so setting the same value
                    // twice does not rerun the minimize or pin handler; the handler runs after the
                    // new value is stored and therefore sees it.
                    if (@checked != value)
                    {
                        @checked = value;
                        if (CheckedChanged != null) CheckedChanged();
                    }
                }
            }

            public bool IsMouseOnButton
            {
                get { return isMouseOnButton; }
                set
                {
                    if (isMouseOnButton != value)
                    {
                        isMouseOnButton = value;
                    }
                }
            }

            #region functions

            /// <summary>
            /// Hit-tests in the form's coordinates and updates IsMouseOnButton. Both edges count as
            /// inside: with Bounds (91, 3, 20, 20), X from 91 to 111 and Y from 3 to 23 hit.
            /// Returns true only when the hover state flipped, which lets the caller repaint just
            /// on enter and leave.
            /// </summary>
            public bool CheckMouseOnButton(Point mousePos)
            {
                bool inButton = true;
                if (!isVisible) return false;
                int left     = bounds.X;
                int top      = bounds.Y;

                if (mousePos.X < left || mousePos.X > left + bounds.Width)
                    inButton = false;
                else if (mousePos.Y < top || mousePos.Y > top + bounds.Height)
                    inButton = false;

                bool oldIsMouseOnButton = isMouseOnButton;
                this.IsMouseOnButton = inButton;
                return (oldIsMouseOnButton != inButton);
            }

            /// <summary>
            /// Push buttons run Click; otherwise the checked state is flipped through the Checked
            /// setter, which raises CheckedChanged. A button with neither delegate does nothing.
            /// </summary>
            public void Clicked()
            {
                if (Click != null)
                {
                    Click();
                }
                else if (CheckedChanged != null)
                {
                    Checked = !@checked;
                }
            }
            #endregion
        }

        /// <summary>
        /// Keyed store of the form's control buttons plus a cached list of the visible ones in
        /// layout order. Anything that can move a button (style, padding, add, remove, visibility,
        /// owner resize) only sets isBoundsDirty; the two indexers and Count rebuild the layout
        /// before answering, so painting and clicking see positions for the current width.
        /// </summary>
        private class ControlButtonList
        {
            public ControlButtonsStyle ControlButtonStyle
            {
                get { return controlButtonStyle; }
                set
                {
                    // Relayout and repaint happen only when the style actually changes.
                    if (controlButtonStyle != value)
                    {
                        controlButtonStyle = value;
                        SetBoundsDirty();
                        owner.Invalidate();
                    }
                }
            }

            /// <summary>
            /// Unlike the style setter, this always relayouts and repaints, even for an equal
            /// value.
            /// </summary>
            public Padding ConstrolBoxPadding
            {
                get { return controlBoxPadding; }
                set
                {
                    controlBoxPadding = value;
                    SetBoundsDirty();
                    owner.Invalidate();
                }
            }

            public void SetBoundsDirty()
            {
                isBoundsDirty = true;
            }
                
            #region Internal data

            /// <summary>
            /// Width and height of each button square in pixels; RegenerateBounds spaces buttons by
            /// this plus a gap of 1 or 2 pixels.
            /// </summary>
            const int CIconSize = 20;

            private readonly FloatingFormBase owner;
            private  Dictionary<ControlButtonType, ControlButtonData> controlButtons = new Dictionary<ControlButtonType, ControlButtonData>();
            /// <summary>
            /// Types of the visible buttons in the order RegenerateBounds placed them; the int
            /// indexer and Count read this list, so it is only current after a regeneration.
            /// </summary>
            private List<ControlButtonType> visibleControlButtons = new List<ControlButtonType>();
            ControlButtonsStyle controlButtonStyle = ControlButtonsStyle.TopRightLine;
            Padding controlBoxPadding = new Padding(2);

            /// <summary>
            /// Starts false because there are no buttons yet; the first Add sets it.
            /// </summary>
            bool isBoundsDirty = false;
            #endregion
            #region General functions

            public ControlButtonList(FloatingFormBase owner)
            {
                this.owner  = owner;
            }

            /// <summary>
            /// Null and a second button of an already stored type are ignored, so the first
            /// registration of each type wins.
            /// </summary>
            public void Add(ControlButtonData button)
            {
                if (button == null) return;
                if (controlButtons.ContainsKey(button.ButtonType)) return;

                controlButtons.Add(button.ButtonType, button);
                SetBoundsDirty();
            }

            /// <summary>
            /// Removing an absent type changes nothing. IsPinned and IsMinimized look their buttons
            /// up by key, so the Pin and Minimize types must stay in the list.
            /// </summary>
            public void Remove(ControlButtonType buttonType)
            {
                visibleControlButtons.Remove(buttonType);
                controlButtons.Remove(buttonType);
                SetBoundsDirty();
            }

            public void Clear()
            {
                controlButtons.Clear();
                visibleControlButtons.Clear();
                SetBoundsDirty();
            }

            /// <summary>
            /// Unknown types are ignored; the owner is repainted in every case, but the layout is
            /// marked dirty only when visibility really changed.
            /// </summary>
            public void SetVisibility(ControlButtonType buttonType, bool isVisible)
            {
                ControlButtonData buttonData = null;
                if (controlButtons.TryGetValue(buttonType, out buttonData))
                {
                    if (buttonData.IsVisible != isVisible)
                    {
                        buttonData.IsVisible = isVisible;
                        SetBoundsDirty();
                    }
                }
                owner.Invalidate();
            }

            /// <summary>
            /// The Dictionary indexer throws KeyNotFoundException for a type that was never added
            /// or was removed.
            /// </summary>
            public ControlButtonData this[ControlButtonType key]
            {
                get
                {
                    if (isBoundsDirty) RegenerateBounds();
                    return controlButtons[key];
                }
            }

            /// <summary>
            /// Indexes only visible buttons in layout order, where 0 is the button placed first at
            /// the top-right; the valid range is 0 to Count - 1.
            /// </summary>
            public ControlButtonData this[int index]
            {
                get
                {
                    if (isBoundsDirty) RegenerateBounds();
                    return controlButtons[visibleControlButtons[index]];
                }
            }

            public int Count
            {
                get
                {
                    if (isBoundsDirty) RegenerateBounds();
                    return visibleControlButtons.Count;
                }
            }

            /// <summary>
            /// Updates the hover flag of every visible button; |= is used instead of || so no
            /// button is skipped after the first change.
            /// </summary>
            public bool CheckMouseOnButton(Point mousePoint)
            {
                bool change = false;
                foreach (var button in controlButtons.Values)
                {
                    if (button.IsVisible)
                        change |= button.CheckMouseOnButton(mousePoint);
                }
                return change;
            }
            #endregion

            #region position generator
            /// <summary>
            /// Assigns each visible button a 20x20 rectangle measured from the owner's current
            /// right edge. TopRightLine: x starts at Width - padding.Right and drops 21 before and
            /// 1 after each button, so with Width 114 and padding 2 the buttons sit at x = 91, 69,
            /// 47, 25, all at y = 3. TopRightRectangle: button nr goes to column nr / 2 and row nr
            /// % 2, giving (92, 3), (92, 25), (70, 3), (70, 25) for the same form.
            /// </summary>
            private void RegenerateBounds()
            {
                visibleControlButtons.Clear();
                int wiggly = controlBoxPadding.Top;
                int wall   = controlBoxPadding.Right;
                int x      = owner.Width - wall;
                int y      = wiggly;
                int nr = 0;
                // Buttons are placed in the dictionary's enumeration order; nr advances only for
                // visible buttons, so hidden ones leave no gap.
                foreach (var kvp in controlButtons)
                {
                    var buttonData = kvp.Value;
                    if (!buttonData.IsVisible) continue;
                    visibleControlButtons.Add(buttonData.ButtonType);
                    switch (controlButtonStyle)
                    {
                        case ControlButtonsStyle.TopRightLine:
                            x -= CIconSize + 1;
                            y = wiggly + 1;
                            break;
                        case ControlButtonsStyle.TopRightRectangle:
                            int half_nr = nr / 2;
                            x = owner.Width - wall - (half_nr + 1) * CIconSize - half_nr * 2;

                            half_nr = nr % 2;
                            y = wiggly + half_nr * CIconSize + half_nr * 2 + 1;
                            break;
                    }

                    buttonData.Bounds = new Rectangle(x, y, CIconSize, CIconSize);

                    switch (controlButtonStyle)
                    {
                        case ControlButtonsStyle.TopRightLine:
                            x -= 1;
                            break;
                        case ControlButtonsStyle.TopRightRectangle:
                            // nothing
                            break;
                    }
                    nr++;

                }
                isBoundsDirty = false;
            }

            #endregion
        }
        #endregion

        /// <summary>
        /// The designer container is released only on an explicit dispose; the base class then
        /// releases the window itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FloatingFormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(114, 73);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FloatingFormBase";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FloatingFormBase";
            this.ResumeLayout(false);
        }

        #endregion

        #region protected properties
        /// <summary>
        /// Forwards to the button list, whose setter relayouts and repaints; ControlBoxPadding
        /// below works the same way.
        /// </summary>
        protected ControlButtonsStyle ControlButtonStyle
        {
            get { return controlButtons.ControlButtonStyle; }
            set { controlButtons.ControlButtonStyle = value; }
        }
        protected Padding ControlBoxPadding
        {
            get { return controlButtons.ConstrolBoxPadding; }
            set { controlButtons.ConstrolBoxPadding = value; }
        }
        #endregion
        #region public properties
        /// <summary>
        /// Gets or sets a value indicating whether this window is pinned in its
        /// current location on screen.
        /// </summary>
        public bool IsPinned
        {
            // Pinned means the pin button is visible and checked, so a hidden pin button reads as
            // not pinned. The null check covers calls made before the constructor has created the
            // button list.
            get
            {
                if (controlButtons == null) return false;
                var data = controlButtons[ControlButtonType.Pin];
                return data.IsVisible && data.Checked;
            }
            set
            {
                // Setting has no effect while the pin button is hidden. A change goes through
                // Checked, so CheckedChanged runs OnPinButtonClick just as a mouse click would.
                var data = controlButtons[ControlButtonType.Pin];
                if (data.IsVisible && data.Checked != value)
                {
                    data.Checked = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this window is minimized.
        /// </summary>
        public bool IsMinimized
        {
            // Minimized is the minimize button's checked state and only counts while that button
            // is visible.
            get 
            {
                if (controlButtons == null) return false;
                var data = controlButtons[ControlButtonType.Minimize];
                return data.IsVisible && data.Checked;
            }
            set
            {
                // Like a click, a change runs OnMinimizeButtonClick through CheckedChanged, which
                // swaps the window size; with the button hidden the setter does nothing.
                var data = controlButtons[ControlButtonType.Minimize];
                if (data.IsVisible && data.Checked != value)
                {
                    data.Checked = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this window is active.
        /// </summary>
        public bool IsActive { get { return isActive | keepActive; } }

        /// <summary>
        /// Only feeds IsActive, which selects the solid border; the colour properties below read
        /// isActive directly and keep following real activation.
        /// </summary>
        public bool KeepActive { get { return keepActive; } set { keepActive = value; } }

        /// <summary>
        /// Turning resizing off also hides the size grip and makes presses on the frame drag the
        /// window instead.
        /// </summary>
        public bool AllowResize
        {
            get { return allowResize; }
            set 
            {
                if (allowResize != value)
                {
                    allowResize = value;
                    Invalidate();
                }
            }
        }

        public FloatingFormAppearance Appearance
        {
            get
            {
                // Created on first read from FloatingFormAppearance.Get(), with a default instance
                // when that returns null; assigning null makes the next read fetch again.
                if (appearance == null)
                {
                    appearance = FloatingFormAppearance.Get();
                    if (appearance == null) appearance = new FloatingFormAppearance();
                }
                return appearance;
            }
            set { appearance = value; Invalidate(); }
        }

        public FloatingFormSettings Settings
        {
            get
            {
                // Loaded lazily in the same way as Appearance.
                if (settings == null)
                {
                    settings = FloatingFormSettings.Get();
                    if (settings == null) settings = new FloatingFormSettings();
                }
                return settings;
            }
            set { settings = value; Invalidate(); }
        }

        /// <summary>
        /// Read by the drag, resize and load-positioning code to decide whether to clamp to the
        /// screen.
        /// </summary>
        public bool KeepWindowInsideScreen
        {
            get { return this.Settings.KeepWindowInsideDesktop; }
        }

        public Image FormImage
        {
            get { return formImage; }
            set
            {
                if (formImage != value)
                {
                    formImage = value;
                    Invalidate();
                }
            }
        }

        public Size MinimizedSize
        {
            get { return minimizedSize; }
            set
            {
                // While minimized the new size applies at once; otherwise it is stored for the
                // next minimize.
                if (minimizedSize != value)
                {
                    minimizedSize = value;
                    if (IsMinimized) Size = value;
                }
            }
        }
        #endregion

        #region derived properties

        /// <summary>
        /// These colour properties choose by isActive, not IsActive, so KeepActive does not change
        /// them; where a minimized variant exists it takes precedence.
        /// </summary>
        public Color TitleTextColor
        {
            get
            {
                if (IsMinimized) return isActive ? this.Appearance.MinimizedTextColor : this.Appearance.MinimizedInactiveTextColor;
                else return isActive ? this.Appearance.CaptionTextColor : this.Appearance.InactiveCaptionTextColor;
            }
        }

        public Color TitleBackColor
        {
            get
            {
                return isActive ? this.Appearance.CaptionBackColor : this.Appearance.InactiveCaptionBackColor;
            }
        }

        public Color FooterBackColor
        {
            get { return isActive ? this.Appearance.FooterBackColor : this.Appearance.InactiveFooterBackColor; }
        }

        /// <summary>
        /// Gradient start colour used by OnPaintBackground at the top-left; derived forms may
        /// override it.
        /// </summary>
        public virtual Color BackColor1
        {
            get
            {
                if (IsMinimized) return isActive ? this.Appearance.MinimizedBackColor1 : this.Appearance.MinimizedInactiveBackColor1;
                return isActive ? this.Appearance.MainBackColor1 : this.Appearance.InactiveMainBackColor1;
            }
        }

        /// <summary>
        /// Gradient end colour, reached at the bottom-right corner.
        /// </summary>
        public virtual Color BackColor2
        {
            get
            {
                if (IsMinimized) return isActive ? this.Appearance.MinimizedBackColor2 : this.Appearance.MinimizedInactiveBackColor2;
                return isActive ? this.Appearance.MainBackColor2 : this.Appearance.InactiveMainBackColor2;
            }
        }

        /// <summary>
        /// The getter ignores the stored value and returns the appearance colour for the current
        /// state; the setter only updates base.ForeColor.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                if (IsMinimized) return isActive ? this.Appearance.MinimizedTextColor : this.Appearance.MinimizedInactiveTextColor;
                return isActive ? this.Appearance.MainTextColor : this.Appearance.InactiveMainTextColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Repaints only when the caption actually changes.
                if (base.Text != value)
                {
                    base.Text = value;
                    Invalidate();
                }
            }
        }
        #endregion 

        /// <summary>
        /// WinForms reads this when the window is shown, so SetInitialActiveState must be called
        /// before Show to take effect.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return showInactive; }
        }

        /// <summary>
        /// Passing false makes the form appear without taking focus.
        /// </summary>
        public void SetInitialActiveState(bool isInitialActive)
        {
            this.showInactive = !isInitialActive;
        }


        /// <summary>
        /// Bit flags so a corner grab combines two sides, e.g. Right | Bottom = 6 for the size
        /// grip.
        /// </summary>
        [Flags]
        enum ResizeSide : uint
        {
            None = 0,
            Top = 1,
            Right = 2,
            Bottom = 4,
            Left = 8
        }

        /// <summary>
        /// Width in pixels of the strip along each edge that starts a resize; GetResizeCursor uses
        /// the same value for its corner zones.
        /// </summary>
        const int CResizeBorderWidth = 4;

        /// <summary>
        /// Created in the constructor after InitializeComponent, so it is null during designer
        /// initialization; OnResize and the IsPinned and IsMinimized getters check for that.
        /// </summary>
        ControlButtonList controlButtons;
        /// <summary>
        /// Set on a left press to the negated client position of the press. A move adds it to the
        /// cursor's screen position to get the new window origin; a resize adds it to the current
        /// client position to get the movement since the last reference point.
        /// </summary>
        Point mouseOffset;
        ResizeSide grabbedSide = ResizeSide.None;
        /// <summary>
        /// A left press sets at most one of these two flags, and a left release clears both.
        /// </summary>
        bool isMouseDownMoveForm = false;
        bool isMouseDownResizeForm = false;
        bool isActive = false;
        bool keepActive = false;
        FloatingFormAppearance appearance = null;
        FloatingFormSettings settings = null;
        
        bool allowResize = true;
        Image formImage = null;

        bool showInactive = false;
        /// <summary>
        /// Size and MinimumSize saved when minimizing and put back when restoring.
        /// </summary>
        Size normalSize;
        Size normalMinimumSize;
        /// <summary>
        /// Default size of a minimized window until MinimizedSize replaces it.
        /// </summary>
        Size minimizedSize = new Size(340, 30);

        /// <summary>
        /// When set, CenterParent centres the window on this control instead of the owner form.
        /// </summary>
        Control ownerControl = null;

        public FloatingFormBase() 
        {
            InitializeComponent();
            // ResizeRedraw repaints the whole form on every size change, which the full-size
            // gradient and the corner-anchored buttons and grip need.
            SetStyle(ControlStyles.ResizeRedraw, true);

            // Must follow InitializeComponent: setting ClientSize there raises a resize while
            // controlButtons is still null.
            InitializeControlButtons();
        }

        #region init functions
        /// <summary>
        /// Registers the four buttons, all visible by default. Close and Help get Click and act as
        /// push buttons; Minimize and Pin get only CheckedChanged and so toggle on each click. The
        /// lambdas call virtual methods, so overrides in derived forms are what run. Derived forms
        /// can hide buttons through SetControlButtonVisibility in SetupControlButtons.
        /// </summary>
        void InitializeControlButtons()
        {
            controlButtons = new ControlButtonList(this);
            
            ControlButtonData buttonData = null;
            // close button
            buttonData                    = new ControlButtonData(ControlButtonType.Close);
            buttonData.OnMouseImage       = Resources.Images.CloseFF_OnMouse;
            buttonData.OffMouseImage      = Resources.Images.CloseFF_OffMouse;
            buttonData.Click              = () => OnCloseButtonClick();
            controlButtons.Add(buttonData);

            // minimize button
            buttonData                    = new ControlButtonData(ControlButtonType.Minimize);
            buttonData.OnMouseImage       = Resources.Images.MinimizeWindowFF_OnMouse;
            buttonData.OffMouseImage      = Resources.Images.MinimizeWindowFF_OffMouse;
            buttonData.OnMouseCheckedImage  = Resources.Images.NormalWindowFF_OnMouse;
            buttonData.OffMouseCheckedImage = Resources.Images.NormalWindowFF_OffMouse;
            buttonData.CheckedChanged     = () => OnMinimizeButtonClick();
            controlButtons.Add(buttonData);

            // pin button
            buttonData                    = new ControlButtonData(ControlButtonType.Pin);
            buttonData.OnMouseImage       = Resources.Images.PinFF_OnMouse;
            buttonData.OffMouseImage      = Resources.Images.PinFF_OffMouse;
            buttonData.OnMouseCheckedImage = Resources.Images.PinActiveFF_OnMouse;
            buttonData.OffMouseCheckedImage = Resources.Images.PinActiveFF_OffMouse;
            buttonData.CheckedChanged     = () => OnPinButtonClick();
            controlButtons.Add(buttonData);

            // help button
            buttonData                    = new ControlButtonData(ControlButtonType.Help);
            buttonData.OnMouseImage       = Resources.Images.HelpFF_OnMouse;
            buttonData.OffMouseImage      = Resources.Images.HelpFF_OffMouse;
            buttonData.Click              = () => OnHelpButtonClick();
            controlButtons.Add(buttonData);
        }
        #endregion
        #region event handlers
        /// <summary>
        /// Handles the KeyDown event.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape goes to the close handler and is not passed to base.OnKeyDown, so KeyDown
            // subscribers never see it. Other keys are offered to the action service with this
            // form as source; when it reports a call, the key press is suppressed if the action
            // marked the context handled.
            if (e.KeyCode == Keys.Escape)
            {
                OnCloseButtonClick();
            }
            else
            {
                IActionService actionService = Services.Get<IActionService>();
                ButtonActionContext context = new ButtonActionContext(e.KeyData);
                if (actionService.CallButtonAction(this, context))
                    e.SuppressKeyPress = context.Handled;
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Handles the PaintBackground event.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Paints a diagonal gradient from BackColor1 at the top-left to BackColor2 at the
            // bottom-right, then a one-pixel black frame (Width - 1 and Height - 1 keep it inside
            // the client area), then the size grip when resizing is allowed.
            Graphics g = e.Graphics;
            Color color1 = this.BackColor1; 

            using (Brush brush = new LinearGradientBrush(new Point(0, 0), new Point(this.Width, this.Height), color1, this.BackColor2))
            {
                g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            }



            using (Pen pen = new Pen(Color.Black))
            {
                // IsActive includes KeepActive, so a kept-active window keeps the solid frame
                // while inactive.
                if (IsActive) pen.DashStyle = DashStyle.Solid;
                else pen.DashStyle = DashStyle.Dot;
                g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
            // The grip's 13x14 rectangle lies inside the 15-pixel corner that MouseOnFrame and
            // GetGrabbedSide treat as the grip.
            if (allowResize) ControlPaint.DrawSizeGrip(g, color1, new Rectangle(this.Width - 15, this.Height - 15, 13, 14));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Buttons are painted after base.OnPaint, which raises Paint, so they appear on top of
            // anything Paint handlers draw.
            PaintControlButtons(e.Graphics);
        }

        private void PaintControlButtons(Graphics g)
        {
            // Count and the indexer rebuild the layout if it is dirty, so the buttons follow the
            // current width.
            for (int i = 0; i < controlButtons.Count; i++)
            {
                var buttonData = controlButtons[i];
                if (!buttonData.IsVisible) continue;
                var bounds = buttonData.Bounds;
                Image buttonImage = null;
                // The image is picked from checked and hover state; a missing image leaves that
                // button undrawn, and images are drawn at their own size, clipped to the 20x20
                // bounds.
                if (buttonData.Checked)
                    buttonImage = buttonData.IsMouseOnButton ? buttonData.OnMouseCheckedImage : buttonData.OffMouseCheckedImage;
                else
                    buttonImage = buttonData.IsMouseOnButton ? buttonData.OnMouseImage : buttonData.OffMouseImage;
                if (buttonImage != null)
                    g.DrawImageUnscaledAndClipped(buttonImage, bounds);
            }
        }

        /// <summary>
        /// Handles the OnMouseDown event
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button starts a drag or resize. With resizing allowed, a press within
            // the frame picks the sides to move; any other press, including one on a control
            // button, starts moving the window.
            if (e.Button == MouseButtons.Left)
            {
                mouseOffset = new Point(-e.X, -e.Y);
                if (allowResize && MouseOnFrame(e.Location))
                {
                    isMouseDownResizeForm = true;
                    grabbedSide = GetGrabbedSide(e.Location);
                }
                else
                    isMouseDownMoveForm = true;
            }
        }


        /// <summary>
        /// Handles the OnMouseUp event
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing the left button ends both modes; the click on a control button is handled
            // separately by OnClick.
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                isMouseDownMoveForm = false;
                isMouseDownResizeForm = false;
                grabbedSide = ResizeSide.None;
            }
        }

        /// <summary>
        /// Handles the MouseMove event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (isMouseDownMoveForm)
            {
                // The window origin is the cursor position plus the negated press offset, so the
                // press point stays under the cursor: pressing at client (30, 10) and moving the
                // cursor to screen (500, 300) puts the window at (470, 290).
                Point screenLocation = Cursor.Position;
                screenLocation.Offset(mouseOffset);
                if (KeepWindowInsideScreen) 
                    screenLocation = EnsureWindowIsInScreen(screenLocation);
                Location = screenLocation;
            }
            else if (isMouseDownResizeForm)
            {
                // Despite its name, this is a delta in client coordinates since the last reference
                // point, not a screen position.
                Point screenLocation = e.Location;
                screenLocation.Offset(mouseOffset);

                Rectangle newBounds = new Rectangle(this.Left, this.Top, this.Width, this.Height);
                // Right and bottom edges move with the mouse, so the reference point is reset to
                // the current position after each step: grabbing the right edge at X 110 and
                // moving to 130 widens the form by 20, and the next step measures from 130.
                if ((grabbedSide & ResizeSide.Right) == ResizeSide.Right)
                {
                    newBounds.Width += screenLocation.X;
                    mouseOffset.X = -e.X;
                }
                if ((grabbedSide & ResizeSide.Bottom) == ResizeSide.Bottom)
                {
                    newBounds.Height += screenLocation.Y;
                    mouseOffset.Y = -e.Y;
                }
                // Left and top keep their reference: moving the window origin along with the mouse
                // brings the press point back to the same client position, so the offset still
                // measures the next step correctly.
                if ((grabbedSide & ResizeSide.Left) == ResizeSide.Left)
                {
                    newBounds.X += screenLocation.X;
                    newBounds.Width -= screenLocation.X;
                }
                if ((grabbedSide & ResizeSide.Top) == ResizeSide.Top)
                {
                    newBounds.Y += screenLocation.Y;
                    newBounds.Height -= screenLocation.Y;
                }

                // Clamping applies to the size; with the left or top edge grabbed the opposite
                // edge stays anchored, so the window does not shift at its minimum size.
                if (!this.MinimumSize.IsEmpty)
                {
                    if (newBounds.Width < this.MinimumSize.Width)   newBounds.Width   = this.MinimumSize.Width;
                    if (newBounds.Height < this.MinimumSize.Height) newBounds.Height = this.MinimumSize.Height;
                }
                if (!this.MaximumSize.IsEmpty)
                {
                    if (newBounds.Width > this.MaximumSize.Width)   newBounds.Width   = this.MaximumSize.Width;
                    if (newBounds.Height > this.MaximumSize.Height) newBounds.Height = this.MaximumSize.Height;
                }
                // Only the size is limited to the screen bounds here; the position is not clamped
                // during a resize.
                if (KeepWindowInsideScreen)
                {
                    var screen = Screen.FromControl(this);
                    if (newBounds.Width > screen.Bounds.Width)   newBounds.Width   = screen.Bounds.Width;
                    if (newBounds.Height > screen.Bounds.Height) newBounds.Height = screen.Bounds.Height;
                }
                if ((grabbedSide & ResizeSide.Left) == ResizeSide.Left)
                    newBounds.X = this.Right - newBounds.Width;
                if ((grabbedSide & ResizeSide.Top) == ResizeSide.Top)
                    newBounds.Y = this.Bottom - newBounds.Height;
                Bounds = newBounds;
            }
            else
            {
                // With no button held, the pointer shape follows the frame, and a repaint happens
                // only when some button's hover state flipped.
                if (allowResize && MouseOnFrame(e.Location))
                    this.Cursor = GetResizeCursor(e.Location);
                else
                    this.Cursor = System.Windows.Forms.Cursors.Arrow;
                if (controlButtons.CheckMouseOnButton(e.Location))
                    this.Invalidate();
            }
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Runs the action of each visible button under the mouse, using the hover state set by
            // the last mouse move, and repaints so the new checked image shows.
            for (int i = 0; i < controlButtons.Count; i++)
            {
                ControlButtonData buttonData = controlButtons[i];
                if (buttonData.IsMouseOnButton)
                {
                    buttonData.Clicked();
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Handles the OnActivated event
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            // The flag is set before base.OnActivated so Activated handlers already see the new
            // state; the repaint switches frame style and colour scheme.
            isActive = true;
            base.OnActivated(e);
            this.Invalidate();
        }

        /// <summary>
        /// Handles the OnDeactivate event
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            isActive = false;
            base.OnDeactivate(e);
            this.Invalidate();
        }

        /// <summary>
        /// Gives the keyboard back to the owner when this window closes while holding it; with no
        /// window manager (Mono on a bare X server) nothing else does.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (ContainsFocus && Owner != null) Owner.Focus();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Derived setup runs before base.OnLoad, so Load handlers see the final button set.
            SetupControlButtons();
            base.OnLoad(e);

            //Set position for floating windows
            if (this.StartPosition == FormStartPosition.CenterParent)
            {
                if (ownerControl == null)
                    this.CenterToParent();
                else
                {
                    // Centres on the control's middle point converted to screen coordinates,
                    // clamped to the working area when KeepWindowInsideScreen is set; without an
                    // OwnerControl, CenterToParent centres on the owner form.
                    Point screenCenter = ownerControl.PointToScreen(new Point(ownerControl.Width / 2, ownerControl.Height / 2));
                    if (KeepWindowInsideScreen)
                        this.Location = EnsureWindowIsInScreen(new Point(screenCenter.X - this.Width / 2, screenCenter.Y - this.Height / 2));
                    else
                        this.Location = new Point(screenCenter.X - this.Width / 2, screenCenter.Y - this.Height / 2);
                }
            }
            else if (this.StartPosition == FormStartPosition.CenterScreen)
                this.CenterToScreen();
            // Positioning above uses the current size; a window already minimized at load is
            // shrunk afterwards.
            if (IsMinimized)
                Size = minimizedSize;
        }

        protected override void OnResize(EventArgs e)
        {
            // Every size change moves the buttons, which are measured from the right edge; the
            // null check covers resizes during InitializeComponent.
            if (controlButtons != null)
                controlButtons.SetBoundsDirty();
            base.OnResize(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tests the key data against F10's bits, with modifier bits ignored, and sends it
            // through OnKeyDown so it reaches the action service; returning true stops further
            // processing of the key.
            if ((keyData & Keys.F10) == Keys.F10)
            {
                this.OnKeyDown(new KeyEventArgs(keyData));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Retrieves a resize cursor
        /// </summary>
        private Cursor GetResizeCursor(Point mousePos)
        {
            // Chooses a cursor by region: the left and right 4-pixel strips give corner diagonals
            // near the top and bottom and SizeWE elsewhere; the 15-pixel grip corner gives
            // SizeNWSE; anything else reaching here is the top or bottom strip and gets SizeNS.
            // Only called when MouseOnFrame is true.
            if (mousePos.X < CResizeBorderWidth) 
            {
                if (mousePos.Y < CResizeBorderWidth) return System.Windows.Forms.Cursors.SizeNWSE;
                if (mousePos.Y > this.Height - CResizeBorderWidth) return System.Windows.Forms.Cursors.SizeNESW;
                return System.Windows.Forms.Cursors.SizeWE;
            }
            if (mousePos.X > this.Width - CResizeBorderWidth)
            {
                if (mousePos.Y < CResizeBorderWidth) return System.Windows.Forms.Cursors.SizeNESW;
                if (mousePos.Y > this.Height - CResizeBorderWidth) return System.Windows.Forms.Cursors.SizeNWSE;
                return System.Windows.Forms.Cursors.SizeWE;
            }
            if (mousePos.X > this.Width - 15 && mousePos.Y > this.Height - 15) return System.Windows.Forms.Cursors.SizeNWSE;

            return System.Windows.Forms.Cursors.SizeNS; 
        }

        /// <summary>
        /// Checks if the mouse is over the frame
        /// </summary>
        private bool MouseOnFrame(Point mousePos)
        {
            // The 4-pixel strips along every edge count as frame. In the 15x15 grip corner only
            // the triangle nearest the corner counts: on a 114x73 form, (105, 65) gives 9 + 8 = 17
            // < 18 and is frame, while (100, 60) gives 27 and is not.
            if (mousePos.X < CResizeBorderWidth || mousePos.X > this.Width - CResizeBorderWidth) 
                return true;
            if (mousePos.Y < CResizeBorderWidth || mousePos.Y > this.Height - CResizeBorderWidth)
                return true;
            if (mousePos.X > this.Width - 15 && mousePos.Y > this.Height - 15)
                return (this.Width - mousePos.X) + (this.Height - mousePos.Y) < 18;

            return false;
        }

        /// <summary>
        /// Returns the grabbed frame side
        /// </summary>
        private ResizeSide GetGrabbedSide(Point mousePos)
        {
            // Corners combine two flags, e.g. top-left gives Top | Left. Inside the 15-pixel grip
            // square the result is forced to Right | Bottom, even for a press in the right strip
            // above the grip triangle, such as (112, 60) on a 114x73 form.
            ResizeSide side = ResizeSide.None;

            //left border 
            if (mousePos.X < CResizeBorderWidth) 
                side |= ResizeSide.Left;
            //Top border 
            if (mousePos.Y < CResizeBorderWidth) 
                side |= ResizeSide.Top;
            //Right border 
            if (mousePos.X > this.Width - CResizeBorderWidth)
                side |= ResizeSide.Right;
            //Bottom border 
            if (mousePos.Y > this.Height - CResizeBorderWidth)
                side |= ResizeSide.Bottom;
            if (mousePos.X > this.Width - 15 && mousePos.Y > this.Height - 15)
                side =  ResizeSide.Right | ResizeSide.Bottom;

            return side;
        }
        #endregion
        #region functions
        /// <summary>
        /// Clamps a proposed top-left so the window lies within the working area of the screen the
        /// form is currently on, which need not be the screen holding the point. Left and top are
        /// applied first, so a window larger than the area ends flush with the right or bottom
        /// edge. Example: area 0 to 1920 wide, window 300 wide, X 1700 becomes 1620.
        /// </summary>
        protected Point EnsureWindowIsInScreen(Point screenLocation)
        {
            Screen screen = Screen.FromControl(this);
            
            if (screenLocation.X < screen.WorkingArea.Left) 
                screenLocation.X = screen.WorkingArea.Left;
            
            if (screenLocation.Y < screen.WorkingArea.Top) 
                screenLocation.Y = screen.WorkingArea.Top;
            
            // Compares against the working area's right and bottom edges, so the clamp works on
            // any screen, including one whose working area does not start at the origin.
            if (screenLocation.X + this.Width > screen.WorkingArea.Right) 
                screenLocation.X = screen.WorkingArea.Right - this.Width;
            
            if (screenLocation.Y + this.Height > screen.WorkingArea.Bottom) 
                screenLocation.Y = screen.WorkingArea.Bottom - this.Height;

            return screenLocation;
        }

        /// <summary>
        /// Hides or shows a button; the layout is rebuilt on the next paint.
        /// </summary>
        protected void SetControlButtonVisibility(ControlButtonType buttonType, bool isVisible)
        {
            controlButtons.SetVisibility(buttonType, isVisible);
        }
        #endregion
        #region virtual functions
        /// <summary>
        /// Called at the start of OnLoad; the base version leaves all four buttons visible.
        /// </summary>
        protected virtual void SetupControlButtons()
        {
            
        }
        /// <summary>
        /// Default action for both the close button and Escape.
        /// </summary>
        protected virtual void OnCloseButtonClick()
        {
            Close(); 
        }
        protected virtual void OnHelpButtonClick()
        {
        }
        protected virtual void OnMinimizeButtonClick()
        {
            // Runs after the minimize button's checked state has flipped, so IsMinimized is
            // already the new state. Minimizing clears MinimumSize first, since a form cannot be
            // smaller than its MinimumSize, then saves the normal size and applies minimizedSize;
            // restoring puts back the saved size and then the saved minimum.
            if (IsMinimized)
            {
                normalMinimumSize = this.MinimumSize;
                this.MinimumSize = new Size();
                normalSize = Size;
                Size = minimizedSize;
            }
            else
            {
                Size = normalSize;
                this.MinimumSize = normalMinimumSize;
            }
        }
        protected virtual void OnPinButtonClick()
        {
        }
        #endregion
        #region public functions
        /// <summary>
        /// Directs mouse events to this Form (treating it like a titlebar).
        /// This Method should be called after InitializeComponent()
        /// </summary>
        protected void label_MouseDown(object sender, MouseEventArgs e)
        {
            // Converts the child control's coordinates to form client coordinates through screen
            // space, so frame checks and the press offset behave as if the form itself was
            // pressed. Senders that are not controls are ignored.
            var label = sender as Control;
            if (label == null) return;
            Point mousePos       = this.PointToClient(label.PointToScreen(new Point(e.X, e.Y)));
            MouseEventArgs args  = new MouseEventArgs(e.Button, e.Clicks, mousePos.X, mousePos.Y, e.Delta);
            this.OnMouseDown(args);
        }

        /// <summary>
        /// Directs mouse events to this Form (treating it like a titlebar).
        /// This Method should be called after InitializeComponent()
        /// </summary>
        protected void label_MouseUp(object sender, MouseEventArgs e)
        {
            // Passed on unchanged: OnMouseUp only looks at which button was released.
            this.OnMouseUp(e);
        }

        /// <summary>
        /// Directs mouse events to this Form (treating it like a titlebar).
        /// This Method should be called after InitializeComponent()
        /// </summary>
        protected void label_MouseMove(object sender, MouseEventArgs e)
        {
            var label = sender as Control;
            if (label == null) return;
            // Offsets by the control's Left and Top, which match the form's client coordinates
            // only for a direct child of the form; during a move the position is taken from the
            // cursor anyway.
            MouseEventArgs args  = new MouseEventArgs(e.Button, e.Clicks, e.X + label.Left, e.Y + label.Top, e.Delta);
            this.OnMouseMove(args);
        }

        /// <summary>
        /// Adds the behaviour of the float to the controls
        /// </summary>
        protected void AddControlToMoveBehaviour(Control control)
        {
            // Each call adds another set of handlers, so calling it twice for one control forwards
            // every event twice.
            if (control == null) return;
            control.MouseMove += new MouseEventHandler(label_MouseMove);
            control.MouseDown += new MouseEventHandler(label_MouseDown);
            control.MouseUp   += new MouseEventHandler(label_MouseUp);
        }
        #endregion
        #region private
        /// <summary>
        /// Read by OnLoad when StartPosition is CenterParent.
        /// </summary>
        public Control OwnerControl
        {
            get { return ownerControl; }
            set { ownerControl = value; }
        }
        #endregion


        #region IActionSource Members

        /// <summary>
        /// Only button (key) actions are accepted from this source; single-item and general actions
        /// are declined.
        /// </summary>
        public bool CanDoSingleItemAction(Engine.SingleItemActionContext context)
        {
            return false;
        }

        public bool CanDoButtonAction(Engine.ButtonActionContext context)
        {
            return true;
        }

        public bool CanDoGeneralAction(Engine.GeneralActionContext context)
        {
            return false;
        }

        #endregion

        #region IThemeChangeSensitive Members


        /// <summary>
        /// Invalidate(true) repaints child controls along with the form itself.
        /// </summary>
        public virtual void ThemeChanged()
        {
            bool b = true;
            Invalidate(b);
        }

        #endregion
    }
}
