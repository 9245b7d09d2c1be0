/*
 * Describes the list-panel settings page with the ID "ListPanelSettings": CreatePanel builds a new
 * FLVMainConfigPanel with that ID, and Translate sets the localized caption after the base
 * translation.
 */
using Resources;

namespace UIControls.Configuration
{
    class FLVMainConfigPanelInfo : ConfigPanelInfoBase
    {
        public FLVMainConfigPanelInfo()
            : base("ListPanelSettings")
        { }

        public override ConfigPanelBase CreatePanel()
        {
            return new FLVMainConfigPanel(ID);
        }

        public override void Translate()
        {
            base.Translate();
            this.Text = Strings.FileListViewMainConfiguration.PanelText;
        }
    }
}
