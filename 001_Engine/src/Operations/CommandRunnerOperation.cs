using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

using Engine.Tasks.Problems;

namespace Engine.Operations
{
    /// <summary>
    /// Represents a command to start.
    /// </summary>
    public class CommandRunnerOperation : OperationBase
    {
        #region - Variables -

        private string command;
        private string currentPath;
        private int processID = -1;

        #endregion

        #region - Constructor -

        /// <summary>
        /// Creates an instance of <see cref="CommandRunnerOperation"/>.
        /// </summary>
        /// <param name="command">The command to start</param>
        public CommandRunnerOperation(string command)
        {
            this.command = command;
            // Defaults to the process's current directory at construction time; callers can
            // replace it through CurrentPath.
            this.currentPath = Directory.GetCurrentDirectory();
        }

        #endregion

        #region - Properties -

        /// <summary>
        /// Gets the string parsed.
        /// </summary>
        /// <value>The command.</value>
        public string Command
        {
            get { return command; }
        }

        /// <summary>
        /// Gets/Sets the current path where chached event to happened.
        /// </summary>
        /// <value>The current path.</value>
        /// <returns>String representing a valid directory path.</returns>
        public string CurrentPath
        {
            get { return currentPath; }
            set { currentPath = value; }
        }

        /// <summary>
        /// Gets the process ID if the operation was started as process.
        /// </summary>
        /// <value>The ID of the process.</value>
        public int ProcessID
        {
            get { return processID; }
        }

        #endregion

        #region - OperationBase Members -

        /// <summary>
        /// Starts the operation.
        /// </summary>
        protected override void StartCore()
        {
            // Without a command or a working directory nothing is started and the result is
            // Failed.
            if (string.IsNullOrEmpty(command) || string.IsNullOrEmpty(currentPath))
            {
                result = OperationResult.Failed;
                return;
            }

            // Parse result: first element the program, second the arguments, for example "notepad
            // a.txt" gives "notepad" and "a.txt".
            string[] commands = ParseCommand(command);
            string cmd = command;
            string args = string.Empty;

            if (commands.Length > 0)
                cmd = commands[0];
            if (commands.Length > 1)
                args = commands[1];

            try
            {
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = cmd;
                    process.StartInfo.WorkingDirectory = currentPath;
                    process.StartInfo.Arguments = args;
                    // Shell execution lets the command be a document or a program found on the
                    // path, not only an executable file.
                    process.StartInfo.UseShellExecute = true;
                    process.Start();
                    // Keeps only the ID; the Process object is disposed right after, and the
                    // started process keeps running.
                    processID = process.Id;
                    result = OperationResult.Successful;
                }
            }
            catch (Exception)
            {
                // Any start failure, such as a missing file, becomes Failed and is not rethrown.
                result = OperationResult.Failed;
            }
        }

        #endregion

        #region - Methods -

        /// <summary>
        /// Parses the command.
        /// </summary>
        /// <param name="command">The commmand.</param>
        /// <returns>String array if successfull or empty</returns>
        protected virtual string[] ParseCommand(string command)
        {
            if (string.IsNullOrEmpty(command))
                return new string[] { };

            List<string> list = new List<string>();
            string cmd = command.Trim();
            if (cmd.Length == 0)
                return new string[] { };
            int index = 0;
            // A quoted program name keeps its quotes, for example "\"C:\\a b\\x.exe\" -v" gives
            // "\"C:\\a b\\x.exe\"" and "-v".
            if (cmd[0] == '"')
            {
                index = cmd.IndexOf('"', 1);
                // An empty pair of quotes or a missing closing quote leaves the whole string as
                // one element.
                if (index > 1)
                {
                    string tmp = cmd.Substring(0, index + 1);
                    list.Add(tmp);
                    cmd = cmd.Remove(0, index + 1).Trim();
                }
            }
            else
            {
                // Unquoted commands split at the first space; with no space the whole string is
                // the program.
                index = cmd.IndexOf(' ');
                if (index > 0)
                {
                    string tmp = cmd.Substring(0, index);
                    list.Add(tmp.Trim());
                    cmd = cmd.Remove(0, index + 1).Trim();
                }
            }
            // The remainder is always added, so a command with no arguments still ends with an
            // empty string element.
            list.Add(cmd);
            return list.ToArray();
        }

        #endregion
    }
}
