using Resources;

namespace UIControls.Configuration
{
  /// <summary>
  /// Contains configuration info abotu font configuration panel.
  /// </summary>
  class FontConfigPanelInfo: ConfigPanelInfoBase
  {
    private const string PanelID = "Fonts";

    /// <summary>
    /// Creates new instance of the class.
    /// </summary>
    public FontConfigPanelInfo()
      : base(PanelID)
    {
      // Under the theme panel, the fonts page appears as a child page.
      ParentID = "ThemePanel";
    }

    /// <summary>
    /// Creates a new instance of the config panel.
    /// </summary>
    public override ConfigPanelBase CreatePanel()
    {
      // The panel gets the same ID as this info entry so both refer to the same page.
      return new FontConfigPanel(PanelID);
    }

    /// <summary>
    /// Translates static texts
    /// </summary>
    public override void Translate()
    {
      base.Translate();
      this.Text = Strings.FontConfiguration.PanelText;
    }
  }
}
