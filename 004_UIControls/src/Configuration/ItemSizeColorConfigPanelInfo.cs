/*
 * Describes the item size and color config panel: it registers under a fixed ID with "ThemePanel"
 * as its parent, creates the matching panel on demand and takes its text from localized strings.
 */
using Engine;
using Resources;
using static Resources.Strings;

namespace UIControls.Configuration
{
	/// <summary>
	/// Information about the color and size of lines config panel.
	/// </summary>
	public class ItemSizeColorConfigPanelInfo : ConfigPanelInfoBase
	{
		#region Constants
		private const string PanelID	= "ItemSizeColorConfigPanel";
		#endregion

		public ItemSizeColorConfigPanelInfo( ) : base( PanelID )
		{
			ParentID						= "ThemePanel";
		}

		#region Overriden methods
		public override ConfigPanelBase CreatePanel( )
		{
			return new ItemSizeColorConfigPanel( ID );
		}
		#endregion

		#region ITranslatable implementation
		public override void Translate( )
		{
			// The base translation runs first, and then Text is overwritten with this panel's own
			// string.
			base.Translate( );

			Text = ItemSizeColorConfiguration.PanelText;
		}
		#endregion
	}
}
