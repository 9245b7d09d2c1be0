/*
 * Fallback editor data for any BookmarkItemBase: nothing is editable, so update and reset are
 * empty.
 */
using Engine.Bookmark;

namespace UIControls.Bookmarks.Editors
{
    class UnknownItemEditorData : EditorDataBase
    {
        public UnknownItemEditorData(BookmarkItemBase item)
            : base(item)
        { }

        protected override void UpdateCore()
        { }

        protected override void ResetCore()
        { }
    }
}
