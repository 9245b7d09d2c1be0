/*
 * Combo box offering the four plugin load security levels with localized captions. Translate, run
 * by the constructor, rebuilds the list between BeginUpdate and EndUpdate and then restores the
 * level that was selected.
 */
using Resources;
using UIControls.Controls;

namespace UIControls.Configuration.Controls
{
	public class PluginSecurityComboBox : AdvancedComboBox<Engine.Plugins.PluginLoadSecurity>, ITranslatable	
	{
		public PluginSecurityComboBox()
		{
			Translate();
		}

		public void Translate()
		{
			// When ResourceHQ.DesignMode is set, the item list is left untouched.
			if (ResourceHQ.DesignMode) 
				return;

			BeginUpdate();

			Engine.Plugins.PluginLoadSecurity currentItem = SelectedItem;
			
			Items.Clear();
			
			Items.Add(new ComboBoxItem(Strings.Enums.PluginSecurity_DontLoadPlugins,
				Engine.Plugins.PluginLoadSecurity.DontLoadPlugins));

			Items.Add(new ComboBoxItem(Strings.Enums.PluginSecurity_OnlyOfficialPlugins,
				Engine.Plugins.PluginLoadSecurity.OnlyOfficialPlugins));

			Items.Add(new ComboBoxItem(Strings.Enums.PluginSecurity_OnlyTrustedPlugins,
				Engine.Plugins.PluginLoadSecurity.OnlyTrustedPlugins));

			Items.Add(new ComboBoxItem(Strings.Enums.PluginSecurity_NoRestrictions,
				Engine.Plugins.PluginLoadSecurity.NoRestriction));

			SelectedItem = currentItem;
			
			EndUpdate();
		}
	}
}
