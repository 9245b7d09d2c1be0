/*
 * Copies items into a target folder as a read-write operation. For each item it looks up the
 * matching target. It returns a CopyTask that shares the operation's buffer when both sides are
 * stream sources, a CreateTask when only the target can be created, and null otherwise. The
 * two-argument constructor adds a trailing separator to the base source folder and rejects a
 * folder that does not exist.
 */
using System;
using Engine.Tasks;
using Engine.DataItems;
using Engine.Operations;

namespace Engine.Operations
{
    public class CopyOperation : DataMoveOperationBase
    {
        public CopyOperation(string targetFolder)
        {
            mode = OperationMode.ReadWrite;
            TargetFolder = targetFolder;
        }

        /// <summary>
        /// Paths under baseSourceFolder are presumably mapped relative to it; a trailing separator
        /// is added so the prefix ends on a folder boundary.
        /// </summary>
        public CopyOperation(string baseSourceFolder, string targetFolder)
            : this(targetFolder)
        {
            this.baseSourceFolder = baseSourceFolder;
            if (!this.baseSourceFolder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                this.baseSourceFolder += System.IO.Path.DirectorySeparatorChar;
            // The check runs after the separator is added and throws DirectoryNotFoundException
            // for a missing folder.
            if(!System.IO.Directory.Exists(this.baseSourceFolder))
                throw new System.IO.DirectoryNotFoundException("The given source base folder does not exists");
        }        

        protected override TaskBase CreateTaskForItemCore(IZenItem item)
        {           
            IZenItem targetItem = GetTargetItem(item);
            if (item is IStreamSource && targetItem is IStreamSource)
                return new CopyTask(item, targetItem) { Buffer = copyBuffer };
            else if (targetItem is ICreateable)
                return new CreateTask(targetItem);            
            return null;
        }
    }
}
