/*
 * Validates and carries out the enable and disable actions for one plugin in the loaded plugin
 * configuration. CheckOptions runs first and records any problems in the shared Result.
 * EnablePlugin then does nothing if an error was recorded. Otherwise it parses the single argument
 * as a GUID and sets the plugin's enabled flag in PluginXML.PluginConfig, so LoadPluginXML must
 * have run before it.
 */
using System;

using Engine;
using Engine.Configuration;
using Engine.Plugins;

namespace PluginManager
{
  internal static class Manage_EnableStatus
  {
    private const string CError_NoPluginIdParameter = "One parameter must be given: The plugin ID.";


    /// <summary>
    /// The running-application check is skipped when WaitForExit is set; otherwise a running
    /// instance blocks the action before the arguments are looked at. The enable flag only picks
    /// which argument check runs, and both paths require exactly one argument.
    /// </summary>
    public static void CheckOptions(CommandLineOptions options, Result result, bool enable)
    {
      if (!options.WaitForExit && Program.IsApplicationRunning())
      {
        result.AddMessage(LogItemType.Error,
          "EvteVia is running. Changing the config file is not possible while it is running.");
      }
      else if (enable)
        CheckOptions_Enable(options, result);
      else
        CheckOptions_Disable(options, result);
    }


    private static void CheckOptions_Enable(CommandLineOptions options, Result result)
    {
      if (options.CmdLineArgs.Count != 1)
      {
        result.AddMessage(LogItemType.Error, CError_NoPluginIdParameter);
      }
    }


    private static void CheckOptions_Disable(CommandLineOptions options, Result result)
    {
      if (options.CmdLineArgs.Count != 1)
      {
        result.AddMessage(LogItemType.Error, CError_NoPluginIdParameter);
      }
    }


    public static void EnablePlugin(CommandLineOptions options, Result result, bool enable)
    {
      // Avoid coding error
      if (options == null || result == null) 
        return;

      // Any error from CheckOptions stops here, which also means CmdLineArgs[0] below exists when
      // CheckOptions ran first.
      if(result.HasError) return;

      if(!Program.TestRunninApplication())
        return;

      string pluginIdString = options.CmdLineArgs[0];
      // Text that is not a valid GUID is reported as an error; the check pass only counts
      // arguments, so a malformed ID surfaces here.
      Guid pluginID;
      if (!Guid.TryParse(pluginIdString, out pluginID))
      {
        result.AddMessage(LogItemType.Error, "Given plugin ID is not valid: {0}", pluginIdString);
        return;
      }

      if (!PluginXML.PluginConfig.ContainsPluginInfo(pluginID))
      {
        result.AddMessage(LogItemType.Error, "Given plugin ID cannot be found: {0}", pluginIdString);
      }
      else
      {
        PluginXML.PluginConfig.SetEnabled(pluginID, enable);

        if (enable)
          result.AddMessage(LogItemType.Information, "The plugin ({0}) is {1}.", pluginIdString, "enabled");
        else
          result.AddMessage(LogItemType.Information, "The plugin ({0}) is {1}.", pluginIdString, "disabled");
      }
    }
  }
}
