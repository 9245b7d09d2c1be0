/*
 * Editor data for a HistoryFolder, which has no editable fields, so update and reset do nothing
 * and only the title is changed. A folder whose Index is -1 gets a fixed localized root title; any
 * other folder falls back to the base title.
 */
using System;

using Engine.Bookmark;
using Resources;

namespace UIControls.Bookmarks.Editors
{
    class HistoryFolderEditorData : EditorDataBase
    {
        public HistoryFolderEditorData(HistoryFolder item)
            : base(item)
        { }

        protected override void UpdateCore()
        { }

        protected override void ResetCore()
        { }

        protected override string GetTitleInternal()
        {
            HistoryFolder hf = this.Item as HistoryFolder;
            if (hf == null)
                return base.GetTitleInternal();
            else
                if (hf.Index == -1)
                    return Strings.ManageBookmarksForm_Editors.HistoryRootFolderDefaultTitle;
                else
                    return base.GetTitleInternal();
        }

        /// <summary>
        /// The editor shows the same title that GetTitleInternal produces.
        /// </summary>
        protected override string GetTitleForEditorCore()
        {
            return GetTitleInternal();
        }
    }
}
