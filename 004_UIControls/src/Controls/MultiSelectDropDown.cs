using System;
using System.Windows.Forms;

namespace UIControls.Controls
{
	/// <summary>
	/// Drop-down of a <see cref="MultiSelectComboBox{TItem}"/>: hosts the check box panel of the
	/// items. Accepting the selection in the panel closes it.
	/// </summary>
	internal class MultiSelectDropDown<TItem> : ToolStripDropDown
		where TItem : IComparable
	{
		private readonly MultiSelectPanelT<TItem> panel;

		/// <summary>
		/// Gets the panel of the items.
		/// </summary>
		public MultiSelectPanelT<TItem> Panel
		{
			get { return panel; }
		}

		public MultiSelectDropDown(MultiSelectComboBox<TItem>.ComboBoxItem[] items)
		{
			panel = new MultiSelectPanelT<TItem>();
			panel.Items = items;
			panel.SelectionAccepted += panel_SelectionAccepted;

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

		private void panel_SelectionAccepted(object sender, EventArgs e)
		{
			Close();
		}
	}
}
