/*
 * Enum of plugin status change kinds; None is the zero value.
 */
namespace Engine.Plugins
{
	public enum PluginStatusUpdateType
	{
		None,
		Enabled,
		Disabled,
		NewlyInstalled,
		Uninstalled,
	}
}
