/*
 * Builds a help button behavior whose enabled and visible states come from delegates chosen at
 * construction. Each getter calls its delegate on every read, so a supplied function is evaluated
 * afresh each time.
 */
using System;

namespace UIControls.ToolStrips.HelpButtonBar.Behaviors
{
  public sealed class CustomizableBehavior : HelpButtonBehavior
  {
    private Func<bool> isEnabledFunc;
    private Func<bool> isVisibleFunc;

    public override bool IsEnabled 
    {
      get { return isEnabledFunc(); }
    }

    public override bool IsVisible
    {
      get { return isVisibleFunc(); }
    }

    /// <summary>
    /// A non-null function always wins over its constant, which is used only when the function is
    /// null. With no arguments the button is enabled but hidden.
    /// </summary>
    public CustomizableBehavior(Func<bool> isEnabledFunc = null, Func<bool> isVisibleFunc = null,
      bool isEnabledConst = true, bool isVisibleConst = false)
    {
      if (isEnabledFunc != null)
        this.isEnabledFunc = isEnabledFunc;
      else if (isEnabledConst)
        this.isEnabledFunc = () => true;
      else
        this.isEnabledFunc = () => false;
      
      if (isVisibleFunc != null)
        this.isVisibleFunc = isVisibleFunc;
      else if (isVisibleConst)
        this.isVisibleFunc = () => true;
      else
        this.isVisibleFunc = () => false;
    }
  }
}
