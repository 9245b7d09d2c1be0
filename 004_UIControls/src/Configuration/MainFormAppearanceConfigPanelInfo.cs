/*
 * Describes the main form appearance panel for the configuration tree. It sits under the
 * ThemePanel entry, builds its panel with the same ID it registers, and takes its caption from the
 * localized strings.
 */
using System;

namespace UIControls.Configuration
{
    using Resources;
    public class MainFormAppearanceConfigPanelInfo : ConfigPanelInfoBase
    {
        private const String PanelID = "MainFormAppearance";
        public MainFormAppearanceConfigPanelInfo()
            : base(PanelID)
        {
            ParentID = "ThemePanel";
        }
        public override ConfigPanelBase CreatePanel()
        {
            return new MainFormAppearanceConfigPanel(PanelID);
        }

        public override void Translate()
        {
            base.Translate();
            Text = Strings.MainFormAppearanceConfiguration.PanelText;

        }
    }
}
