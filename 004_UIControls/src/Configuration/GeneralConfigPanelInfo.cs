using Resources;

namespace UIControls.Configuration
{
    /// <summary>
    /// Entry for the general settings page (language and application update), registered under
    /// the "GeneralConfigPanel" ID.
    /// </summary>
    class GeneralConfigPanelInfo : ConfigPanelInfoBase
    {
        public GeneralConfigPanelInfo()
            : base("GeneralConfigPanel")
        { }

        public override ConfigPanelBase CreatePanel()
        {
            return new GeneralConfigPanel(ID);
        }

        public override void Translate()
        {
            base.Translate();
            this.Text = Strings.GlobalConfiguration.PanelText;
        }
    }
}
