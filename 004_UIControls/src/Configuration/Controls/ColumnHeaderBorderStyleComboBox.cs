/*
 * Combo box that lists the four column header border styles with localized captions, with an icon
 * on the solid-line entry only. The constructor fills it through Translate, which can be called
 * again later to rebuild the captions.
 */
using Resources;
using UIControls.Controls;
using UIControls.FilePanelControl.Settings;

namespace UIControls.Configuration.Controls
{
	public class ColumnHeaderBorderStyleComboBox : AdvancedComboBox<UIControls.FilePanelControl.Settings.ColumnHeaderBorderStyle>, ITranslatable 
	{
		public ColumnHeaderBorderStyleComboBox()
		{
			Translate();
		}

		public void Translate()
		{
			if (ResourceHQ.DesignMode) 
				return;

			// Read before Items.Clear so the chosen style survives the rebuild; it is restored at
			// the end, once the new items exist.
			UIControls.FilePanelControl.Settings.ColumnHeaderBorderStyle currentItem = SelectedItem;

			Items.Clear();

			Items.Add(new ComboBoxItem(Strings.Enums.ColumnHeaderBorderStyle_None,
				UIControls.FilePanelControl.Settings.ColumnHeaderBorderStyle.None));
            
            Items.Add(new ComboBoxItem(Resources.Images.DashStyles_Solid_16,
                Strings.Enums.ColumnHeaderBorderStyle_Solid,
                UIControls.FilePanelControl.Settings.ColumnHeaderBorderStyle.SolidLine));

			Items.Add(new ComboBoxItem(Strings.Enums.ColumnHeaderBorderStyle_Raised3D,
				UIControls.FilePanelControl.Settings.ColumnHeaderBorderStyle.Raised3D));

			Items.Add(new ComboBoxItem(Strings.Enums.ColumnHeaderBorderStyle_Sunken3D,
				UIControls.FilePanelControl.Settings.ColumnHeaderBorderStyle.Sunken3D));


			SelectedItem = currentItem;
		}
	}
}
