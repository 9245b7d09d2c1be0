using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UIControls.Controls
{
	/// <summary>
	/// An image-only combo box: it shows the image of the selected menu item and a small arrow; a
	/// click (or Space/Down when it has the focus) opens <see cref="DropDownMenu"/>, and choosing an
	/// item there selects it. The first item added is selected while nothing is.
	/// </summary>
	public class ImageCombobox : Control
	{
		#region Constants

		private const int CArrowWidth = 7;

		#endregion

		#region Fields

		private readonly ContextMenuStrip dropDownMenu;
		private ToolStripItem selectedItem = null;

		private BorderStyle borderStyle = BorderStyle.None;
		private Color borderColor = SystemColors.ControlDark;
		private Color mouseOverColor = Color.Transparent;
		private Color pressedBackColor = Color.Transparent;
		private bool focusable = true;

		private bool isMouseOver = false;

		#endregion

		#region Events

		/// <summary>
		/// Raised when <see cref="SelectedItem"/> changes.
		/// </summary>
		public event ToolStripItemEventHandler SelectedItemChanged;

		#endregion

		#region Constructor

		public ImageCombobox()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Selectable, focusable);

			dropDownMenu = new ContextMenuStrip();
			dropDownMenu.ItemClicked += dropDownMenu_ItemClicked;
			dropDownMenu.ItemAdded += dropDownMenu_ItemAdded;
			dropDownMenu.ItemRemoved += dropDownMenu_ItemRemoved;
			dropDownMenu.Closed += dropDownMenu_Closed;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the menu holding the items to choose from.
		/// </summary>
		[Browsable(false)]
		public ContextMenuStrip DropDownMenu
		{
			get { return dropDownMenu; }
		}

		/// <summary>
		/// Gets or sets the chosen item; changing it raises <see cref="SelectedItemChanged"/>.
		/// </summary>
		[Browsable(false)]
		public ToolStripItem SelectedItem
		{
			get { return selectedItem; }
			set
			{
				if (selectedItem == value) return;
				selectedItem = value;
				Invalidate();
				if (SelectedItemChanged != null) SelectedItemChanged(this, new ToolStripItemEventArgs(value));
			}
		}

		[DefaultValue(BorderStyle.None)]
		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; Invalidate(); }
		}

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
		/// Gets or sets the background colour while the menu is open.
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

		#region Overrides

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rect = ClientRectangle;

			if (dropDownMenu.Visible && pressedBackColor.A > 0)
				using (SolidBrush br = new SolidBrush(pressedBackColor)) g.FillRectangle(br, rect);
			if (isMouseOver && mouseOverColor.A > 0)
				using (SolidBrush br = new SolidBrush(mouseOverColor)) g.FillRectangle(br, rect);

			int imageAreaWidth = rect.Width - CArrowWidth - 2;
			Image image = selectedItem == null ? null : selectedItem.Image;
			if (image != null)
			{
				Rectangle imageRect = new Rectangle(rect.X + (imageAreaWidth - image.Width) / 2, rect.Y + (rect.Height - image.Height) / 2,
					image.Width, image.Height);
				if (Enabled) g.DrawImage(image, imageRect);
				else ControlPaint.DrawImageDisabled(g, image, imageRect.X, imageRect.Y, BackColor);
			}

			// the small drop-down arrow at the right
			int ax = rect.Right - CArrowWidth - 2;
			int ay = rect.Y + rect.Height / 2 - 1;
			using (SolidBrush br = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
				g.FillPolygon(br, new Point[] { new Point(ax, ay), new Point(ax + CArrowWidth - 1, ay), new Point(ax + CArrowWidth / 2, ay + CArrowWidth / 2) });

			switch (borderStyle)
			{
				case BorderStyle.FixedSingle:
					using (Pen pen = new Pen(borderColor)) g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
					break;
				case BorderStyle.Fixed3D:
					ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Sunken);
					break;
			}

			if (Focused && focusable) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rect, -2, -2));

			base.OnPaint(e);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			ShowDropDown();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Down)
			{
				ShowDropDown();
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

		protected override void Dispose(bool disposing)
		{
			if (disposing) dropDownMenu.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Drop-down handling

		private void ShowDropDown()
		{
			if (dropDownMenu.Items.Count < 1) return;
			dropDownMenu.Show(this, new Point(0, Height));
			Invalidate();
		}

		private void dropDownMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			SelectedItem = e.ClickedItem;
		}

		private void dropDownMenu_ItemAdded(object sender, ToolStripItemEventArgs e)
		{
			if (selectedItem == null || !dropDownMenu.Items.Contains(selectedItem)) SelectedItem = e.Item;
		}

		private void dropDownMenu_ItemRemoved(object sender, ToolStripItemEventArgs e)
		{
			if (selectedItem == e.Item) SelectedItem = null;
		}

		private void dropDownMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			Invalidate();
		}

		#endregion
	}
}
