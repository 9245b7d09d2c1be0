/*
 * Shows a TagListEditor inside a drop-down through a ToolStripControlHost. Opening the drop-down
 * moves focus to the editor, and the editor's SelectionAccepted event closes it. Each time the
 * drop-down's size changes and an owner control has been assigned, it moves horizontally so that
 * its right edge lines up with the owner's right edge on screen.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Engine;
using Engine.Operations.Convert;

using Resources;

using UIControls.Operation.Controls;

namespace UIControls.Controls
{
	class TagSelectorDropDown : ToolStripDropDown
	{
		private TagListEditor panel;
		public TagListEditor Panel { get { return panel; } }

		private Control ownerControl;

		public Control OwnerControl
		{
			get { return ownerControl; }
			set { ownerControl = value; }
		}

		public TagSelectorDropDown()
		{
			panel = new TagListEditor();
			panel.SelectionAccepted += panel_OKClicked;
			SizeChanged += panel_SizeChanged;
			ToolStripControlHost d = new ToolStripControlHost(panel);
			Items.Add(d);
		}

		public TagSelectorDropDown(Tag[] tags) : this()
		{
			panel.Selection = tags;
			Width = 170;
		}

		protected override void OnOpened(EventArgs e)
		{
			base.OnOpened(e);
			panel.Focus();
		}

		void panel_OKClicked(object sender, EventArgs e)
		{
			Close();
		}

		void panel_SizeChanged(object sender, EventArgs e)
		{
			if (ownerControl == null) return;
			Point p1 = new Point(ownerControl.Width, ownerControl.Height);
			Point p2 = ownerControl.PointToScreen(p1);
			// For example, if the owner's corner point maps to screen x = 500 and the drop-down is
			// 170 wide, Left becomes 330.
			Left = p2.X - Width;
		}
	}
}
