/*
 * Rules for the root bookmark folder: its title is read-only, users cannot create it or, by
 * default, delete it, it accepts only folders as children, and it can never be placed under
 * another folder.
 */
namespace Engine.Bookmark
{
    using System;

    internal sealed class RootFolderBehavior : BookmarkBehaviorBase
    {
        public RootFolderBehavior() : base(typeof(RootBookmarkFolder))
        {
            IsTitleReadOnly = true;
            CanUserCreate = false;
            canUserDeleteDefault = false;                
        }

        public override BookmarkItemBase CreateInstance()
        {
            return new RootBookmarkFolder();
        }

        public override bool CanAdd(BookmarkFolderBase newParent, BookmarkItemBase newChild)
        {
            // A null child is not a folder, so it is rejected too.
            return newChild is BookmarkFolderBase;
        }

        public override bool CanAdd(BookmarkFolderBase newParent, Type newChildType)
        {
            return typeof(BookmarkFolderBase).IsAssignableFrom(newChildType);
        }

        public override bool CanBeAdded(BookmarkFolderBase newParent, BookmarkItemBase newChild)
        {
            return false;
        }
    }
}
