/*
 * Edits three plugin settings in the config service's "Plugins" section: load security, update
 * manner and update frequency. ResetCore copies the section's values into the combo boxes, and
 * ApplyCore writes the selections back. A selection change in any combo marks the panel changed,
 * except during ResetCore or Translate, which raise isFillData while they set the values
 * themselves.
 */
using System;
using Engine;
using Engine.Configuration;
using Engine.Plugins;
using Resources;
using static Resources.Strings;

namespace UIControls.Configuration
{
	/// <summary>
	/// Config panel for plugins.
	/// </summary>
	public partial class PluginsConfigPanel : ConfigPanelBase
	{
		#region Fields
		/// <summary>
		/// True while code fills the combos, so their SelectedIndexChanged events do not set
		/// IsChanged.
		/// </summary>
		private bool isFillData = false;
		#endregion

		#region Constructors
		public PluginsConfigPanel( )
		{
			InitializeComponent( );
		}

		public PluginsConfigPanel( string id ) : this( )
		{
			ID = id;
		}
		#endregion

		#region Private methods
		protected override bool ApplyCore( )
		{
			// Get the config section
			IConfigService configService = Services.Get<IConfigService>( );
			// This is the same "Plugins" section that ResetCore reads from.
			PluginsSection plugins = configService.Plugins.GetSectionByID( "Plugins" ) as PluginsSection;

			// Change the plugin configuration
			plugins.PluginLoadSecurity		= comboPluginSecurity.SelectedItem;
			plugins.UpdateManner			= comboPluginUpdateManner.SelectedItem;
			plugins.UpdateFrequency			= comboUpdateFrequency.SelectedItem;

			// Every apply reports success, because no selection is rejected.
			return true;
		}

		protected override void ResetCore( )
		{
			isFillData = true;

			// Get the config section
			IConfigService configService = Services.Get<IConfigService>( );
			PluginsSection plugins = configService.Plugins.GetSectionByID( "Plugins" ) as PluginsSection;

			comboPluginSecurity.SelectedItem		= plugins.PluginLoadSecurity;
			comboPluginUpdateManner.SelectedItem	= plugins.UpdateManner;
			comboUpdateFrequency.SelectedItem		= plugins.UpdateFrequency;

			isFillData = false;
		}
		#endregion

		#region ITranslatable implementation
		public override void Translate( )
		{
			base.Translate( );

			isFillData = true;

			groupLinePluginSettings.Text		= PluginMainConfiguration.PluginSettingsGroup;

			labelPluginSecurity.Text			= PluginMainConfiguration.PluginSecurityLabel;
			labelUpdateFrequency.Text			= PluginMainConfiguration.PluginUpdateFrequencyLabel;
			labelUpdateManner.Text				= PluginMainConfiguration.PluginUpdateMannerLabel;

			// isFillData stays set while each combo retranslates, so any selection events they
			// raise do not count as user edits.
			comboPluginSecurity.Translate( );
			comboPluginUpdateManner.Translate( );
			comboUpdateFrequency.Translate( );

			isFillData = false;
		}
		#endregion

		#region Events
		/// <summary>
		/// Skipped while isFillData is set; otherwise any selection change sets IsChanged.
		/// </summary>
		private void combo_SelectedIndexChanged( object sender, EventArgs e )
		{ if( !isFillData ) IsChanged = true; }
		#endregion
	}
}
