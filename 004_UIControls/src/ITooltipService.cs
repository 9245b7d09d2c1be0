/*
 * Declares showing and hiding tooltips, addressed either by control or by TooltipSettings, with
 * one item or an array of items.
 */
using System.Windows.Forms;
using UIControls.Tooltip;

namespace UIControls
{
    public interface ITooltipService
    {
        void ShowTooltip(Control control, TooltipItemBase item);
        void ShowTooltip(Control control, TooltipItemBase[] items);
        void ShowTooltip(TooltipSettings settings, TooltipItemBase item);
        void ShowTooltip(TooltipSettings settings, TooltipItemBase[] items);
        void HideTooltip(Control control);
        void HideTooltip(TooltipSettings settings);

        bool HasTooltip(Control control);
        /// <summary>
        /// Fetches the settings of a control's tooltip.
        /// </summary>
        TooltipSettings GetTooltip(Control control);

        /// <summary>
        /// Passes a key to the tooltip described by the settings and returns a bool.
        /// </summary>
        bool DoKeyPress(TooltipSettings settings, Keys key);
    }
}
