/*
 * Runs an item by looking up its editor association through the bookmark service, building that
 * editor's command line and starting it through the shell. The command is split by ParseCommand
 * into a program part and an argument part. The id of the started process is kept in ProcessID.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Engine.Bookmark;
using Engine.DataItems;
using Engine.Tasks.Problems;

namespace Engine.Tasks
{
	public sealed class ItemRunTask : TaskBase, IHasItem
	{
		#region Private data

		private IZenItem item;
		private string workingDir;

		/// <summary>
		/// Stays -1 until RunCommand starts a process.
		/// </summary>
		private int processID = -1;

		#endregion Private data

		#region Public properties

		public IZenItem Item
		{
			get { return this.item; }
			set { this.item = value; }
		}
		public string WorkingDir
		{
			get { return this.workingDir; }
			set { this.workingDir = value; }
		}

		public int ProcessID
		{
			get { return this.processID; }
		}

		#endregion Public properties

		#region Constructor

		public ItemRunTask()
		{
		} // ItemRunTask
		public ItemRunTask(IZenItem item)
		{
			this.item = item;
		} // ItemRunTask

		#endregion Constructor

		#region Private methods

		/// <summary>
		/// Returns false with a null problem when no item is set or no association exists.
		/// </summary>
		protected override bool CanDoCore(out ProblemDescription problem)
		{
			problem = null;

			if (this.item == null)
				return false;

			// Find an approprite editor for this item
			IBookmarkService bss = Services.Get<IBookmarkService>();
			AssociationItem association = bss.FindEditorForItem(this.item);

			return association != null;
		}

		protected override bool TryDoCore(out ProblemDescription problem)
		{
			problem = null;

			// The checks are run again here because the item or the associations may have changed
			// since CanDo was last called.
			if (!this.CanDo(out problem))
				return false;

			// Find an approprite editor for this item
			string command = null;

			IBookmarkService bss = Services.Get<IBookmarkService>();
			AssociationItem association = bss.FindEditorForItem(this.item);

			if (association != null)
				command = association.GetCommandLine(this.item);
			else
				return false;

			// Start the command
			bool started = this.RunCommand(command);

			// Determine results
			if (started)
				this.Result = TaskResult.Successful;
			else
				this.Result = TaskResult.Skipped;

			// The return value is true both when the process started and when it didn't; the
			// outcome is reported through Result as Successful or Skipped.
			return true;
		}

		private bool RunCommand(string command)
		{
			if (string.IsNullOrEmpty(command))
				return false;

			string[] parts = this.ParseCommand(command);

			// If parsing yields no parts, the whole command is used as the file name.
			string filename = command;
			string args = string.Empty;

			if (parts.Length > 0) filename = parts[0];
			if (parts.Length > 1) args = parts[1];

			try
			{
				Process p = new Process();

				p.StartInfo.FileName = filename;
				p.StartInfo.WorkingDirectory = this.workingDir;
				p.StartInfo.Arguments = args;
				// The shell starts the file, so a program or a document path can be started.
				p.StartInfo.UseShellExecute = true;
				p.Start();

				this.processID = p.Id;

				return true;
			}
			catch (Exception) { }

			return false;
		}

		/// <summary>
		/// Splits off the program: "\"my ed.exe\" a.txt" gives ["\"my ed.exe\"", "a.txt"], "ed
		/// a.txt" gives ["ed", "a.txt"], and "ed" gives ["ed"]. The quotes stay in the first part.
		/// </summary>
		private string[] ParseCommand(string command)
		{
			if (string.IsNullOrEmpty(command))
				return new string[0];

			List<string> parts = new List<string>();

			string buffer = command.Trim();
			if (buffer.Length == 0) return new string[0];
			int blank = 0;

			if (buffer[0] == '"')
			{
				blank = buffer.IndexOf('"', 1);

				// An unclosed quote gives -1, and "\"\"" gives 1. In both cases the whole buffer
				// becomes the single part.
				if (blank > 1)
				{
					string path = buffer.Substring(0, blank + 1);
					parts.Add(path);

					buffer = buffer.Remove(0, blank + 1).Trim();
				}
			}
			else
			{
				blank = buffer.IndexOf(' ');

				if (blank > 0)
				{
					string path = buffer.Substring(0, blank);
					parts.Add(path.Trim());

					buffer = buffer.Remove(0, blank + 1).Trim();
				}
			}

			// The rest is always appended, so a quoted program with nothing after it yields an
			// empty second part.
			parts.Add(buffer);

			return parts.ToArray();
		}

		#endregion Private methods
	} // ItemRunTask
}
