/*
 * Sets the rules for selection cache items: users cannot create or rename them, they can be
 * deleted by default, nothing can be added beneath them, and they may only be placed inside a
 * SelectionCacheFolder.
 */
namespace Engine.Bookmark
{
    internal class SelectionCacheItemBehavior : BookmarkBehaviorBase
    {
        public SelectionCacheItemBehavior()
            : base(typeof(SelectionCacheItem))
        {
            CanUserCreate = false;
            canUserDeleteDefault = true;
            IsTitleReadOnly = true;
        }

        public override BookmarkItemBase CreateInstance()
        {
            return new SelectionCacheItem();
        }

        public override bool CanAdd(BookmarkFolderBase newParent, BookmarkItemBase newChild)
        {
            return false;
        }

        public override bool CanAdd(BookmarkFolderBase newParent, System.Type newChildType)
        {
            return false;
        }

        public override bool CanBeAdded(BookmarkFolderBase newParent, BookmarkItemBase newChild)
        {
            return newParent is SelectionCacheFolder;
        }
    }
}
