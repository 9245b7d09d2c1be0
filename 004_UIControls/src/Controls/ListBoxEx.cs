/*
 * Makes ListBox's protected item refresh methods public so outside code can redraw items.
 */
using System.Windows.Forms;

namespace UIControls.Controls
{
	public class ListBoxEx : ListBox
	{
		public new void RefreshItems()
		{
			base.RefreshItems();
		}

		public new void RefreshItem(int index)
		{
			base.RefreshItem(index);
		}
	}
}
