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
	public class ImageCombobox : ImageButtonBase
	{
		#region Constants

		private const int CArrowWidth = 7;

		#endregion

		#region Fields

		private readonly ContextMenuStrip dropDownMenu;
		private ToolStripItem selectedItem = null;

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

		/// <summary>
		/// Pressed while the menu is open.
		/// </summary>
		protected override bool IsPressed
		{
			get { return dropDownMenu.Visible; }
		}

		protected override Border3DStyle Border3DStyle
		{
			get { return Border3DStyle.Sunken; }
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Draws the image of the selected item and the small drop-down arrow at the right.
		/// </summary>
		protected override void PaintContent(Graphics g, Rectangle rect)
		{
			int imageAreaWidth = rect.Width - CArrowWidth - 2;
			DrawImage(g, selectedItem == null ? null : selectedItem.Image, new Rectangle(rect.X, rect.Y, imageAreaWidth, rect.Height));

			int ax = rect.Right - CArrowWidth - 2;
			int ay = rect.Y + rect.Height / 2 - 1;
			using (SolidBrush br = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
				g.FillPolygon(br, new Point[] { new Point(ax, ay), new Point(ax + CArrowWidth - 1, ay), new Point(ax + CArrowWidth / 2, ay + CArrowWidth / 2) });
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
