namespace UIControls.ToolStrips.HelpButtonBar.Behaviors
{
  /// <summary>
  /// Fixed states: the button is always visible or always hidden, and always enabled or always
  /// disabled (disabled stands for a function that is not implemented yet).
  /// </summary>
  public sealed class BasicBehavior : HelpButtonBehavior
  {
    private readonly bool isVisible;
    private readonly bool isEnabled;

    public override bool IsEnabled
    {
      get { return isEnabled; }
    }

    public override bool IsVisible
    {
      get { return isVisible; }
    }

    public BasicBehavior(bool isVisible, bool isEnabled)
    {
      this.isVisible = isVisible;
      this.isEnabled = isEnabled;
    }
  }
}
