using Resources;

namespace UIControls.Configuration
{
    /// <summary>
    /// Entry for the file list appearance page, registered under the "ListPanelAppearance" ID
    /// beneath the theme panel; the header, special panel and scroll bar pages sit under it.
    /// </summary>
    class FLVAppearanceConfigPanelInfo : ConfigPanelInfoBase
    {
        public FLVAppearanceConfigPanelInfo()
            : base(ConfigPanelService.WellKnownConfigPanelIDs.ListPanelAppearance)
        {
            ParentID = ConfigPanelService.WellKnownConfigPanelIDs.ThemeCustomization;
        }

        public override ConfigPanelBase CreatePanel()
        {
            return new FLVAppearanceConfigPanel(ID);
        }

        public override void Translate()
        {
            base.Translate();
            this.Text = Strings.FileListViewAppearanceConfiguration.PanelText;
        }
    }
}
