/*
 * Describes the theme settings page with the ID "ThemePanel": each CreatePanel call returns a new
 * ThemePanel for that ID, and Translate sets its localized caption after the base translation.
 */
using Resources;

namespace UIControls.Configuration
{
    class ThemePanelInfo : ConfigPanelInfoBase 
    {
        public ThemePanelInfo ()
            : base ("ThemePanel")
        { }

        public override ConfigPanelBase CreatePanel()
        {
            return new ThemePanel (ID);
        }

        public override void Translate()
        {
            base.Translate();
            this.Text = Strings.ThemeConfiguration.PanelText;
        }
    }
}
