using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UIControls.Controls
{
	/// <summary>
	/// A two-state image button: a click (or Space when it has the focus) flips
	/// <see cref="Checked"/>, and the image of the current state is shown.
	/// </summary>
	public class StateImage : Control
	{
		#region Fields

		private bool isChecked = false;
		private Image checkedImage = null;
		private Image uncheckedImage = null;
		/// <summary>
		/// The images as they were set, kept so recolouring can always start from them.
		/// </summary>
		private Image originalCheckedImage = null;
		private Image originalUncheckedImage = null;

		private BorderStyle borderStyle = BorderStyle.None;
		private Color borderColor = SystemColors.ControlDark;
		private Color mouseOverColor = Color.Transparent;
		private Color pressedBackColor = Color.Transparent;
		private bool focusable = true;

		private bool isMouseOver = false;
		private bool isPressed = false;

		#endregion

		#region Events

		/// <summary>
		/// Raised when <see cref="Checked"/> changes.
		/// </summary>
		public event EventHandler CheckedChanged;

		#endregion

		#region Constructor

		public StateImage()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Selectable, focusable);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the state; changing it raises <see cref="CheckedChanged"/>.
		/// </summary>
		[DefaultValue(false)]
		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value) return;
				isChecked = value;
				Invalidate();
				if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the image shown while checked.
		/// </summary>
		public Image CheckedImage
		{
			get { return checkedImage; }
			set
			{
				checkedImage = originalCheckedImage = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the image shown while not checked.
		/// </summary>
		public Image UncheckedImage
		{
			get { return uncheckedImage; }
			set
			{
				uncheckedImage = originalUncheckedImage = value;
				Invalidate();
			}
		}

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
		/// Gets or sets the background colour while the mouse button is held down on the control.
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

		#endregion

		#region Methods

		/// <summary>
		/// Recolours both images to the given colour.
		/// </summary>
		/// <param name="color">The new colour of the images</param>
		/// <param name="fromOriginal">True starts from the images as they were set, false from the
		/// images shown now</param>
		public void RecolorImages(Color color, bool fromOriginal)
		{
			Image checkedSource = fromOriginal ? originalCheckedImage : checkedImage;
			Image uncheckedSource = fromOriginal ? originalUncheckedImage : uncheckedImage;
			checkedImage = Helper.RecolorImage(checkedSource, color);
			uncheckedImage = Helper.RecolorImage(uncheckedSource, color);
			Invalidate();
		}

		#endregion

		#region Overrides

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rect = ClientRectangle;

			if (isPressed && pressedBackColor.A > 0)
				using (SolidBrush br = new SolidBrush(pressedBackColor)) g.FillRectangle(br, rect);
			if (isMouseOver && mouseOverColor.A > 0)
				using (SolidBrush br = new SolidBrush(mouseOverColor)) g.FillRectangle(br, rect);

			Image image = isChecked ? checkedImage : uncheckedImage;
			if (image != null)
			{
				Rectangle imageRect = new Rectangle(rect.X + (rect.Width - image.Width) / 2, rect.Y + (rect.Height - image.Height) / 2,
					image.Width, image.Height);
				if (Enabled) g.DrawImage(image, imageRect);
				else ControlPaint.DrawImageDisabled(g, image, imageRect.X, imageRect.Y, BackColor);
			}

			switch (borderStyle)
			{
				case BorderStyle.FixedSingle:
					using (Pen pen = new Pen(borderColor)) g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
					break;
				case BorderStyle.Fixed3D:
					ControlPaint.DrawBorder3D(g, rect, isPressed ? Border3DStyle.Sunken : Border3DStyle.Raised);
					break;
			}

			if (Focused && focusable) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rect, -2, -2));

			base.OnPaint(e);
		}

		protected override void OnClick(EventArgs e)
		{
			Checked = !Checked;
			base.OnClick(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Space)
			{
				Checked = !Checked;
				e.Handled = true;
			}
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
			isPressed = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				isPressed = true;
				Invalidate();
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			isPressed = false;
			Invalidate();
			base.OnMouseUp(e);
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
