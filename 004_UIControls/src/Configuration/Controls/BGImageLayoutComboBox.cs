/*
 * Fills a combo box with the eight background image layout styles, each under its localized name,
 * and the constructor calls Translate so the list exists as soon as the control is created.
 */
using UIControls.FilePanelControl.Settings;
using Resources;
using UIControls.Controls;

namespace UIControls.Configuration.Controls
{
	public class BGImageLayoutComboBox : AdvancedComboBox<BackgroundImageLayoutStyle>, ITranslatable
	{
		public BGImageLayoutComboBox()
		{
			Translate();
		}

		public void Translate()
		{
			// In design mode no items are added, so the designer shows an empty list.
			if(ResourceHQ.DesignMode) return;

			// The selection is read before Items.Clear empties the list and assigned back after
			// all eight items are re-added, so relabeling keeps the chosen style selected.
			var oldSelection = SelectedItem;
			Items.Clear();
			Items.Add(new ComboBoxItem(Strings.Enums.BGL_ControlFixed, BackgroundImageLayoutStyle.ControlFixed));
			Items.Add(new ComboBoxItem(Strings.Enums.BGL_FormFixed, BackgroundImageLayoutStyle.FormFixed));
			Items.Add(new ComboBoxItem(Strings.Enums.BGL_ScreenFixed, BackgroundImageLayoutStyle.ScreenFixed));
			Items.Add(new ComboBoxItem(Strings.Enums.BGL_Center, BackgroundImageLayoutStyle.Center));
			Items.Add(new ComboBoxItem(Strings.Enums.BGL_Scretch, BackgroundImageLayoutStyle.Scretch));
			Items.Add(new ComboBoxItem(Strings.Enums.BGL_ScretchKeepAspectFull, BackgroundImageLayoutStyle.ScretchKeepAspectFull));
			Items.Add(new ComboBoxItem(Strings.Enums.BGL_ScretchKeepAspectFill, BackgroundImageLayoutStyle.ScretchKeepAspectFill));
			Items.Add(new ComboBoxItem(Strings.Enums.BGL_Tile, BackgroundImageLayoutStyle.Tile));

			SelectedItem = oldSelection;
		}
	}
}
