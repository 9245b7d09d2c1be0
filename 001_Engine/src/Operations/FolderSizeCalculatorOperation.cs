/*
 * Computes the total byte size of a directory tree. It walks the folders breadth-first, using a
 * growing list as a queue, and sums the file lengths. Pause and cancel are checked before each
 * folder and each file. When the walk finishes, the total goes to the IFolderSizeCache and, for a
 * FolderItem target, into its Size.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Engine.DataItems;

namespace Engine.Operations
{
	public class FolderSizeCalculatorOperation : SingleItemOperationBase
	{
		/// <summary>
		/// Gets the size that has been calculated during an action.
		/// May be not the actual size, if the size was changed since the calculation.
		/// </summary>
		public long CalculatedSize
		{
			get
			{
				return calculatedSize;
			}
		}
		private long calculatedSize = 0;


		public FolderSizeCalculatorOperation(IZenItem targetItem)
			: base(targetItem)
		{
			this.mode = OperationMode.Read;
		}

		protected override void StartCore()
		{
			if (this.TargetItem == null)
			{
				this.result = OperationResult.Failed;
				return;
			}

			string path = this.TargetItem.FullPath;
			if (string.IsNullOrEmpty(path))
			{
				this.result = OperationResult.Failed;
				return;
			}

			if (!Directory.Exists(path))
			{
				this.result = OperationResult.Failed;
				return;
			}

			// Reset so that a repeated run does not add to the previous total.
			this.calculatedSize = 0;
			List<string> currentFolders = new List<string>();
			currentFolders.Add(path);
			int iFolder = 0;
			// The list grows while it is walked. Subfolders are appended at its end, so each level
			// is visited before the next.
			for (; iFolder < currentFolders.Count; iFolder++)
			{
				this.PauseTrap();
				if (this.CheckCancelled()) return;

				string currentFolder = currentFolders[iFolder];
				if (!Directory.Exists(currentFolder)) continue; //expects some async behavior
				string[] files;
				try
				{
					files = Directory.GetFiles(currentFolder);
				}
				catch (UnauthorizedAccessException)
				{
					// A folder whose files cannot be listed is skipped along with its subfolders.
					// The run can still end as Successful, with the state marking the issue.
					this.State = OperationState.WorkingButHasIssues;
					continue;
				}
				FileInfo fInfo = null;
				foreach (string file in files)
				{
					PauseTrap();
					if (CheckCancelled()) return;
					fInfo = new FileInfo(file);
					this.calculatedSize += fInfo.Length;
				}
				currentFolders.AddRange(Directory.GetDirectories(currentFolder));
			}

			// Reached only when the walk was not cancelled, so a cancelled run leaves the cache
			// and the item's Size unchanged.
			var cache = Services.Get<IFolderSizeCache>();
			cache.AddOrRefreshSize(path, this.calculatedSize);
			var zFolder = this.TargetItem as FolderItem;
			if (zFolder != null) zFolder.Size = this.calculatedSize;

			this.result = OperationResult.Successful;
		}
	}
}
