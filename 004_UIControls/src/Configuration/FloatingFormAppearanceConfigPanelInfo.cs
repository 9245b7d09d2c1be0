/*
 * Describes the floating form appearance panel for the configuration tree. It sits under the panel
 * whose ID is ThemePanel, creates its panel with its own ID, and takes its caption from the
 * localized strings.
 */
using System;

namespace UIControls.Configuration
{
    using Resources;
    class FloatingFormAppearanceConfigPanelInfo : ConfigPanelInfoBase
    {
        private const String PanelID = "FloatingFormAppearanceConfigPanel";
        public FloatingFormAppearanceConfigPanelInfo()
            : base(PanelID)
        {
            ParentID = "ThemePanel";
        }

        public override ConfigPanelBase CreatePanel()
        {
            return new FloatingFormAppearanceConfigPanel(PanelID);
        }

        public override void Translate()
        {
            base.Translate();
            Text = Strings.FloatingFormAppearanceConfigPanel.PanelText;
        }
    }
}
