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
	public class StateImage : ImageButtonBase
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

		/// <summary>
		/// Pressed while the mouse button is held down on the control.
		/// </summary>
		protected override bool IsPressed
		{
			get { return isPressed; }
		}

		protected override Border3DStyle Border3DStyle
		{
			get { return isPressed ? Border3DStyle.Sunken : Border3DStyle.Raised; }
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

		/// <summary>
		/// Draws the image of the current state.
		/// </summary>
		protected override void PaintContent(Graphics g, Rectangle rect)
		{
			DrawImage(g, isChecked ? checkedImage : uncheckedImage, rect);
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

		protected override void OnMouseLeave(EventArgs e)
		{
			isPressed = false;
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

		#endregion
	}
}
