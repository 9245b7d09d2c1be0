/*
 * Editing buffer for a BookmarkItem's target and type. ResetCore loads both from the item, the
 * setters mark the data dirty only on a real change, and UpdateCore writes both back.
 */
using System;

using Engine.Bookmark;

namespace UIControls.Bookmarks.Editors
{
    public class BookmarkItemEditorData : EditorDataBase
    {
        private string target;
        /// <summary>
        /// ActivateItem is held only until ResetCore loads the item's own type.
        /// </summary>
        private BookmarkType type = BookmarkType.ActivateItem;

        public string Target
        {
            get { return target; }
            set
            {
                if (target != value)
                {
                    target = value;
                    SetDirty();
                }
            }
        }

        public BookmarkType Type
        {
            get { return type; }
            set
            {
                if (type != value)
                {
                    type = value;
                    SetDirty();
                }
            }
        }
        public BookmarkItemEditorData(BookmarkItem item)
            : base(item)
        { }

        protected override void UpdateCore()
        {
            BookmarkItem it = (BookmarkItem)Item;
            it.Target = target;
            it.Type = type;
        }

        protected override void ResetCore()
        {
            BookmarkItem it = (BookmarkItem)Item;
            this.target = it.Target;
            this.type = it.Type;
        }
    }
}
