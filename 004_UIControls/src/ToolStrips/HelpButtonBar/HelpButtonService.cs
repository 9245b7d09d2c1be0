/*
 * Keeps help buttons in a dictionary keyed by Keys, where a key combines the key with its Shift,
 * Control and Alt flags. Lookups return copies of the stored buttons sorted by Order and wrapped
 * read-only. GetHelpButtons also drops hidden buttons and any whose modifier flags differ from the
 * request.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Engine;

namespace UIControls.ToolStrips.HelpButtonBar
{
  internal class HelpButtonService : IHelpButtonService
  {
    #region construction

    public HelpButtonService() { }

    #endregion

    #region IHelpButtonService

    public bool RegisterButton(HelpButtonInfoBase buttonInfo)
    {
      if (buttonInfo == null)
        return false;

      var key = buttonInfo.Key;
      // Registering the same instance again returns true. Another button with the same key returns
      // false and does not replace the stored one.
      if (buttons.ContainsKey(key))
        return object.ReferenceEquals(buttonInfo, buttons[key]);
      buttons.Add(key, buttonInfo);
      return true;
    }


    public bool UnregisterButton(Keys button)
    {
      if (buttons.ContainsKey(button))
        buttons.Remove(button);

      // This method returns true whether or not the key was registered.
      return true;
    }

    #endregion

    private Dictionary<Keys, HelpButtonInfoBase> buttons = new Dictionary<Keys, HelpButtonInfoBase>();

    #region IHelpButtonService Members


    public Engine.IReadOnlyList<HelpButtonInfoBase> GetAllHelpButtons()
    {
      var list = new List<HelpButtonInfoBase>(buttons.Values);
      list.Sort((a, b) => a.Order.CompareTo(b.Order));
      return new ReadOnlyList<HelpButtonInfoBase>(list);
    }

    public Engine.IReadOnlyList<HelpButtonInfoBase> GetHelpButtons(Keys modifiers)
    {
      bool shift = modifiers.HasFlag(Keys.Shift);
      bool ctrl = modifiers.HasFlag(Keys.Control);
      bool alt = modifiers.HasFlag(Keys.Alt);

      // A fresh context is created on every call, and each button's visibility is checked against
      // it.
      var context = new HelpButtonContext();
      var list = new List<HelpButtonInfoBase>(buttons.Values);
      // i advances only when the item is kept, because RemoveAt shifts the next item into slot i.
      for (int i = 0; i < list.Count; )
      {
        var item = list[i];
        // Modifiers must match exactly. For Shift requested, a button keyed F1|Shift|Control is
        // dropped because its Control flag differs.
        if (!item.GetIsVisible(context) ||
            item.Key.HasFlag(Keys.Shift) != shift ||
            item.Key.HasFlag(Keys.Control) != ctrl ||
            item.Key.HasFlag(Keys.Alt) != alt)
        {
          list.RemoveAt(i);
        }
        else
          i++;
      }

      list.Sort((a, b) => a.Order.CompareTo(b.Order));
      return new ReadOnlyList<HelpButtonInfoBase>(list);
    }

    #endregion
  }
}
