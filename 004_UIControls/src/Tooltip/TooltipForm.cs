/*
 * Shows a borderless, non-activating popup that stacks tooltip items under (or above) a control,
 * with an arrow pointing at it. Items are added and removed through the item methods, which set
 * their Parent, and a 100 ms timer refreshes items that ask for it while any items exist.
 * UpdateBounds measures the items, places the form in screen coordinates against settings.Control
 * or settings.RelativeBounds, and clips the window to the body plus an arrow triangle. Painting,
 * mouse, click and key input are routed to the items in list order, and a close button appears
 * when the hiding type includes Manual.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace UIControls.Tooltip
{
	public class TooltipForm : Form
	{
		/// <summary>
		/// Lowest offset, in pixels, of the arrow's base from the form's left edge;
		/// CalculateLocation clamps to it when it shifts the arrow.
		/// </summary>
		private const int CArrowHorizontalPositionMin = 5;

		private readonly TooltipSettings settings;
		public TooltipSettings Settings { get { return settings; } }

		#region Fields(8)

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// CalculateLocation sets this: Top puts the form below the anchor with the arrow pointing
		/// up, and Bottom puts it above with the arrow pointing down.
		/// </summary>
		private VerticalPlacement arrowVerticalPlacement = VerticalPlacement.Top;
		[DefaultValue(VerticalPlacement.Top)]
		public VerticalPlacement ArrowVerticalPlacement
		{
			get { return arrowVerticalPlacement; }
			set { arrowVerticalPlacement = value; Invalidate(); }
		}

		/// <summary>
		/// Left corner of the arrow base within the form; the base spans twice FormArrowSize and
		/// the tip sits at this plus FormArrowSize. CalculateLocation starts from the value left by
		/// its previous call.
		/// </summary>
		private int arrowHorizontalPosition = CArrowHorizontalPositionMin;
		public int ArrowHorizontalPosition
		{
			get { return arrowHorizontalPosition; }
			private set { arrowHorizontalPosition = value; }
		}

		private List<TooltipItemBase> items = new List<TooltipItemBase>();

		/// <summary>
		/// Stays MaxValue until OnLoad records the display time.
		/// </summary>
		private DateTime shownTime = DateTime.MaxValue;

		private bool isMouseOnClose = false;

		private Timer refreshItemTimer = new Timer();

		/// <summary>
		/// Item last found under the pointer by OnMouseMove; it receives MouseLeft when another
		/// item takes its place or the pointer leaves, and clicks through OnClick.
		/// </summary>
		private TooltipItemBase mouseOverItem = null;

		#endregion Fields

		/// <summary>
		/// پیش بینی جدید در داخل مجموعه اضافه می شود
		/// </summary>
		public void AddItem(TooltipItemBase item)
		{
			if(item == null) return;
			// Parent is set before the item is stored and measured. The size computed next is not
			// applied to the form; UpdateBounds applies it.
			item.Parent = this;
			items.Add(item);

			CalculateSize();
			// Start has no extra effect when the timer is already running, so repeated adds keep
			// one refresh cycle.
			refreshItemTimer.Start();
		}

		public void AddItemRange(IEnumerable<TooltipItemBase> itemsToAdd)
		{
			if(itemsToAdd == null) return;

			foreach(TooltipItemBase tItem in itemsToAdd)
			{
				tItem.Parent = this;
				items.Add(tItem);
			}

			CalculateSize();
			refreshItemTimer.Start();
		}

		public void RemoveItemAt(int index)
		{
			// Out-of-range indexes are ignored instead of throwing.
			if(index < 0 || index >= items.Count) return;
			TooltipItemBase tItem = items[index];
			tItem.Parent = null;
			items.RemoveAt(index);
			CalculateSize();
			// Once the last item is removed, the refresh timer stops.
			if(Count < 1) refreshItemTimer.Stop();
		}

		/// <summary>
		/// تعداد پیش بینی های داخل مجموعه
		/// </summary>
		public int Count { get { return items.Count; } }
		public void ClearItems()
		{
			refreshItemTimer.Stop();
			for(int i = 0; i < items.Count; i++) items[i].Parent = null;
			items.Clear();
			CalculateSize();
		}

		private ToolTipAppearance appearance;
		public ToolTipAppearance Appearance
		{
			get
			{
				// Created on first use, so painting and measuring always get an appearance.
				if(appearance == null) appearance = new ToolTipAppearance();
				return appearance;
			}
			set
			{
				// Only a different instance causes a repaint; property changes made inside the
				// same instance need their own Invalidate.
				if(!ReferenceEquals(appearance, value))
				{
					appearance = value;
					Invalidate();
				}
			}
		}

		public DateTime ShownTime { get { return shownTime; } }

		#region Constructors(2)

		public TooltipForm()
		{
			InitializeComponent();

			// Not selectable and fully user-painted: OnPaintBackground and OnPaint draw
			// everything, and AllPaintingInWmPaint avoids a separate erase step.
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.UserMouse, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);

			refreshItemTimer.Interval = 100;
			refreshItemTimer.Tick += new EventHandler(refreshItemTimer_Tick);
		}

		/// <summary>
		/// Only this constructor sets settings; without settings, CalculateSize returns Size.Empty,
		/// no close button is drawn and the form does not follow its owner.
		/// </summary>
		internal TooltipForm(TooltipSettings settings)
			: this()
		{
			this.settings = settings;
		}

		#endregion Constructors

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TooltipForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlDark;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(200, 100);
			this.ControlBox = false;
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(40, 20);
			this.Name = "TooltipForm";
			this.Opacity = 0.9D;
			this.Padding = new System.Windows.Forms.Padding(3);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.ResumeLayout(false);
		}

		#endregion

		#region XMethods(14)

		/// <summary>
		/// The popup appears without taking focus from the window the user is working in.
		/// </summary>
		protected override bool ShowWithoutActivation { get { return true; } }

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				const int CS_DROPSHADOW = 0x00020000;
				// CS_DROPSHADOW makes the system draw a shadow around the window.
				cp.ClassStyle |= CS_DROPSHADOW;
				return cp;
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			ToolTipAppearance a = Appearance;
			int arrowSize = a.FormArrowSize;
			// Example with FormArrowSize 8 and Height 100: a top arrow gives arrowAbove 0 and a
			// body top edge at y 8; a bottom arrow gives arrowAbove 91 (100-8-1) and a tip at y
			// 99.
			int arrowAbove = (arrowVerticalPlacement == VerticalPlacement.Top ? 0 : Height - arrowSize - 1);
			int layoutHorizPos = ArrowHorizontalPosition;
			int layoutAbove = arrowAbove + arrowSize;
			int layoutRight = layoutHorizPos + arrowSize + arrowSize;
			int arrowPointHorizPos = layoutHorizPos + arrowSize;

			using(Brush b = new LinearGradientBrush(new Point(0, 0), new Point(Width, Height), a.BackColor1, a.BackColor2))
			{
				g.FillRectangle(b, 0, 0, Width, Height);
			}

			using(Pen p = new Pen(a.BorderColor))
			{
				// The polyline runs along the body edge and detours through the arrow tip, so one
				// border outlines body and arrow together; it starts and ends at the left corner
				// of the arrow base.
				if(arrowVerticalPlacement == VerticalPlacement.Top)
					g.DrawLines(p, new Point[]{
						new Point(layoutHorizPos, layoutAbove),
						new Point(0, layoutAbove),
						new Point(0, Height-1),
						new Point(Width-1, Height-1),
						new Point(Width-1, layoutAbove),
						new Point(layoutRight, layoutAbove),
						new Point(arrowPointHorizPos, arrowAbove),
						new Point(layoutHorizPos, layoutAbove)});
				else
					g.DrawLines(p, new Point[]{
						new Point(layoutHorizPos, arrowAbove),
						new Point(0, arrowAbove),
						new Point(0, 0),
						new Point(Width-1, 0),
						new Point(Width-1, arrowAbove),
						new Point(layoutRight, arrowAbove),
						new Point(arrowPointHorizPos, layoutAbove),
						new Point(layoutHorizPos, arrowAbove)});
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			ToolTipAppearance a = Appearance;
			int arrowSize = a.FormArrowSize;

			Image closeImage = null;
			// The close button is drawn only when the Manual flag is set in HidingType, and
			// OnMouseMove hit-tests it under the same condition.
			if(settings != null && (settings.HidingType&HidingType.Manual)==HidingType.Manual)
			{
				closeImage = isMouseOnClose ? Resources.Images.CloseFF_OnMouse : Resources.Images.CloseFF_OffMouse;
				// With a top arrow, the button moves down by the arrow height so it stays inside
				// the body.
				int italicOffset = arrowVerticalPlacement == VerticalPlacement.Top ? arrowSize : 0;
				e.Graphics.DrawImageUnscaled(closeImage, new Point(Width - closeImage.Width - Padding.Right, italicOffset + Padding.Top));
			}

			int y = Padding.Top;
			if(arrowVerticalPlacement == VerticalPlacement.Top) y += arrowSize;

			for(int i = 0; i < items.Count; i++)
			{
				TooltipItemBase tItem = items[i];
				if(!tItem.Visible) continue;
				int maxRight = 0;
				// Items that start above closeImage.Height + 2 get a narrower width, so their
				// content stays clear of the close button.
				if(closeImage != null && y < closeImage.Height + 2) maxRight = closeImage.Width - 4;
				tItem.Render(e.Graphics, new Point(Padding.Left, y), Width - Padding.Horizontal - maxRight);
				// Each visible item starts where the previous visible one ended.
				y += tItem.Size.Height;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			ToolTipAppearance a = this.Appearance;

			int arrowSize = a.FormArrowSize;
			if(settings != null && (settings.HidingType&HidingType.Manual)==HidingType.Manual)
			{
				bool isMouseOnClImg = true;

				Image closeImage = Resources.Images.CloseFF_OffMouse;

				// The close hit box is the image inset by 5 pixels on every side. For example,
				// with Width 200, Padding.Right 3 and a 16-pixel image, X runs from 186 to 192.
				int clImgLocX = Width - Padding.Right - closeImage.Width + 5;
				int clImgLocY = (arrowVerticalPlacement == VerticalPlacement.Top ? arrowSize : 0) + Padding.Top + 5;
				if(e.Location.X < clImgLocX || e.Location.X > clImgLocX + closeImage.Width - 10) isMouseOnClImg = false;
				else if(e.Location.Y < clImgLocY || e.Location.Y > clImgLocY + closeImage.Height - 10) isMouseOnClImg = false;

				// A repaint happens only when the hover state over the close button changes.
				if(isMouseOnClose != isMouseOnClImg)
				{
					isMouseOnClose = isMouseOnClImg;
					Invalidate();
				}
			}


			int yOffset = (arrowVerticalPlacement == VerticalPlacement.Top ? arrowSize : 0) + Padding.Top;
			for(int i = 0; i < items.Count; i++)
			{
				TooltipItemBase tItem = items[i];
				if(!tItem.Visible) continue;
				// A row spans (yOffset, yOffset + height]. The first visible match wins and the
				// method returns, so a pointer over no row leaves mouseOverItem unchanged.
				if(e.Y > yOffset && e.Y <= yOffset + tItem.Size.Height)
				{
					// Only items with RequireMouseEvents get MouseLeft or MouseMoved.
					if(mouseOverItem != null && !ReferenceEquals(mouseOverItem, tItem) && mouseOverItem.RequireMouseEvents)
						mouseOverItem.MouseLeft();
					if(tItem.RequireMouseEvents) tItem.MouseMoved(e.Location);
					mouseOverItem = tItem;
					return;
				}

				yOffset += tItem.Size.Height;
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			if(isMouseOnClose)
			{
				isMouseOnClose = false;
				Invalidate();
			}

			if(mouseOverItem != null && mouseOverItem.RequireMouseEvents) mouseOverItem.MouseLeft();
			mouseOverItem = null;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);

			if(isMouseOnClose)
			{
				// The tooltip service closes this tooltip by its settings; the click is not passed
				// on to an item.
				Engine.Services.Get<ITooltipService>().HideTooltip(settings);
			}
			else if(mouseOverItem != null && mouseOverItem.RequireMouseEvents)
			{
				// The current cursor position is used in client coordinates, because EventArgs
				// carries no location.
				Point clickPoint = PointToClient(Control.MousePosition);
				mouseOverItem.MouseClicked(clickPoint);
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			CalculateSize();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// ShownTime starts here, at load, not at construction.
			shownTime = DateTime.Now;

			// Without an owner or settings, the form does not follow movement.
			if(Owner == null || settings == null) return;

			// Moving the owner, or moving or resizing settings.Control, calls UpdateBounds(true),
			// which repositions the form without measuring again.
			Owner.Move += new EventHandler(OwnerForm_Move);
			settings.Control.LocationChanged += new EventHandler(OwnerControl_LocationChanged);
			settings.Control.Resize += new EventHandler(OwnerControl_LocationChanged);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			refreshItemTimer.Stop();
			mouseOverItem = null;

			base.OnFormClosed(e);
			// Removing with new delegate instances works because delegates match on target and
			// method, so this undoes the subscriptions made in OnLoad.
			if(Owner != null) Owner.Move -= new EventHandler(OwnerForm_Move);
			if(settings != null)
			{
				settings.Control.LocationChanged -= new EventHandler(OwnerControl_LocationChanged);
				settings.Control.Resize -= new EventHandler(OwnerControl_LocationChanged);
			}
		}

		protected override void WndProc(ref Message m)
		{
			if(m.Msg == /*WM_MOUSEACTIVATE*/0x0021)
			{
				// Answering WM_MOUSEACTIVATE with MA_NOACTIVATE keeps a click from activating the
				// popup, while the click itself is still delivered.
				m.Result = (IntPtr)/*MA_NOACTIVATE*/3;
				return;
			}

			base.WndProc(ref m);
		}

		#endregion XMethods

		#region Methods(6)

		#region OpenTooltip Form Events

		private void OwnerForm_Move(object sender, EventArgs e)
		{
			UpdateBounds(true);
		}

		private void OwnerControl_LocationChanged(object sender, EventArgs e)
		{
			UpdateBounds(true);
		}

		void refreshItemTimer_Tick(object sender, EventArgs e)
		{
			// Disabling the timer during the pass means the next 100 ms interval counts from the
			// end of the refreshes.
			refreshItemTimer.Enabled = false;
			for(int i = 0; i < items.Count; i++)
			{
				TooltipItemBase tItem = items[i];
				if(tItem.RequireRefresh) tItem.Refresh();
			}

			refreshItemTimer.Enabled = true;
		}

		#endregion OpenTooltip Form Events

		/// <summary>
		/// محل و اندازه فرم بازگشایی را مجدد بدست می آورد
		/// </summary>
		private bool flag_InUpdateBounds = false;
		/// <summary>
		/// flag_InUpdateBounds makes any call that starts while one is running, such as one raised
		/// by setting Bounds, return at once.
		/// </summary>
		public void UpdateBounds(bool onlyLocation = false)
		{
			if(flag_InUpdateBounds) return;
			flag_InUpdateBounds = true;
			
			// The order matters: location depends on the size, and UpdateArrowRegion depends on
			// the arrow placement and offset that CalculateLocation sets.
			Size formSize = onlyLocation ? Size : CalculateSize();
			Point formLocation = CalculateLocation(formSize);

			Bounds = new Rectangle(formLocation, formSize);

			UpdateArrowRegion(formSize);
			Invalidate();

			flag_InUpdateBounds = false;
		}

		/// <summary>
		/// اندازه فرم پیش بینی را بدست می آورد
		/// </summary>
		private Size CalculateSize()
		{
			// With no settings, no control or no items, the size is Size.Empty.
			if(settings == null || settings.Control == null) return Size.Empty;
			if(items.Count < 1) return Size.Empty;

			int width = this.Width;

			// With AutoSize, the width is that of the widest visible item measured against 32000,
			// capped at the screen width while the form is visible, plus padding. Otherwise the
			// current width is kept.
			if(settings.AutoSize)
			{
				width = 0;
				for(int i = 0; i < items.Count; i++)
				{
					TooltipItemBase tItem = items[i];
					if(!tItem.Visible) continue;
					width = Math.Max(tItem.MeasureItem(null, 32000).Width, width);
				}

				// شرط نباید بزرگتر از بزرگترین صفحبنندی داشته باشه
				if(Visible)
				{
					Screen scr = Screen.FromControl(this);
					width = Math.Min(scr.Bounds.Width, width);
				}
				width += Padding.Horizontal;
			}


			ToolTipAppearance a = Appearance;
			int height = Padding.Vertical;
			// Example: Padding 3 gives 6, an arrow of 8 gives 14, and two 15-pixel items give a
			// height of 44.
			height += a.FormArrowSize; // فواصل فلشگ

			int itemWDet = width - Padding.Horizontal;
			for(int i = 0; i < items.Count; i++)
			{
				TooltipItemBase tItem = items[i];
				if(!tItem.Visible) continue;

				Size itemSize = tItem.MeasureItem(null, itemWDet);
				height += itemSize.Height;
			}

			return new Size(width, height);
		}

		/// <summary>
		/// مکان فرم پیش بینی را بدست می آورد
		/// </summary>
		/// <param name="size">اندازه فرم</param>
		private Point CalculateLocation(Size size)
		{
			// Space is the rectangle from the origin to the farthest right and bottom edges of all
			// screen working areas.
			int maxW = 0;
			int maxH = 0;
			foreach(Screen s in Screen.AllScreens)
			{
				if(s.WorkingArea.Right > maxW) maxW = s.WorkingArea.Right;
				if(s.WorkingArea.Bottom > maxH) maxH = s.WorkingArea.Bottom;
			}

			Rectangle workingArea = new Rectangle(0, 0, maxW, maxH);

			Point location;
			// The anchor is the bottom-middle of RelativeBounds (in control coordinates, shifted
			// left by 1) or of the whole control, converted to screen coordinates.
			if(settings.RelativeBounds != Rectangle.Empty)
			{
				Rectangle r = settings.RelativeBounds;
				// طرف چپ نباید زیاد کشیده شدوند
				location = Helper.PointToScreen(settings.Control, new Point(r.X + r.Width / 2 - 1, r.Y + r.Height));
			}
			else
				location = Helper.PointToScreen(settings.Control, new Point(settings.Control.Width / 2, settings.Control.Height));


			arrowVerticalPlacement = VerticalPlacement.Top;

			// Example: with the anchor at y 700, a form 120 high, a working height of 768 and a
			// 20-pixel control, 820 > 768 and 700-20-120 >= 0, so the form flips to y 560 with the
			// arrow at the bottom. If there is no room above, it stays below and overlaps the
			// screen edge.
			if(location.Y + size.Height > workingArea.Height)
			{
				// since flashing down is better appearance accepting small overlap
				if(location.Y - (settings.RelativeBounds != Rectangle.Empty ? settings.RelativeBounds.Height : settings.Control.Height) - size.Height >= 0)
				{
					arrowVerticalPlacement = VerticalPlacement.Bottom;
					if(settings.RelativeBounds != Rectangle.Empty)
						location.Y = location.Y - (settings.RelativeBounds.Height + size.Height);
					else
						location.Y -= settings.Control.Height + size.Height;
				}
			}


			ToolTipAppearance a = Appearance;
			int arrowSize = a.FormArrowSize;
			int arrowSizeDouble = arrowSize * 2;
			// The left edge is chosen so the tip (left + offset + arrowSize) lands on the anchor
			// X.
			Point pointX = new Point(location.X - arrowSize - arrowHorizontalPosition, location.Y);
			if(pointX.X + size.Width > workingArea.Right)
			{
				// flashing arrow is inside of the screen
				if(location.X + 5 + arrowSize > workingArea.Right)
				{
					// Tip check: left + (width - 2·arrow - 5) + arrow equals location.X, so the
					// tip stays on the anchor while the form's right edge sits 5 + arrowSize past
					// it.
					pointX.X = location.X + 5 + arrowSize - size.Width;
					arrowHorizontalPosition = size.Width - arrowSizeDouble - 5;
				}
				else
				{
					pointX.X = workingArea.Right - size.Width;
					// The form is right-aligned to the space and the arrow slides so the tip stays
					// on the anchor, never closer than 5 pixels to the left edge.
					arrowHorizontalPosition = Math.Max(CArrowHorizontalPositionMin, location.X - (pointX.X + arrowSize));
				}
			}
			else if(pointX.X < 0)
			{
				// The arrow offset shrinks by the overflow, down to the minimum, and the left edge
				// is recomputed from it.
				arrowHorizontalPosition = Math.Max(CArrowHorizontalPositionMin, arrowHorizontalPosition + pointX.X);
				pointX.X = location.X - arrowSize - arrowHorizontalPosition;
			}

			return pointX;
		}

		/// <summary>
		/// محل ترسیم فلشگ را بدست می آورد
		/// </summary>
		private void UpdateArrowRegion(Size size)
		{
			ToolTipAppearance a = Appearance;
			int arrowSize = a.FormArrowSize;
			int italicOffset = arrowVerticalPlacement == VerticalPlacement.Top ? arrowSize : 0;

			// The body rectangle leaves out the arrow strip (top or bottom), and the triangle is
			// added back, so pixels outside both are clipped from the window.
			Region formRegion = new Region(new Rectangle(0, italicOffset, size.Width, size.Height - arrowSize));

			int arrowUnderSideY = arrowVerticalPlacement== VerticalPlacement.Top ? arrowSize : (size.Height-arrowSize-1);

			GraphicsPath arrow = new GraphicsPath();
			arrow.AddPolygon(new Point[]{
				new Point(ArrowHorizontalPosition, arrowUnderSideY),
				new Point(ArrowHorizontalPosition + arrowSize+arrowSize, arrowUnderSideY),
				new Point(ArrowHorizontalPosition + arrowSize, arrowVerticalPlacement == VerticalPlacement.Top ? -1 : size.Height)});

			formRegion.Union(arrow);

			Region = formRegion;
		}

		/// <summary>
		/// ارسال کلید به ایتم های پیش بینی
		/// </summary>
		/// <param name="pressedKey">کلید فشار داده شده</param>
		public bool DoKeyPress(Keys pressedKey)
		{
			// Items are asked in list order; the first one with RequireKeyEvents that returns true
			// stops the loop, and the result tells whether any item handled the key.
			bool isHandeled = false;
			for(int i = 0; i < items.Count; i++)
			{
				TooltipItemBase tItem = items[i];
				if(tItem.RequireKeyEvents)
					isHandeled = tItem.KeyPressed(pressedKey);
				if(isHandeled) break;
			}

			return isHandeled;
		}

		#endregion Methods
	}
}
