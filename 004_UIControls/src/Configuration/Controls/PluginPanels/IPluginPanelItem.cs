/*
 * Exposes, read-only, the Plugin a configuration panel item stands for.
 */
using Engine.Plugins;

namespace UIControls.Configuration.Controls.PluginPanels
{
    public interface IPluginPanelItem
    {
        Plugin Plugin { get; }
    }
}
