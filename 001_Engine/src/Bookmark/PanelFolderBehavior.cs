/*
 * Behavior for the panel bookmark folder. Its title is read-only, CanUserCreate and default
 * deletion are off, and it accepts only BookmarkItem children. Root initialization adds a panel
 * folder when the root lacks one.
 */
using System;

namespace Engine.Bookmark
{
    internal sealed class PanelFolderBehavior : BookmarkBehaviorBase
    {
        public PanelFolderBehavior()
            : base(typeof(PanelBookmarkFolder))
        {
            base.IsTitleReadOnly = true;
            base.CanUserCreate = false;
            this.canUserDeleteDefault = false;
        }

        /// <summary>
        /// Returns null; the folder is created in InitializeRoot instead.
        /// </summary>
        public override BookmarkItemBase CreateInstance()
        {
            return null;
        }

        /// <summary>
        /// Matches BookmarkItem and its subclasses, in line with the instance overload below.
        /// </summary>
        public override bool CanAdd(BookmarkFolderBase newParent, Type newChildType)
        {
            return typeof(BookmarkItem).IsAssignableFrom(newChildType);
        }

        public override bool CanAdd(BookmarkFolderBase newParent, BookmarkItemBase newChild)
        {
            return newChild is BookmarkItem;
        }

        public override void InitializeRoot(RootBookmarkFolder root)
        {
            base.InitializeRoot(root);

            var foundPanelBookmarkFolder = false;

            // Looks only at the items root.GetChildren returns; a single PanelBookmarkFolder there
            // is enough, so repeated calls add nothing more.
            foreach (var item in root.GetChildren())
            {
                var panelFolder = item as PanelBookmarkFolder;
                if (panelFolder != null)
                {
                    foundPanelBookmarkFolder = true;
                    break;
                }
            }

            if (!foundPanelBookmarkFolder)
                root.Add(new PanelBookmarkFolder());
        }

        /// <summary>
        /// Returns the first PanelBookmarkFolder among root's children, or null when root is null
        /// or holds none.
        /// </summary>
        public static PanelBookmarkFolder FindPanelBookmarkFolder(RootBookmarkFolder root)
        {
            if (root == null)
                return null;

            foreach (var item in root.GetChildren())
            {
                if (item is PanelBookmarkFolder)
                    return (PanelBookmarkFolder)item;
            }

            return null;
        }
    }
}
