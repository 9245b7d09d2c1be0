using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

using Engine;

namespace PluginManager
{
  #region Helper class for parsing the command line

  /// <summary>
  /// It is used by the main function to decide what to do.
  /// </summary>
  public enum ManagerAction
  {
    /// <summary>
    /// No action is specified
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// To install a plugin.
    /// </summary>
    Install,

    /// <summary>
    /// To uninstall a plugin.
    /// </summary>
    Uninstall,

    /// <summary>
    /// To enable a plugin.
    /// </summary>
    Enable,

    /// <summary>
    /// To disable a plugin.
    /// </summary>
    Disable,

    /// <summary>
    /// To register a plugin (install it without moving the plugin contents)
    /// </summary>
    Register,

    /// <summary>
    /// To unregister a plugin (uninstall it without removing the plugin from it's position)
    /// </summary>
    Unregister,

    /// <summary>
    /// To pack a folder and create a plugin package
    /// </summary>
    Pack,

    /// <summary>
    /// To display the list of installed plugins
    /// </summary>
    List,

    /// <summary>
    /// To extract plugin information (plugin ID and Assembly full name)
    /// </summary>
    ExtractInfo,
  }

  /// <summary>
  /// Selects which plugin settings file is read and written; set by the /config switch.
  /// </summary>
  public enum TargetConfig
  {
    /// <summary>
    /// Selects the %AppData%\EvteVia\... config file.
    /// This is the default.
    /// </summary>
    CurrentUser = 0,

    /// <summary>
    /// Selects the ProgramData\EvteVia\... config file
    /// </summary>
    AllUsers = 1,

    /// <summary>
    /// The user had specified the path to a config file.
    /// </summary>
    ConfigPath = 2,
  }
  #endregion

  #region Helper classes for result checking
  /// <summary>
  /// Represents the value of the result
  /// </summary>
  public enum ResultValue
  {
    /// <summary>
    /// All operations finished without any problems.
    /// </summary>
    Successful = 0,
    /// <summary>
    /// Something goes wrong. See the LogItems property.
    /// </summary>
    Failure = 1
  }

  #endregion

  #region the Program class itself
  /// <summary>
  /// Entry point: parses arguments, checks them, loads the plugin settings file, runs one action,
  /// and saves the file only when nothing failed.
  /// </summary>
  class Program
  {
    /// <summary>
    /// Process exit codes returned by Main; they mirror the numbers of ResultValue.
    /// </summary>
    private const int SUCCESS = 0;
    private const int FAILURE = 1;
    private const string CVersion = "v0.1";
    private const string CExecutableName = "PluginManager";
    private const string CEvteViaProcessName = "evtevia";

    /// <summary>
    /// Shared static state: set once in Main and read by every helper, including the internal wait
    /// methods called from the action classes.
    /// </summary>
    static CommandLineOptions options;
    static Result result;

    static int Main(string[] args)
    {
      options = new CommandLineOptions();
      result = new Result();

      ParseCommandLine(args);
      // The intro is shown after parsing so that /q anywhere on the line can suppress it.
      DisplayIntro();

      #region Display help and exit, if needed
      // Help always ends with the failure code, even when it was requested on purpose, so scripts
      // cannot read a help call as a success.
      if(result.DisplayHelp)
      {
        DisplayHelp();
        return FAILURE;
      }
      #endregion

      CheckArguments();

      #region Display error and exit, if needed
      if(result.FinalResult == ResultValue.Failure)
      {
        DisplayMessages();
        return FAILURE;
      }
      #endregion

      // The settings file is loaded only after the arguments pass their checks, so a bad command
      // line never touches it.
      PluginXML.LoadPluginXML(options, result);

      #region Display error and exit, if needed
      if(result.FinalResult == ResultValue.Failure)
      {
        DisplayMessages();
        return FAILURE;
      }
      #endregion

      DoWork();

      // The settings file is saved only when the action did not fail, so a failed action does not
      // write out a partly changed file.
      if(result.FinalResult != ResultValue.Failure)
        PluginXML.SavePluginXML();

      DisplayMessages();
      // Warnings and Info messages still give the success code; only a Failure result gives 1.
      return (result.FinalResult == ResultValue.Failure) ? FAILURE : SUCCESS;
    }

    /// <summary>
    /// It displays the intro text, except if /quiet tag is specified.
    /// </summary>
    static private void DisplayIntro()
    {
      if(options.IsQuiet)
        return;

      Console.WriteLine("EvteVia Plugin Manager Utility {0}", CVersion);
      Console.WriteLine("This tool can handle plugin related tasks of EvteVia.");
      Console.WriteLine();
    }

    /// <summary>
    /// It displays warnings, infos and errors, except if /quiet tag is specified.
    /// </summary>
    static private void DisplayMessages()
    {
      if(result.HasMessage && !options.IsQuiet)
      {
        Console.WriteLine();

        // Messages are grouped by severity, with errors first, not in the order they were added.
        string[] messages = result.GetMessages(Engine.LogItemType.Error);
        foreach(string message in messages)
          Console.WriteLine("ERROR: {0}", message);

        messages = result.GetMessages(Engine.LogItemType.Warning);
        foreach(string message in messages)
          Console.WriteLine("WARNING: {0}", message);

        messages = result.GetMessages(Engine.LogItemType.Information);
        foreach(string message in messages)
          Console.WriteLine("INFO: {0}", message);

        Console.WriteLine();
      }
    }

    /// <summary>
    /// It displays the help.
    /// </summary>
    static private void DisplayHelp()
    {
      // Shows any parse error, such as an unknown switch, above the help text.
      DisplayMessages();

      Console.WriteLine(" Help\n------");
      Console.WriteLine("General usage:");
      Console.WriteLine("{0}.exe command [options] [param1 param2 ... paramN]", CExecutableName);
      Console.WriteLine();
      
      Console.WriteLine("Commands: These switches tell the tool what to do.");
      Console.WriteLine("h       - Displays this help message.");
      Console.WriteLine();
      
      Console.WriteLine("install - Installs the given zepp file into EvteVia.");
      Console.WriteLine("          The plugin will be installed to the path which is specified in the");
      Console.WriteLine("          config file.");
      Console.WriteLine("          parameter1: the zepp file path");
      Console.WriteLine();
      
      Console.WriteLine("uninstall - Uninstalls the given plugin from EvteVia.");
      Console.WriteLine("            parameter1: the ID of the plugin to uninstall");
      Console.WriteLine();
      
      Console.WriteLine("register - Registers the given plugin assembly into EvteVia.");
      Console.WriteLine("           The difference between the install and the register is that ");
      Console.WriteLine("           the register will not copy the given assembly to anywhere, ");
      Console.WriteLine("           it will stay where it is.");
      Console.WriteLine("           This is recommended for plugin development.");
      Console.WriteLine("           parameter1: the path to the plugin assembly");
      Console.WriteLine();

      Console.WriteLine("unregister - Unregisters the given plugin ID");
      Console.WriteLine("             parameter1: the ID of the plugin to unregister.");
      Console.WriteLine();

      Console.WriteLine("enable  - Enables the given plugin ID");
      Console.WriteLine("          parameter1: the ID of the plugin to enable.");
      Console.WriteLine();
      
      Console.WriteLine("disable - Disables the given plugin ID.");
      Console.WriteLine("          parameter1: the ID of the plugin to disable.");
      Console.WriteLine();

      Console.WriteLine("pack    - Packs the given folder contents, and creates a zepp plugin file.");
      Console.WriteLine("          parameter1: the folder which contains the plugin files.");
      Console.WriteLine("          parameter2: the target plugin file to create.");
      Console.WriteLine();

      Console.WriteLine("list    - Lists the installed plugins with some additional information.");
      Console.WriteLine();

      Console.WriteLine("extract - Extracts the plugin information from an assembly.");
      Console.WriteLine("          parameter1: the path to the plugin container assembly");
      Console.WriteLine("          parameter2: the path to the extracted xml file. Optional, if it");
      Console.WriteLine("                      missing, a PluginInfo.xml will be created next to the container assembly.");
      Console.WriteLine();
      Console.WriteLine();

      Console.WriteLine("Option Switches: with these, additional options can be set.");
      Console.WriteLine("/config=???? - With this switch, it can be set which Plugins.config file");
      Console.WriteLine("               should be used. Optional switch.");
      Console.WriteLine("               If it is not specified, then the Plugins.config under the");
      Console.WriteLine("               current user AppData folder will be used.");
      Console.WriteLine("               Possible valus:");
      Console.WriteLine("                   currentuser - this is the default value. Uses the config");
      Console.WriteLine("                                 file under the current user's AppData folder.");
      Console.WriteLine("                   allusers    - Uses the config file under the AllUsers");
      Console.WriteLine("                                 (ProgramData) folder.");
      Console.WriteLine("                   \"config file path\" - A path to a standalone config file.");
      Console.WriteLine();
      
      Console.WriteLine("/q - Quiet mode. Does not display any text on the console.");
      Console.WriteLine();

      Console.WriteLine("/w - Wait for application to close.");
      Console.WriteLine("     Applies only to (un)installation, (un)registration and enabling/disabling.");
      Console.WriteLine();
      
      Console.WriteLine("Examples:\n---------");
      Console.WriteLine("{0}.exe /list", CExecutableName);
      Console.WriteLine("{0}.exe /install \"C:\\Temp\\SamplePlugin.zepp\"", CExecutableName);
      Console.WriteLine("{0}.exe /pack \"C:\\Temp\\PluginAssemblies\\\" \"c:\\Temp\\NewPlugin.zepp\"", CExecutableName);
      Console.WriteLine("{0}.exe /unregister \"SamplePluginID\" /config=allusers", CExecutableName);
      Console.WriteLine("{0}.exe /disable \"SamplePluginID\" /config=\"g:\\EvteVia\\EvteVia.Plugins.config\"", CExecutableName);
      Console.WriteLine();
    }

    /// <summary>
    /// It parses the command line.
    /// </summary>
    /// <param name="args">array of the command line arguments</param>
    static private void ParseCommandLine(string[] args)
    {
      #region Check, if we have command line arguments at all
      // An empty command line requests help, and Main then exits with the failure code.
      if(args.Length < 1)
      {
        result.DisplayHelp = true;
      }
      #endregion

      #region Go, parse all parameters
      for(int n = 0; n < args.Length; n++)
      {
        string item = args[n];

        if((item.StartsWith("/") && !IsUnixPath(item)) || item.StartsWith("-"))
        {
          // Removes only the first character, so "--help" is parsed as "-help" and falls into the
          // unknown-switch branch.
          ParseSwitch(item.Remove(0, 1));
        }
        else
        {
          ParseOther(item);
        }

        // Parsing stops at the first help request or unknown switch, so arguments after it are
        // ignored.
        if(result.DisplayHelp)
          break;
      }
      #endregion
    }

    /// <summary>
    /// It parses the switch
    /// </summary>
    /// <param name="arg">one argument from the command line</param>
    static private void ParseSwitch(string arg)
    {
      if(string.IsNullOrEmpty(arg)) return;

      string lowerCaseArg = arg.Trim().ToLowerInvariant();

      switch(lowerCaseArg)
      {
        case "h":
        case "help":
          result.DisplayHelp = true;
          break;

        case "q":
        case "quiet":
          options.IsQuiet = true;
          break;

        case "w":
        case "waitforexit":
          options.WaitForExit = true;
          break;

        case "i":
        case "install":
          options.Action = ManagerAction.Install;
          break;

        case "ui":
        case "uninstall":
          options.Action = ManagerAction.Uninstall;
          break;

        case "r":
        case "register":
          options.Action = ManagerAction.Register;
          break;

        case "ur":
        case "unregister":
          options.Action = ManagerAction.Unregister;
          break;
          
        case "e":
        case "enable":
          options.Action = ManagerAction.Enable;
          break;
        
        case "d":
        case "disable":
          options.Action = ManagerAction.Disable;
          break;

        case "p":
        case "pack":
          options.Action = ManagerAction.Pack;
          break;

        case "l":
        case "list":
          options.Action = ManagerAction.List;
          break;

        case "x":
        case "extract":
        case "extractinfo":
          options.Action = ManagerAction.ExtractInfo;
          break;

        default:
          // The value is taken from the original-case arg so a config file path keeps its casing;
          // only the keyword comparison below is case-insensitive.
          if(lowerCaseArg.StartsWith("config="))
          {
            // Removes the 7 characters of "config=". Example: "/config=AllUsers" becomes
            // "AllUsers", which is matched case-insensitively; any other text, including an empty
            // one, is treated as a file path.
            string tempStr = arg.Remove(0, 7);

            switch(tempStr.ToLowerInvariant())
            {
              case "currentuser":
                options.Config = TargetConfig.CurrentUser;
                break;

              case "allusers":
                options.Config = TargetConfig.AllUsers;
                break;

              default:
                options.Config = TargetConfig.ConfigPath;
                options.TargetConfigPath = tempStr;
                break;
            }
          }
          else
          {
            result.DisplayHelp = true;
            result.AddMessage(LogItemType.Error, string.Format("Unknown command line switch: {0}", arg));
          }
          break;
      }
    }

    /// <summary>
    /// Put this argument on the cmdArgs queue.
    /// </summary>
    /// <param name="arg">the argument to put</param>
    static private void ParseOther(string arg)
    {
      if(string.IsNullOrEmpty(arg)) return;

      // Arguments starting with '/' or '-' are sent to ParseSwitch, so this guard holds only if
      // ParseOther is called from somewhere else.
      if((arg.StartsWith("/") && !IsUnixPath(arg)) || arg.StartsWith("-"))
        return;

      // Positional parameters are kept in command-line order; the per-action checks read them by
      // position.
      options.CmdLineArgs.Add(arg);
    }

    /// <summary>
    /// Under Mono on Unix an absolute path starts with '/' as well: an argument whose next '/'
    /// comes before any '=' is a path (a parameter), not a switch; "/config=/a/b" stays a switch.
    /// </summary>
    static private bool IsUnixPath(string arg)
    {
      if(System.IO.Path.DirectorySeparatorChar != '/' || !arg.StartsWith("/")) return false;

      int slash = arg.IndexOf('/', 1);
      int equals = arg.IndexOf('=');
      return slash > 0 && (equals < 0 || slash < equals);
    }

    /// <summary>
    /// It Checks and processes the Main nonCmdLineArgs from the command line.
    /// </summary>
    static private void CheckArguments()
    {
      #region switch between the actions
      // Action stays Unknown when only option switches such as /q or /config were given.
      if(options.Action == ManagerAction.Unknown)
      {
        result.AddMessage(LogItemType.Error, "No action is given.");
        return;
      }

      // Pack and ExtractInfo skip the plugin settings file check because they do not use the
      // registered plugin list.
      if(options.Action != ManagerAction.Pack && options.Action != ManagerAction.ExtractInfo)
      {
        PluginXML.CheckParameters(options, result);
        // Stops before the per-action check so that only the settings file error is reported.
        if(result.FinalResult == ResultValue.Failure) return;
      }

      switch(options.Action)
      {
        case ManagerAction.ExtractInfo:
          Manage_ExtractInfo.CheckOptions(options, result);
          break;

        case ManagerAction.Pack:
          Manage_Pack.CheckOptions(options, result);
          break;

        case ManagerAction.List:
          Manage_List.CheckOptions(options, result);
          break;

        case ManagerAction.Install:
          Manage_Install.CheckOptions(options, result, true);
          break;

        case ManagerAction.Uninstall:
          Manage_Install.CheckOptions(options, result, false);
          break;

        case ManagerAction.Register:
          Manage_Register.CheckOptions(options, result, true);
          break;

        case ManagerAction.Unregister:
          Manage_Register.CheckOptions(options, result, false);
          break;

        case ManagerAction.Enable:
          Manage_EnableStatus.CheckOptions(options, result, true);
          break;
          
        case ManagerAction.Disable:
          Manage_EnableStatus.CheckOptions(options, result, false);
          break;
      }
      #endregion
    }

    /// <summary>
    /// Works on the selected operation
    /// </summary>
    static private void DoWork()
    {
      switch(options.Action)
      {
        case ManagerAction.ExtractInfo:
          Manage_ExtractInfo.Extract(options, result);
          break;

        case ManagerAction.Pack:
          Manage_Pack.Pack(options, result);
          break;
      
        case ManagerAction.List:
          Manage_List.ListPlugins(options, result);
          break;

        case ManagerAction.Install:
          Manage_Install.InstallPlugin(options, result);
          break;

        case ManagerAction.Uninstall:
          Manage_Install.UninstallPlugin(options, result);
          break;

        case ManagerAction.Register:
          Manage_Register.RegisterPlugin(options, result);
          break;

        case ManagerAction.Unregister:
          Manage_Register.UnregisterPlugin(options, result);
          break;

        case ManagerAction.Enable:
          Manage_EnableStatus.EnablePlugin(options, result, true);
          break;

        case ManagerAction.Disable:
          Manage_EnableStatus.EnablePlugin(options, result, false);
          break;
      }
    }

    /// <summary>
    /// Tests again the running application, in case of operations, 
    /// where the application must not run.
    /// The wait for operation runs only, when we have selected the "wait for exit" switch.
    /// </summary>
    /// <returns>true, if waiting for exit is finished; false if it is cancelled</returns>
    static internal bool TestRunninApplication()
    {
      // Both checks run before the switch test, so the messages below can name exactly which
      // processes are being waited for.
      bool waitForEvteViaClose = IsApplicationRunning();
      bool waitForPluginManagerClose = IsOtherPluginManagerRunning(true);

      // Without the wait switch this only reports success, even if the host application is
      // running; the waiting branch is entered only when something is actually running.
      if(options.WaitForExit &&(waitForEvteViaClose || waitForPluginManagerClose))
      {
        if(waitForEvteViaClose)
          Console.WriteLine("INFO: Waiting for EvteVia to close.");
        if(waitForPluginManagerClose)
          Console.WriteLine("INFO: Waiting for other PluginManager(s) to close.");

        Console.WriteLine("INFO: Press Escape to cancel.");

        if(!WaitForApplicationsClose())
        {
          // A cancel is recorded as Information, not Error, so it does not by itself change the final
          // result.
          result.AddMessage(LogItemType.Information, "Operation cancelled by user.");
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// It waits for the application close, if the respected flag is true
    /// but it can be interruped with the Escape key.
    /// It checks for EvteVia.exe and for a next PluginManager, 
    /// which is running.
    /// </summary>
    /// <returns>false, if the process is interrupted with Escape; true, if OK</returns>
    static internal bool WaitForApplicationsClose()
    {
      // Re-checks both conditions on every pass, so the loop ends only when neither the host
      // application nor an earlier-started manager is running. It has no timeout; only Escape ends
      // it early.
      while(IsApplicationRunning() || IsOtherPluginManagerRunning(true))
      {
        // The 100 ms sleep limits how often the process list is queried while waiting.
        Thread.Sleep(100);

        // KeyAvailable is checked first so ReadKey never blocks the loop when no key is pressed;
        // keys other than Escape are read and dropped.
        if(Console.KeyAvailable)
        {
          ConsoleKeyInfo keyInfo = Console.ReadKey(true);
          if(keyInfo.Key == ConsoleKey.Escape)
            return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Checks, if the EvteVia is running or not.
    /// </summary>
    static internal bool IsApplicationRunning()
    {
      // GetProcessesByName matches the process name without the ".exe" extension, so the constant
      // holds the bare name.
      Process[] procs = GetProcessesByName(CEvteViaProcessName);
      return procs.Length > 0;
    }

    /// <summary>
    /// Process.GetProcessesByName. Under Mono every other program that Mono runs is named after
    /// Mono itself, so there a process also counts when the first .exe on its command line
    /// (/proc/id/cmdline) is the named program.
    /// </summary>
    static private Process[] GetProcessesByName(string name)
    {
      List<Process> found = new List<Process>(Process.GetProcessesByName(name));
      foreach(Process proc in Process.GetProcesses())
      {
        try
        {
          if(!proc.ProcessName.StartsWith("mono")) continue;

          foreach(string arg in System.IO.File.ReadAllText("/proc/" + proc.Id + "/cmdline").Split('\0'))
          {
            if(!arg.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)) continue;

            if(string.Equals(System.IO.Path.GetFileNameWithoutExtension(arg), name, StringComparison.OrdinalIgnoreCase))
              found.Add(proc);
            break;
          }
        }
        catch(Exception)
        {
          // The process ended meanwhile, or its command line cannot be read.
        }
      }
      return found.ToArray();
    }

    /// <summary>
    /// It checks for another PluginManager, which is running.
    /// </summary>
    /// <returns>true, if another one is running</returns>
    internal static bool IsOtherPluginManagerRunning(bool onlyWithSmallerPID = false)
    {
      Process process = Process.GetCurrentProcess();
      int curPID = process.Id;
      // Matches by this executable's own process name, so a renamed copy of the tool is not
      // counted as another manager.
      Process[] processes = GetProcessesByName(process.ProcessName);
      foreach(Process proc in processes)
      {
        if(proc.Id != curPID)
        {
          if(!onlyWithSmallerPID)
            return true;

          // Only processes with a smaller PID count, so when two managers start together the one
          // with the higher PID waits and the one with the lower PID proceeds, instead of both
          // waiting on each other. Example: PIDs 400 and 520 running together; 520 waits, 400
          // proceeds.
          if(onlyWithSmallerPID && proc.Id < curPID)
            return true;
        }
      }
      return false;
    }
  }
  #endregion
}
