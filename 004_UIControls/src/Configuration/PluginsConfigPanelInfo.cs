using Resources;
using static Resources.Strings;

namespace UIControls.Configuration
{
	/// <summary>
	/// PluginInformation ConfigPanel
	/// </summary>
	internal class PluginsConfigPanelInfo : ConfigPanelInfoBase
	{
		/// <summary>
		/// Class constructor
		/// </summary>
		public PluginsConfigPanelInfo()
			: base(ConfigPanelService.WellKnownConfigPanelIDs.Plugins)
		{}

		/// <summary>
		/// Create ConfigPanel
		/// </summary>
		public override ConfigPanelBase CreatePanel()
		{
			// The panel gets the same ID as this info, the Plugins ID.
			return new PluginsConfigPanel(ID);
		}

		/// <summary>
		/// Translate for localization
		/// </summary>
		public override void Translate()
		{
			// Base translation runs first; then Text is replaced with the plugin panel caption.
			base.Translate();
			Text = PluginMainConfiguration.PanelText;
		}
	}
}
