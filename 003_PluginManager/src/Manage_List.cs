/*
 * Prints a table of the plugins registered in the loaded configuration, two console lines per
 * plugin, followed by enabled, disabled and total counts. Each name is read from the
 * PluginInfo.xml in the folder PluginHelper reports for that plugin. Missing or unreadable info
 * falls back to placeholder text and does not stop the listing. The list action accepts no
 * arguments, and it prints nothing when earlier checks left an error.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Engine;
using Engine.Configuration;
using Engine.Plugins;

namespace PluginManager
{
  internal static class Manage_List
  {
    public static void CheckOptions(CommandLineOptions options, Result result)
    {
      if (options.CmdLineArgs.Count != 0)
      {
        result.AddMessage(LogItemType.Error,
          "There must be no parameter given for the list action.");
      }
    }


    public static void ListPlugins(CommandLineOptions options, Result result)
    {
      // Avoid coding error
      if (options == null || result == null) 
        return;

      if(result.HasError) return;

      Console.WriteLine("Listing the installed plugins in the config file:\n{0}\n",
        options.TargetConfigPath);

      Engine.IReadOnlyList<PluginRuntimeInfo> installedPluginInfos = PluginXML.PluginConfig.InstalledPlugins;
      // A null or empty list is reported as an Information message, not an error, so the run still
      // counts as successful.
      if (installedPluginInfos == null || installedPluginInfos.Count < 1)
      {
        result.AddMessage(LogItemType.Information, "There are no plugins installed.");
      }
      else
      {
        int enabledPlugins = 0;
        int disabledPlugins = 0;

        Console.WriteLine(" Plugin Name/Plugin ID                                   Version         Status");
        Console.WriteLine("-------------------------------------------------------------------------------");

        for(int index = 0; index < installedPluginInfos.Count; index++)
        {
          PluginRuntimeInfo pluginRT = installedPluginInfos[index];

          string pluginName = GetNameFromPluginInfo(pluginRT);
          if (String.IsNullOrEmpty(pluginName))
            pluginName = "< PluginInfo.xml cannot be found. >";

          string pluginIdString = pluginRT.PluginID.ToIDString();
          string pluginVersion = pluginRT.PluginID.Version.ToString();

          if(pluginRT.Enabled) enabledPlugins++;
          else disabledPlugins++;

          // The first line holds the row number, the name padded to 60 characters and the
          // installation status right-aligned in 16. The second line is indented three spaces to
          // sit under the name and holds the ID, version and enabled flag in columns 41, 20 and 15
          // wide.
          Console.WriteLine("{0}. {1,-60}{2,16}",
            index + 1, pluginName, GetInstallationStatusString(pluginRT.InstallationStatus));

          Console.WriteLine("   {0,-41}{1,20}{2,15}", 
            pluginIdString, pluginVersion, (pluginRT.Enabled ? "enabled" : "disabled"));
        }

        Console.WriteLine("-------------------------------------------------------------------------------");

        Console.WriteLine("Summary: Enabled plugins: {0}   Disabled plugins: {1}    Overall: {2}",
          enabledPlugins, disabledPlugins, installedPluginInfos.Count);
      }
    }


    private static string GetNameFromPluginInfo(PluginRuntimeInfo pluginRT)
    {
      if (pluginRT == null)
        return null;

      // Load the PluginInfo.xml.

      string targetPluginFolder = 
        PluginHelper.GetPluginFolder(pluginRT, PluginXML.PluginConfig.DefaultInstallationPath);
      // No folder holding a PluginInfo.xml was found (e.g. a bare assembly registered on its own).
      if (targetPluginFolder == null)
        return null;

      string targetInfoPath = Path.Combine(targetPluginFolder, "PluginInfo.xml");
      if (!File.Exists(targetInfoPath))
        return null;

      PluginInfoBase pluginInfo = PluginHelper.LoadPluginInfoFromXML(targetInfoPath);
      // Avoid abnoral error
      if (pluginInfo == null)
        return null;

      string pluginName = String.IsNullOrEmpty(pluginInfo.Name) ?
        "< Plugin name is empty. This shouldn't happen! >" : pluginInfo.Name;
      
      // Names longer than 59 characters are cut to 56 and given "...", so a 70-character name
      // becomes exactly 59, one less than the 60-wide name column.
      if(pluginName.Length > 59)
        pluginName = pluginName.Remove(56) + "...";
     
      return pluginName;
    }


    private static string GetInstallationStatusString(PluginInstallationStatus status)
    {
      switch (status)
      {
        case PluginInstallationStatus.Installed:
          return "Installed";
        case PluginInstallationStatus.Registered:
          return "Registered";
        case PluginInstallationStatus.Uninstalling:
          return "Uninstalling";
        case PluginInstallationStatus.Upgraded:
          return "Upgrading";
        default:
          // Any status without a case here prints an empty status column.
          return String.Empty;
      }
    }
  }
}
