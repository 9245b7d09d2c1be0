/*
 * Validates and runs the install and uninstall actions through the engine's IPluginManagerService.
 * Install takes a package file path. Uninstall takes a plugin GUID that must already be present in
 * PluginXML.PluginConfig. Both copy the service's log items into the shared Result, where any
 * error entry marks the run as failed.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Engine;
using Engine.Configuration;
using Engine.Plugins;

namespace PluginManager
{
  internal static class Manage_Install
  {
    /// <summary>
    /// As with the other actions that change the config, a running application is an error unless
    /// WaitForExit is set. The install flag picks between a file-existence check and a bare
    /// argument-count check.
    /// </summary>
    public static void CheckOptions(CommandLineOptions options, Result result, bool install)
    {
      if (!options.WaitForExit && Program.IsApplicationRunning())
      {
        result.AddMessage(LogItemType.Error, 
          "EvteVia is running. Changing the config file is not possible while it is running.");
      }
      else if (install)
        CheckOptions_Install(options, result);
      else
        CheckOptions_Uninstall(options, result);
    }


    private static void CheckOptions_Install(CommandLineOptions options, Result result)
    {
      if (options.CmdLineArgs.Count != 1)
      {
        result.AddMessage(LogItemType.Error,
          "One existing file must be given: The plugin package to install.");
      }
      else if (!File.Exists(options.CmdLineArgs[0]))
      {
        result.AddMessage(LogItemType.Error,
          "The given file parameter cannot be found on:\n{0}", options.CmdLineArgs[0]);
      }
    }


    private static void CheckOptions_Uninstall(CommandLineOptions options, Result result)
    {
      if (options.CmdLineArgs.Count != 1)
      {
        result.AddMessage(LogItemType.Error, 
          "One parameter must be given: The plugin ID.");
      }
    }


    public static void InstallPlugin(CommandLineOptions options, Result result)
    {
      // Avoid coding error
      if (options == null || result == null) 
        return;

      if (result.HasError) 
        return;

      // Check program run
      if(!Program.TestRunninApplication())
        return;

      string targetFilePath = options.CmdLineArgs[0];
      IPluginManagerService pluginService = Services.Get<IPluginManagerService>();
      
      // The service writes its progress into this list. An exception during install becomes one
      // more error entry, so whatever was logged before the failure is still reported.
      List<LogItem> loadingLogs = new List<LogItem>();
      try
      {
        pluginService.InstallPlugin(targetFilePath, loadingLogs);
      }
      catch (Exception error)
      {
        loadingLogs.Add(new LogItem(LogItemType.Error, "The plugin package cannot be installed. Error message:\n{0}", error.Message));
      }
      
      // AddMessages re-adds each entry by its type, so error items from the service set the Result
      // to failure.
      result.AddMessages(loadingLogs);
    }


    public static void UninstallPlugin(CommandLineOptions options, Result result)
    {
      // Avoid coding error
      if (options == null || result == null)
        return;

      if (result.HasError) 
        return;

      // Check program run
      if(!Program.TestRunninApplication())
        return;

      string pluginIdString = options.CmdLineArgs[0];
      // Text that is not a valid GUID is reported as an error, since the check pass verifies the
      // argument count only.
      Guid pluginID;
      if (!Guid.TryParse(pluginIdString, out pluginID))
      {
        result.AddMessage(LogItemType.Error, "Given plugin ID is not valid: {0}", pluginIdString);
        return;
      }

      // The lookup runs before the service call, so an unknown ID yields a plain error message and
      // the service is never called.
      PluginRuntimeInfo pluginInfo = PluginXML.PluginConfig.GetPluginInfo(pluginID);
      if (pluginInfo == null)
      {
        result.AddMessage(LogItemType.Error, "Given plugin ID cannot be found: {0}", pluginIdString);
      }
      else
      {
        IPluginManagerService pluginService = Services.Get<IPluginManagerService>();

        List<LogItem> loadingLogs = new List<LogItem>();
        pluginService.UninstallPlugin(pluginID, loadingLogs);

        result.AddMessages(loadingLogs);
      }
    }
  }
}
