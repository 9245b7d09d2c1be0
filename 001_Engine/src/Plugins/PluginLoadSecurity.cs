/*
 * Enum of plugin load restriction levels, from loading none to no restriction.
 */
namespace Engine.Plugins
{
    public enum PluginLoadSecurity
    {
        DontLoadPlugins,
        OnlyOfficialPlugins,
        OnlyTrustedPlugins,
        NoRestriction
    }
}
