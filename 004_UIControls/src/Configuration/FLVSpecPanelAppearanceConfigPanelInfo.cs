using Resources;

namespace UIControls.Configuration
{
  /// <summary>
  /// Contains configuration info about file list view special panel appearance configuration panel.
  /// </summary>
  public class FLVSpecPanelAppearanceConfigPanelInfo: ConfigPanelInfoBase
  {
    private const string PanelID = "FileListViewSpecialPanelAppearance";

    /// <summary>
    /// Creates new instance of the class.
    /// </summary>
    public FLVSpecPanelAppearanceConfigPanelInfo()
      : base(PanelID)
    {
      // The special-panel appearance page appears as a child of the list panel appearance page.
      ParentID = "ListPanelAppearance";
    }

    /// <summary>
    /// Creates new instance of the config panel.
    /// </summary>
    public override ConfigPanelBase CreatePanel()
    {
      // The panel gets the same ID as this info entry so both refer to the same page.
      return new FLVSpecPanelAppearanceConfigPanel(PanelID);
    }

    /// <summary>
    /// Translates static texts
    /// </summary>
    public override void Translate()
    {
      base.Translate();
      // The base translation runs first, and then the page's own caption is set.
      this.Text = Strings.FileListViewSpecPanelAppearanceConfiguration.PanelText;
    }
  }
}
