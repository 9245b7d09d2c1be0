/*
 * Editor data for a HistoryItem with no editable fields: update and reset are empty, so only base
 * behaviour applies.
 */
using Engine.Bookmark;

namespace UIControls.Bookmarks.Editors
{
    class HistoryItemEditorData : EditorDataBase
    {
        public HistoryItemEditorData(HistoryItem item)
            : base(item)
        { }

        protected override void UpdateCore()
        { }

        protected override void ResetCore()
        { }
    }
}
