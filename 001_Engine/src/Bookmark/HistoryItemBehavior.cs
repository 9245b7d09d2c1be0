/*
 * Sets the bookmark rules for history entries: users cannot create them or edit their title but
 * may delete them by default. History entries never accept children, and they can only be placed
 * in a HistoryFolder or a type derived from it.
 */
using System;

namespace Engine.Bookmark
{
    internal class HistoryItemBehavior : BookmarkBehaviorBase
    {
        public HistoryItemBehavior()
            : base(typeof(HistoryItem))
        {
            this.CanUserCreate = false;
            this.canUserDeleteDefault = true;
            this.IsTitleReadOnly = true;
        }

        public override BookmarkItemBase CreateInstance()
        {
            return new HistoryItem();
        }

        public override bool CanAdd(BookmarkFolderBase newParent, BookmarkItemBase newChild)
        {
            // can't add any item
            return false;
        }

        public override bool CanAdd(BookmarkFolderBase newParent, Type newChildType)
        {
            return false;
        }

        public override bool CanBeAdded(BookmarkFolderBase newParent, BookmarkItemBase newChild)
        {
            return newParent is HistoryFolder;
        }
    }
}
