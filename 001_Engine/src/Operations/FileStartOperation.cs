namespace Engine.Operations
{
	#region _Using Directives_

	using System;
	using System.Linq;
	using System.IO;
	using System.Diagnostics;

	using Microsoft.Win32;

	using Engine.DataItems;
	using Engine.Tasks.Problems;

	#endregion

	/// <summary>
	/// Represents an Operation that starts a file
	/// </summary>
	public class FileStartOperation : Operations.SingleItemOperationBase
	{
		#region _Fields_

		/// <summary>Holds the ProcessID of the running process.</summary>
		private int processID = -1;

		#endregion

		#region _Props_

		/// <summary>
		/// The ProcessID of this operation's process.
		/// </summary>
		public int ProcessID
		{
			get { return this.processID; }
		}

		#endregion

		#region _Cnstr_

		/// <summary>
		/// Creates a new instance of this OperationBase
		/// </summary>
		/// <param name="targetItem">The <see cref="FileItem"/> to execute.</param>
		public FileStartOperation (FileItem targetItem)
			: base(targetItem)
		{
			this.mode = OperationMode.Read;
		}

		#endregion

		#region _Methods_

		#region _Core_

		/// <summary>
		/// Starts/Executes this operation.
		/// </summary>
		protected override void StartCore ()
		{
			//validate target file
			FileItem fileItem = this.TargetItem as FileItem;
			if (null == fileItem)
			{
				this.result = OperationResult.Failed;
				return ;
			}
			// Only existing files are started; a missing path fails without trying any fallback.
			if (!File.Exists(fileItem.FullPath))
			{
				this.result = OperationResult.Failed;
				return ;
			}
			
			bool tryNoDialog = false;
			
			//first query registry to find if an application can handle the file
			string appName, shellAppName;
			if (this.GetRegisteredApplication(fileItem, out appName, out shellAppName))
			{
				string file, args;
				//break out the arguments to the actual command
				if (this.GetFileAndArguments(shellAppName, out file, out args))
				{
					//validate target command
					if (File.Exists(file))
					{
						// A rundll32 handler is a host process, so its id says little about the
						// real viewer; the shell fallback is then told to skip the process id and
						// report success.
						if (file.Contains("rundll32.exe")) tryNoDialog = true;
						
						//try start this command
						this.result = this.RunWithAssociatedApplication(file, args);
						if (this.result == OperationResult.Successful) return ;
					}
				}
			}

			//no association with application found, try running directly the file
			this.result = this.RunWithFileName(fileItem, tryNoDialog);
			if (this.result == OperationResult.Successful) return ;

			// The "open with" dialog is the last resort and runs only when both the registered
			// command and shell execution failed.
			this.result = this.DisplayRunWithDialog(fileItem);
			
			return ;
		}

		/// <summary>
		/// Runs the file using the associated program
		/// </summary>
		/// <param name="file">The file.</param>
		/// <param name="args">The args.</param>
		/// <returns></returns>
		private OperationResult RunWithAssociatedApplication ( string file, string args )
		{
			try
			{
				//prepare process starting
				Process process = new Process();
				process.StartInfo.FileName = file;
				process.StartInfo.Arguments = args;
				
				//start process
				this.result = process.Start() ? OperationResult.Successful : OperationResult.Failed;
				// Id is read right after Start; if no process was started this throws and the
				// method reports failure despite result having been set.
				this.processID = process.Id;

				return OperationResult.Successful;
			}
			catch (Exception)
			{
				//silently continue with next OS
			}
			return OperationResult.Failed;
		} 

		/// <summary>
		/// Runs the file using the file name alone
		/// </summary>
		/// <param name="fileItem">The file descriptor.</param>
		/// <param name="doNotGetProcessId"></param>
		/// <returns></returns>
		private OperationResult RunWithFileName ( FileItem fileItem, bool doNotGetProcessId )
		{
			try
			{
				//prepare process starting
				Process process = new Process();
				process.StartInfo.FileName = fileItem.FullPath;
				process.StartInfo.UseShellExecute = true;
				
				//start process
				OperationResult res = process.Start() ? OperationResult.Successful : OperationResult.Failed;

				//get process id for this process
				if (doNotGetProcessId == false)
					try { this.processID = process.Id; }
					catch (Exception) { }

				// When the id is skipped, success is reported even if Start returned false, since
				// shell execution may hand the file to an existing process and start none.
				return doNotGetProcessId ? OperationResult.Successful : res;
			}
			catch (Exception)
			{
				//silently continue with next OS
			}

			return OperationResult.Failed;
		} 

		/// <summary>
		/// Runs the file and displays a dialog to choose the application.
		/// </summary>
		/// <param name="fileItem">The file descriptor.</param>
		/// <returns></returns>
		private OperationResult DisplayRunWithDialog ( FileItem fileItem )
		{
			try
			{
				//prepare process starting
				Process process = new Process();
				process.StartInfo.FileName = "rundll32.exe";
				process.StartInfo.Arguments = "shell32.dll,OpenAs_RunDLL "+fileItem.FullPath;

				//start process
				process.Start();
				this.processID = process.Id;
				
				return OperationResult.Successful;
			}
			catch (Exception)
			{
				//silently continue with next OS
			}
			
			return OperationResult.Failed;
		} 

		/// <summary>
		/// Gets the file name and arguments from shell application
		/// </summary>
		/// <param name="shellAppName">The command.</param>
		/// <param name="file">The file.</param>
		/// <param name="args">The args.</param>
		/// <returns></returns>
		private bool GetFileAndArguments(string shellAppName, out string file, out string args )
		{
			file = args = null;

			if (String.IsNullOrEmpty(shellAppName)) return false;

			//make sure the text is trimmed
			shellAppName = shellAppName.Trim();
			int idx = -1;
			
			//The description for rundll says the bellow:
			//If lpCmdLine contains any parameters, the application name specified must be enclosed in quotation marks.
			if (shellAppName[0] == '\"') idx = shellAppName.IndexOf('\"', 2);
			else idx = shellAppName.IndexOf(' ');
			// A command with no space and no closing quote has no arguments to split, so it is
			// treated as unusable and the caller falls back to the shell.
			if (idx < 0) return false;

			// Taking idx + 1 keeps the closing quote or space, which Trim and Trim('"') then
			// strip; e.g. "\"C:\\a b\\x.exe\" \"f\"" gives file C:\a b\x.exe and args "f".
			file = shellAppName.Substring(0, idx + 1).Trim().Trim('\"');
			args = shellAppName.Substring(idx + 1).Trim();

			return true;
		}

		#region _Using Engine_

		/// <summary>
		/// Searches for the registered application that 
		/// handles the given file extension.
		/// </summary>
		/// <param name="fileItem"></param>
		/// <param name="appName"></param>
		/// <param name="shellAppName"></param>
		/// <returns></returns>
		public bool GetRegisteredApplication ( FileItem fileItem, out string appName, out string shellAppName)
		{
			//find app that assignet to file extension
			RegistryKey root = Registry.ClassesRoot;
			
			appName = shellAppName = null;

			try
			{
				//I assume that dot + extension is always the registered command extension
				string extension = "." + fileItem.Extension;

				string defaultCommand;
				using (RegistryKey extenstionKey = root.OpenSubKey(extension))
				{
					// A missing extension key or open command makes OpenSubKey return null, and
					// the resulting exception is caught below and reported as no association.
					string otherCommand = extenstionKey.GetValue(null).ToString();
					using (RegistryKey openCommand = root.OpenSubKey(otherCommand + "\\shell\\open\\command"))
					{
						 defaultCommand = openCommand.GetValue(null).ToString(); 
					}
				}
				
				//The registered shell command
				if (defaultCommand.IndexOf("%1") > 0)
				{
					//replace the %1 placeholder with {0} in order to format the string
					appName = defaultCommand;
					// Every %1 becomes {0} so String.Format inserts the full path; a command that
					// already holds braces would make Format throw, which also lands in the catch.
					defaultCommand = defaultCommand.Replace("%1", "{0}");
					shellAppName = string.Format(defaultCommand, fileItem.FullPath);
				}
				else
				{
					appName = defaultCommand;
					// Commands without %1 get the path appended in quotes so paths with spaces
					// stay a single argument.
					shellAppName = String.Format("{0} \"{1}\"", defaultCommand, fileItem.FullPath);
				}
				
				return true;
			}
			catch (Exception)
			{
				appName = shellAppName = null;
				
				//silently ignore errors
				return false;
			}
		}

		#endregion

		#endregion

		#endregion
	}
}
