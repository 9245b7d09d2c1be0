/*
 * A bookmark folder that can count its direct children by kind and make a deep copy of itself.
 * Cloning creates an empty folder and copies the base data. It then clones each child in turn and
 * adds the copies, so nested folders are duplicated recursively.
 */
namespace Engine.Bookmark
{
    public class BookmarkFolder : BookmarkFolderBase
    {
        #region constants

        private const string CFolderDefaultTitle = "Folder";

        #endregion

        #region constructor

        public BookmarkFolder()
            : this(CFolderDefaultTitle)
        {
        }

        public BookmarkFolder(string title)
            : base(title)
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Counts only direct children that are BookmarkFolder or a subclass of it; folders nested
        /// deeper inside them are not counted.
        /// </summary>
        public int CountFolder
        {
            get
            {
                int count = 0;
                foreach (var child in children)
                {
                    if (child is BookmarkFolder) count++;
                }
                return count;
            }
        }

        public int CountItem
        {
            get
            {
                int count = 0;
                foreach (var child in children)
                {
                    if (child is BookmarkItem) count++;
                }
                return count;
            }
        }

        #endregion

        #region methods

        #region cloneable

        public override BookmarkItemBase Clone()
        {
            BookmarkFolder copy = new BookmarkFolder();
            copy.CloneDataFrom(this);
            return copy;
        }

        protected override void CloneDataFrom(BookmarkItemBase copyFrom)
        {
            base.CloneDataFrom(copyFrom);
            // Throws InvalidCastException for a non-folder source; Clone passes this folder
            // itself, so that path always succeeds.
            BookmarkFolder realCopyFrom = (BookmarkFolder)copyFrom;

            foreach (BookmarkItemBase child in realCopyFrom.children)
            {
                Add(child.Clone());
            }
        }

        #endregion

        #endregion
    }
}
