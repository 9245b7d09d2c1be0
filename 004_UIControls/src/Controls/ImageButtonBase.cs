using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UIControls.Controls
{
	/// <summary>
	/// The look shared by the image-only buttons (<see cref="StateImage"/>, <see cref="ImageCombobox"/>):
	/// a background while pressed and while the mouse is over it, a centred image drawn greyed out
	/// while disabled, a border and the focus rectangle.
	/// </summary>
	public abstract class ImageButtonBase : Control
	{
		#region Fields

		private BorderStyle borderStyle = BorderStyle.None;
		private Color borderColor = SystemColors.ControlDark;
		private Color mouseOverColor = Color.Transparent;
		private Color pressedBackColor = Color.Transparent;
		private bool focusable = true;

		private bool isMouseOver = false;

		#endregion

		#region Constructor

		protected ImageButtonBase()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Selectable, focusable);
		}

		#endregion

		#region Properties

		[DefaultValue(BorderStyle.None)]
		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; Invalidate(); }
		}

		/// <summary>
		/// Gets or sets the colour of the single line border.
		/// </summary>
		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; Invalidate(); }
		}

		/// <summary>
		/// Gets or sets the colour laid over the background while the mouse is over the control.
		/// </summary>
		public Color MouseOverColor
		{
			get { return mouseOverColor; }
			set { mouseOverColor = value; Invalidate(); }
		}

		/// <summary>
		/// Gets or sets the background colour while the control is pressed (see <see cref="IsPressed"/>).
		/// </summary>
		public Color PressedBackColor
		{
			get { return pressedBackColor; }
			set { pressedBackColor = value; Invalidate(); }
		}

		/// <summary>
		/// Gets or sets whether the control can get the focus.
		/// </summary>
		[DefaultValue(true)]
		public bool Focusable
		{
			get { return focusable; }
			set
			{
				focusable = value;
				SetStyle(ControlStyles.Selectable, value);
			}
		}

		/// <summary>
		/// Tells whether the control is drawn pressed.
		/// </summary>
		protected abstract bool IsPressed { get; }

		/// <summary>
		/// The style of the <see cref="BorderStyle.Fixed3D"/> border.
		/// </summary>
		protected abstract Border3DStyle Border3DStyle { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Draws what the control shows between its background and its border.
		/// </summary>
		protected abstract void PaintContent(Graphics g, Rectangle rect);

		/// <summary>
		/// Draws the image centred in the area, greyed out while the control is disabled.
		/// </summary>
		protected void DrawImage(Graphics g, Image image, Rectangle area)
		{
			if (image == null) return;

			Rectangle imageRect = new Rectangle(area.X + (area.Width - image.Width) / 2, area.Y + (area.Height - image.Height) / 2,
				image.Width, image.Height);
			if (Enabled) g.DrawImage(image, imageRect);
			else ControlPaint.DrawImageDisabled(g, image, imageRect.X, imageRect.Y, BackColor);
		}

		#endregion

		#region Overrides

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rect = ClientRectangle;

			if (IsPressed && pressedBackColor.A > 0)
				using (SolidBrush br = new SolidBrush(pressedBackColor)) g.FillRectangle(br, rect);
			if (isMouseOver && mouseOverColor.A > 0)
				using (SolidBrush br = new SolidBrush(mouseOverColor)) g.FillRectangle(br, rect);

			PaintContent(g, rect);

			switch (borderStyle)
			{
				case BorderStyle.FixedSingle:
					using (Pen pen = new Pen(borderColor)) g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
					break;
				case BorderStyle.Fixed3D:
					ControlPaint.DrawBorder3D(g, rect, Border3DStyle);
					break;
			}

			if (Focused && focusable) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rect, -2, -2));

			base.OnPaint(e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			isMouseOver = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			isMouseOver = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		#endregion
	}
}
