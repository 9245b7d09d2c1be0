using System.ComponentModel.Design;

using Resources;

namespace UIControls.Configuration
{
	/// <summary>
	/// Information about configuration panel for tooltips
	/// </summary>
	internal class ToolTipAppearanceConfigPanelInfo : ConfigPanelInfoBase
	{
		#region Constants
		private const string PanelID = "ToolTipAppearanceConfigPanel";
		#endregion

		#region Constructor

		/// <summary>
		/// ParentID places this page beneath the theme panel. It must equal that panel's ID
		/// exactly, or the tooltip page has no parent to attach to.
		/// </summary>
		public ToolTipAppearanceConfigPanelInfo()
			: base(PanelID) {
			ParentID = "ThemePanel";
		} 

		#endregion

		#region ConfigPanelInfoBase Members
		/// <summary>
		/// Always overriden. Creates new instance of panel for configuration.
		/// </summary>
		public override ConfigPanelBase CreatePanel() {
			// The panel gets the same PanelID as this info object, so the two stay linked by one
			// ID.
			return new ToolTipAppearanceConfigPanel(PanelID);
		}

		/// <summary>
		/// Translates all info to other language
		/// </summary>
		public override void Translate() {
			base.Translate();
			Text = Resources.Strings.ToolTipAppearanceConfigPanel.PanelText;
		}
		#endregion
	}
}
