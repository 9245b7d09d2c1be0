using System;
using System.Collections.Generic;

using System.Diagnostics;

namespace Engine.Tasks {
  /// <summary>
  /// Provides task of running commands.
  /// </summary>
  public sealed class CommandRunTask : TaskBase {

    private string commandLine;
    /// <summary>
    /// Command line which will be executed.
    /// </summary>
    public string CommandLine {
      get { return this.commandLine; }
      set { this.commandLine = value; }
    }

    private string workingDir;
    /// <summary>
    /// Specifies directory where command will be executed.
    /// (It will be set as default dir.)
    /// </summary>
    public string WorkingDir {
      get { return this.workingDir; }
      set { this.workingDir = value; }
    }

    private int processID = -1;
    /// <summary>
    /// If the command execution was successful then
    /// this property containts Id of the process.
    /// Otherwise this property value is -1.
    /// </summary>
    public int ProcessID {
      get { return this.processID; }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public CommandRunTask()
      : base() {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="command">Command line</param>
    public CommandRunTask(string command)
      : this() {

      this.commandLine = command;
    }

    protected override bool CanDoCore(out Problems.ProblemDescription problem) {

      problem = null;

      return !string.IsNullOrEmpty(this.commandLine);
    }

    protected override bool TryDoCore(out Problems.ProblemDescription problem) {

      problem = null;

      if (!this.CanDo(out problem)) return false;

      // The parser returns at most two parts, the file to start and one argument string; for an
      // empty result the raw command line is used as the file.
      string[] parsedCommand = this.ParseCommand(this.commandLine);

      string startFile = this.commandLine;
      string argString = string.Empty;

      if (parsedCommand.Length > 0) startFile = parsedCommand[0];
      if (parsedCommand.Length > 1) argString = parsedCommand[1];

      try {

        // Ready to execute command.
        Process prc = new Process();
        prc.StartInfo.FileName = startFile;
        prc.StartInfo.WorkingDirectory = this.workingDir;
        prc.StartInfo.Arguments = argString;
        // With shell execute, a document or a bare program name can be started through the shell
        // as well as an executable.
        prc.StartInfo.UseShellExecute = true;

        prc.Start();
        // ProcessID keeps -1 unless Start succeeds and its Id is read.
        this.processID = prc.Id;

        return true;
      }
      catch (Exception) {   }

        // Any exception from starting the process is swallowed, so failure shows only as false
        // with problem null.
        return false;
    }

    // Command parser.
    // Understands: 
    //  "C:\Program Files\app.exe" /s /d
    //  "C:\Program Files\notepad.exe" C:\test_file.txt
    //  c:\a.exe arg1 arg2
    //  alt+f4
    //  shutdown.exe -s -d 1200 -t 600
    private string[] ParseCommand(string command) {

      if (string.IsNullOrEmpty(command)) return new string[0];

      List<string> retParams = new List<string>();

      string currentCommand = command.Trim();
      if (currentCommand.Length == 0) return new string[0];
      int firstWhitespaceIndex = 0;

      // if exe starts with "
      if (currentCommand[0] == '\"') {

        // For a quoted start, the file part runs up to the closing quote and keeps both quotes,
        // e.g. "\"C:\Program Files\app.exe\" /s" gives "\"C:\Program Files\app.exe\"" and "/s".
        firstWhitespaceIndex = currentCommand.IndexOf('\"', 1);

        // An unmatched opening quote or an empty pair leaves the whole command as the only part.
        if (firstWhitespaceIndex > 1) {

          // Correct exe name has been found.
          string commandPathName = currentCommand.Substring(0, firstWhitespaceIndex + 1);
          retParams.Add(commandPathName);

          // Go to next char after whitespace
          currentCommand = currentCommand.Remove(0, firstWhitespaceIndex + 1).Trim();
        }
      }
      // otherwise command starts without "
      else {

        firstWhitespaceIndex = currentCommand.IndexOf(' ');

        // With no space, e.g. "alt+f4", nothing is split off and the whole text becomes the single
        // part.
        if (firstWhitespaceIndex > 0) {

          // Correct exe name has been found.
          string commandPathName = currentCommand.Substring(0, firstWhitespaceIndex);
          retParams.Add(commandPathName.Trim());

          // Go to next char after whitespace
          currentCommand = currentCommand.Remove(0, firstWhitespaceIndex + 1).Trim();
        }
      }

      // last param is command argument string
      retParams.Add(currentCommand);

      return retParams.ToArray();
    }
  }
}
