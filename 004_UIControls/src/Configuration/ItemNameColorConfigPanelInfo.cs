/*
 * Describes the item name color configuration panel, placed under the "ThemePanel" parent. It
 * creates a new ItemNameColorConfigPanel with this info's ID on each CreatePanel call and reloads
 * its caption on Translate.
 */
using System;
using Engine.Configuration;

namespace UIControls.Configuration
{
	public class ItemNameColorConfigPanelInfo : ConfigPanelInfoBase
	{
		private const String PanelID = "ItemNameColorConfigPanel";

		public ItemNameColorConfigPanelInfo()
			: base(PanelID)
		{
			ParentID = "ThemePanel";
		}

		public override ConfigPanelBase CreatePanel()
		{
			return new ItemNameColorConfigPanel(ID);
		}

		public override void Translate()
		{
			base.Translate();
			Text = Resources.Strings.ItemNameColorConfiguration.PanelText;
		}
	}
}
