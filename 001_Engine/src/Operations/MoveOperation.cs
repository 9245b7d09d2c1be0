using System.Collections.Generic;
using System.IO;
using Engine.DataItems;
using Engine.Tasks;
using Engine.Tasks.Problems;

namespace Engine.Operations
{
    /// <summary>
    /// Moves the items into the target folder. An item its source can move itself (a file on the
    /// same drive) is moved in one step; any other file is copied and then deleted, and folders
    /// are created at the target. The source folders left empty are removed at the end.
    /// </summary>
    public class MoveOperation : DataMoveOperationBase
    {
        public MoveOperation(string targetFolder)
        {
            mode = OperationMode.Move;
            TargetFolder = targetFolder;
        }

        /// <summary>
        /// Paths under baseSourceFolder are mapped relative to it; a trailing separator is added
        /// so the prefix ends on a folder boundary.
        /// </summary>
        public MoveOperation(string baseSourceFolder, string targetFolder)
            : this(targetFolder)
        {
            this.baseSourceFolder = baseSourceFolder;
            if (!this.baseSourceFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                this.baseSourceFolder += Path.DirectorySeparatorChar;
            // Fails early when the base folder is missing instead of failing later on each item.
            if (!Directory.Exists(this.baseSourceFolder))
                throw new DirectoryNotFoundException("The given source base folder does not exists");
        }

        protected override TaskBase CreateTaskForItemCore(IZenItem item)
        {
            IZenItem targetItem = GetTargetItem(item);
            IMovable movable = item as IMovable;
            if (movable != null && targetItem != null && movable.CanMove(targetItem))
                return new MoveTask(item, targetItem);
            if (item is IStreamSource && targetItem is IStreamSource)
            {
                // The source is deleted only after its copy has been written.
                CopyTask copyTask = new CopyTask(item, targetItem) { Buffer = copyBuffer };
                copyTask.AddSubTask(new DeleteTask(item) { IsPermanentDelete = true, DoCheckReadOnly = false }, TaskParentRelation.AfterParent);
                return copyTask;
            }
            if (targetItem is ICreateable)
                return new CreateTask(targetItem);
            return null;
        }

        /// <summary>
        /// Moves the items, then removes the source folders whose content has all been moved.
        /// </summary>
        protected override void StartCore()
        {
            base.StartCore();
            if (IsCancelled)
                return;

            // Only source folders made at the target are removed, the deepest (longest path) first, and
            // a folder still holding a skipped item stays.
            List<IZenItem> folders = new List<IZenItem>();
            for (int i = 0; i < Items.Count; i++)
            {
                TaskBase task = Items.GetItemTask(Items[i]);
                if (Items[i] is FolderItem && task != null && task.IsSuccessful && !folders.Contains(Items[i]))
                    folders.Add(Items[i]);
            }
            folders.Sort((a, b) => b.FullPath.Length.CompareTo(a.FullPath.Length));
            foreach (IZenItem folder in folders)
            {
                string path = folder.FullPath;
                if (!Directory.Exists(path) || Directory.GetFileSystemEntries(path).Length > 0)
                    continue;
                ProblemDescription problem;
                new DeleteTask(folder) { IsPermanentDelete = true }.TryDo(out problem);
            }
        }
    }
}
