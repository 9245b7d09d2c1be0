/*
 * Validates and runs the register and unregister actions through IPluginManagerService. Register
 * passes an existing file, described in the argument check as a plugin info XML or an assembly, to
 * the service with false as its second argument. Unregister checks that the GUID is present in
 * PluginXML.PluginConfig, then passes whether the current action is Uninstall. In both cases the
 * service's log items are copied into the Result.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Engine;
using Engine.Configuration;
using Engine.Plugins;

namespace PluginManager
{
  internal static class Manage_Register
  {
    public static void CheckOptions(CommandLineOptions options, Result result, bool register)
    {
      if (!options.WaitForExit && Program.IsApplicationRunning())
      {
        result.AddMessage(LogItemType.Error,
          "EvteVia is running. Changing the config file is not possible while it is running.");
      }
      else if (register)
        CheckOptions_Register(options, result);
      else
        CheckOptions_Unregister(options, result);
    }


    private static void CheckOptions_Register(CommandLineOptions options, Result result)
    {
      if (options.CmdLineArgs.Count != 1)
      {
        result.AddMessage(LogItemType.Error,
          "One existing file must be given. It can be the plugin info xml or the plugin assembly.");
      }
      else if (!File.Exists(options.CmdLineArgs[0]))
      {
        result.AddMessage(LogItemType.Error,
          "The given file parameter cannot be found on:\n{0}", options.CmdLineArgs[0]);
      }
    }


    /// <summary>
    /// Only the argument count is checked here; the GUID format is validated in UnregisterPlugin.
    /// </summary>
    private static void CheckOptions_Unregister(CommandLineOptions options, Result result)
    {
      if (options.CmdLineArgs.Count != 1)
      {
        result.AddMessage(LogItemType.Error, 
          "One parameter must be given: The plugin ID.");
      }
    }


    public static void RegisterPlugin(CommandLineOptions options, Result result)
    {
      // Any error from CheckOptions stops here, so CmdLineArgs[0] below exists when CheckOptions
      // ran first.
      if(result.HasError) return;

      if(!Program.TestRunninApplication())
        return;

      string targetFilePath = options.CmdLineArgs[0];
      IPluginManagerService pluginService = Services.Get<IPluginManagerService>();

      List<LogItem> loadingLogs = new List<LogItem>();
      pluginService.RegisterPlugin(targetFilePath, false, loadingLogs);
      
      result.AddMessages(loadingLogs);
    }


    public static void UnregisterPlugin(CommandLineOptions options, Result result)
    {
      if(result.HasError) return;

      if(!Program.TestRunninApplication())
        return;

      PluginsSection pluginSection = PluginXML.PluginConfig;

      string pluginIdString = options.CmdLineArgs[0];
      // Text that is not a valid GUID is reported as an error, since the check pass verifies the
      // argument count only.
      Guid pluginID;
      if (!Guid.TryParse(pluginIdString, out pluginID))
      {
        result.AddMessage(LogItemType.Error, "Given plugin ID is not valid: {0}", pluginIdString);
        return;
      }

      // Checked against the loaded section, so an unknown ID produces a plain error and the
      // service is not called.
      if (!pluginSection.ContainsPluginInfo(pluginID))
      {
        result.AddMessage(LogItemType.Error, "Given plugin ID cannot be found: {0}", pluginIdString);
      }
      else
      {
        IPluginManagerService pluginService = Services.Get<IPluginManagerService>();

        List<LogItem> unloadingLogs = new List<LogItem>();
        // The second argument is true only when this runs as part of the Uninstall action; for a
        // plain unregister it is false.
        pluginService.UnregisterPlugin(pluginID, options.Action == ManagerAction.Uninstall, unloadingLogs);

        result.AddMessages(unloadingLogs);
      }
    }
  }
}
