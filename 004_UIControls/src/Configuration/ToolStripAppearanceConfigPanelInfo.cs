/*
 * Describes the tool strip appearance panel for the configuration tree. It sits under the
 * ThemePanel entry, builds its panel with the same ID it registers, and takes its caption from the
 * localized strings.
 */
using System;

namespace UIControls.Configuration
{
    using Resources;
    class ToolStripAppearanceConfigPanelInfo : ConfigPanelInfoBase
    {
        private const String PanelID = "ToolStripAppearanceConfigPanel";
        public ToolStripAppearanceConfigPanelInfo()
            : base(PanelID)
        {
            ParentID = "ThemePanel";
        }

        public override ConfigPanelBase CreatePanel()
        {
            return new ToolStripAppearanceConfigPanel(PanelID);
        }

        public override void Translate()
        {
            base.Translate();
            Text = Strings.ToolStripAppearanceConfigPanel.PanelText;
        }
    }
}
