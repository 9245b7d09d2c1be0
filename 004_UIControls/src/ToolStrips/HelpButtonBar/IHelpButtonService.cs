/*
 * Declares help buttons that are registered by info and removed by Keys, listed either all
 * together or for a given modifier combination.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using Engine;

namespace UIControls.ToolStrips.HelpButtonBar
{
    public interface IHelpButtonService
    {
        bool RegisterButton(HelpButtonInfoBase buttonInfo);
        bool UnregisterButton(Keys button);
        Engine.IReadOnlyList<HelpButtonInfoBase> GetAllHelpButtons();
        Engine.IReadOnlyList<HelpButtonInfoBase> GetHelpButtons(Keys modifiers);
    }
}
