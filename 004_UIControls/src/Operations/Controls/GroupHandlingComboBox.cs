/*
 * Offers the two GroupHandling choices under translated captions; Translate rebuilds the list on
 * construction and whenever it is called again.
 */
using UIControls.Controls;
using Engine.Operations.Convert;
using Resources;

namespace UIControls.Operations.Controls
{
	public class GroupHandlingComboBox
		: AdvancedComboBox<GroupHandling>, ITranslatable
	{
		public GroupHandlingComboBox()
		{
			Translate();
		}

		#region ITranslatable Members

		public void Translate()
		{
			// At design time the list stays empty.
			if(ResourceHQ.DesignMode) return;

			// The selection is read before Items.Clear and set back after the new captions are
			// added, so a language change keeps the chosen value.
			GroupHandling selected = this.SelectedItem;
			this.Items.Clear();
			
			this.Items.Add(new ComboBoxItem(Resources.Strings.FileListProcessor.GroupHandling_DontUseGrouping, GroupHandling.DontUseGrouping));
			this.Items.Add(new ComboBoxItem(Resources.Strings.FileListProcessor.GroupHandling_GroupByFolder, GroupHandling.GroupByFolder));

			this.SelectedItem = selected;
		}

		#endregion ITranslatable Members
	}
}
