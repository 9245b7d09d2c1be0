using System;
using System.Windows.Forms;

namespace UIControls.Controls
{
	/// <summary>
	/// Drop-down of a <see cref="GroupComboBox{TItem}"/>: hosts the panel listing the grouped items.
	/// Choosing an item in the panel closes it.
	/// </summary>
	internal class GroupDropDown<TItem> : ToolStripDropDown
		where TItem : IComparable
	{
		private readonly GroupPanel<TItem> panel;

		/// <summary>
		/// Gets the panel listing the items.
		/// </summary>
		public GroupPanel<TItem> Panel
		{
			get { return panel; }
		}

		public GroupDropDown(GroupComboBox<TItem> owner)
		{
			panel = new GroupPanel<TItem>(owner);
			// Sizes the panel to the current items before it is shown.
			panel.NotifyItemsChanged();

			// A ToolStripDropDown holds only ToolStripItems, so the panel is wrapped in a host.
			ToolStripControlHost host = new ToolStripControlHost(panel);
			host.Margin = Padding.Empty;
			host.Padding = Padding.Empty;
			Padding = Padding.Empty;
			Items.Add(host);
		}

		protected override void OnOpened(EventArgs e)
		{
			base.OnOpened(e);
			panel.Focus();
		}
	}
}
