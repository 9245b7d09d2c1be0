/*
 * Holds the settings that drive one plugin manager run: an action, quiet and wait flags, collected
 * argument strings, and the plugins config file to target. The target path comes from the Config
 * choice and is recomputed by the constructor and by every Config assignment, so a directly set
 * TargetConfigPath only lasts until Config is next set.
 */
using System;
using System.Collections.Generic;

namespace PluginManager
{
  class CommandLineOptions
  {
    private const string CConfigurationFolder = @"EvteVia";
    internal const string CConfigurationPluginsFilename = @"EvteVia.Plugins.config";

    private ManagerAction _action;
    /// <summary>
    /// Starts as CurrentUser, so the constructor fills in the per-user path.
    /// </summary>
    private TargetConfig _config = TargetConfig.CurrentUser;
    private bool _isquiet;
    private bool _waitForExit;
    private string _targetConfigPath;
    /// <summary>
    /// Created once and exposed without a setter, so callers add to this same list.
    /// </summary>
    private List<string> _cmdlineargs = new List<string>();

    public CommandLineOptions()
    {
      Action = ManagerAction.Unknown;
      IsQuiet = false;
      WaitForExit = false;
      FindConfigPath();
    }

    public ManagerAction Action
    {
      get
      {
        return _action;
      }
      set
      {
        _action = value;
      }
    }

    public bool IsQuiet
    {
      get
      {
        return _isquiet;
      }
      set
      {
        _isquiet = value;
      }
    }

    public bool WaitForExit
    {
      get
      {
        return _waitForExit;
      }
      set
      {
        _waitForExit = value;
      }
    }

    public string TargetConfigPath
    {
      get
      {
        return _targetConfigPath;
      }
      set
      {
        _targetConfigPath = value;
      }
    }

    public TargetConfig Config
    {
      get
      {
        return _config;
      }
      set
      {
        _config = value;
        // Overwrites any earlier TargetConfigPath, so assign Config before setting a custom path.
        FindConfigPath();
      }
    }

    public List<string> CmdLineArgs
    {
      get
      {
        return _cmdlineargs;
      }
    }

    private void FindConfigPath()
    {
      switch (_config)
      {
        case TargetConfig.ConfigPath:
          // ConfigPath clears the path, leaving the caller to supply it through TargetConfigPath.
          TargetConfigPath = "";
          break;

        case TargetConfig.CurrentUser:
          // Gives <ApplicationData>\EvteVia\EvteVia.Plugins.config for the current user.
          TargetConfigPath = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), CConfigurationFolder, CConfigurationPluginsFilename);
          break;

        case TargetConfig.AllUsers:
          // Machine-wide counterpart of the per-user path, under CommonApplicationData.
          TargetConfigPath = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), CConfigurationFolder, CConfigurationPluginsFilename);
          break;
      }
    }
  }
}
