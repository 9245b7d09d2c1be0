/*
 * Enum of plugin runtime states; None is the zero value.
 */
namespace Engine.Plugins
{
    public enum PluginStatus
    {
        None,
        Loaded,
        Disabled,

        ErrorDuringLoad,
        ErrorDuringUsage,
        Warnings,
        Uninstalled
    }
}
