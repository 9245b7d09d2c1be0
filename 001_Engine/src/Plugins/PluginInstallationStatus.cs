/*
 * Enum of plugin installation states; Installed is the zero value.
 */
namespace Engine.Plugins
{
    public enum PluginInstallationStatus
    {
        Installed,
        Registered,
        Uninstalling,
        Uninstalled,
        Upgraded
    }
}
