/*
 * Holds the plugin configuration section shared by all actions. LoadPluginXML initializes the
 * engine, points the config service's plugin file at TargetConfigPath, loads it and keeps the
 * "Plugins" section. The Manage_ classes then read and change that section, and SavePluginXML asks
 * the config service to save everything.
 */
using System.IO;

using Engine;
using Engine.Configuration;
using Engine.Plugins;

namespace PluginManager
{
  internal static class PluginXML
  {
    private static PluginsSection pluginConfig;
    public static PluginsSection PluginConfig { get { return pluginConfig; } }


    public static void CheckParameters(CommandLineOptions options, Result result)
    {
      if (!File.Exists(options.TargetConfigPath))
      {
        // A missing config file is only a warning, so the run goes on.
        result.AddMessage(LogItemType.Warning, 
          "The {0} file cannot be found on:\n{1}", "EvteVia.Plugins.config", options.TargetConfigPath);
      }
    }


    public static void LoadPluginXML(CommandLineOptions options, Result result)
    {
      // Initialize engine for this application.
      EngineHQ.Initialize();

      // Check out the configuration service.
      IConfigService currentConfig = Services.Get<IConfigService>();

      currentConfig.Plugins.FileName = Path.GetFileName(options.TargetConfigPath);
      currentConfig.Plugins.Folder = Path.GetDirectoryName(options.TargetConfigPath);

      // Try to load the Plugin section.
      currentConfig.Plugins.Load();
      pluginConfig = currentConfig.Plugins.GetSectionByID("Plugins") as PluginsSection;
    }


    public static void SavePluginXML()
    {
      if (pluginConfig == null) 
        return;

      IConfigService currentConfig = Services.Get<IConfigService>();
      currentConfig.SaveAll();
    }
  }
}
