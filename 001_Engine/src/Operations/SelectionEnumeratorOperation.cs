/*
 * Expands the initial selection of another multi-item operation into the files and folders beneath
 * it, working read-only. It shares the target's item list and problem list and copies the target's
 * filter options at construction, so whatever StartCore discovers lands directly in the target's
 * Items. StartCore walks each initial item depth-first through RecursiveDirectoryWalker. The
 * walker filters each entry, adds files, descends into folders and places each folder before or
 * after its contents according to the options. The collection is marked ready when the walk
 * completes.
 */
using System;
using System.IO;

using Engine.Configuration;
using Engine.DataItems;
using Engine.DomainSystem;


namespace Engine.Operations
{
	/// <summary>
	/// Provides a multi item enumeration system.
	/// </summary>
	public class SelectionEnumeratorOperation : MultiItemOperationBase
	{
		private SelectionEnumeratorOperationOptions options;

		/// <summary>
		/// The operation that this readonly operation is the enumerator of.
		/// </summary>
		public MultiItemOperationBase TargetOperation
		{
			get { return this.targetOperation; }
		}
		private readonly MultiItemOperationBase targetOperation = null;

		/// <summary>
		/// Depth of the folder being walked below an initial item; 0 for the initial items and
		/// their direct files.
		/// </summary>
		private int currentLevel = 0;

		public SelectionEnumeratorOperation(MultiItemOperationBase targetOperation)
		{
			if(targetOperation == null)
				throw new ArgumentNullException("targetOperation", "TargetOperation must be set.");

			this.mode = OperationMode.Read;

			this.targetOperation = targetOperation;
			this.Problems = targetOperation.Problems;
			this.Options.Get<SelectionEnumeratorOperationOptions>().InternalCopyFrom(this.targetOperation.Options.Get<MultiItemOperationOptions>());
		}

		protected override MultiViewList CreateItemList()
		{
			// Returns the target's own list, so items added here appear in the target operation.
			return this.targetOperation.Items;
		}

		protected override void StartCore()
		{
			if(this.targetOperation == null)
			{
				result = OperationResult.Error;
			}
			else
			{
				this.currentLevel = 0;
				this.Items.ClearExceptInitialItems();

				if(this.Items.InitialItems.Count < 1)
				{
					result = OperationResult.Warning;
					this.Items.SetItemCollectionReady();
				}
				else
				{
					options = this.Options.Get<SelectionEnumeratorOperationOptions>();
					result = OperationResult.Successful;

					// The initial items are copied into an array first, so the loop runs over the
					// selection as it stood at start. A cancel returns before
					// SetItemCollectionReady is reached.
					IZenItem[] itemArray = new IZenItem[this.Items.InitialItems.Count];
					this.Items.InitialItems.CopyTo(itemArray, 0);
					foreach(IZenItem item in itemArray)
					{
						PauseTrap();
						if(CheckCancelled())
							return;

						this.RecursiveDirectoryWalker(item, null);
					}

					this.Items.SetItemCollectionReady();
				}
			}
		}

		private void RecursiveDirectoryWalker(IZenItem item, IZenItem parent)
		{
			// Pause, cancel if they has been issued!
			PauseTrap();
			// The walk also stops once the target has been cancelled or finished. With
			// DirectoryDepthLimit 0, the files of an initial folder (level 0) pass, but its
			// subfolders run at level 1 and are rejected; a negative limit disables the depth
			// check.
			if(CheckCancelled() || this.targetOperation.IsCancelled || this.targetOperation.State == OperationState.Finished)
				return;

			// If directory level is limited, check it... If the level extends the limit, stop discovering.
			if(options.FilterOptions.DirectoryDepthLimit >= 0 && this.currentLevel > options.FilterOptions.DirectoryDepthLimit)
				return;

			IDomainService filterService = Services.Get<IDomainService>();
			if(filterService.IsFiltered(item, options.FilterOptions))
				return;

			if(item is Engine.DataItems.FileItem)
			{
				this.Items.Add(item, parent);
			}
			else if(item is Engine.DataItems.FolderItem)
			{
				if(options.AddFoldersToTheListAtTheBeginning)
					this.Items.Add(item, parent);

				string[] files;

				// To avoid access denied errors.
				try
				{
					files = Directory.GetFiles(item.FullPath);
				}
				catch(UnauthorizedAccessException)
				{
					// A folder whose files can't be listed is skipped whole, including its
					// end-of-walk add, and the operation is marked as having issues.
					result = OperationResult.Warning;
					ChangeState(OperationState.WorkingButHasIssues);
					return;
				}

				// First, files.
				foreach(string file in files)
				{
					// Every descendant is added with the initial item as its parent, not with its
					// immediate folder.
					this.RecursiveDirectoryWalker(new Engine.DataItems.FileItem(file), parent == null ? item : parent);
				}

				// Then the directories.
				string[] directories = Directory.GetDirectories(item.FullPath);
				foreach(string directory in directories)
				{
					// The level rises only around subfolder calls, so files stay at the level of
					// their folder.
					this.currentLevel++;
					this.RecursiveDirectoryWalker(new Engine.DataItems.FolderItem(directory), parent == null ? item : parent);
					this.currentLevel--;
				}

				if(!options.AddFoldersToTheListAtTheBeginning)
					this.Items.Add(item, parent);
			}
		}
	}
}
