/*
 * Editor data for a SelectionCacheFolder with no editable fields; only its title differs. When
 * TargetFolder is null or empty, a fixed localized default title replaces the base one, both from
 * GetTitleInternal and from GetTitleForEditorCore.
 */
using System;

using Engine.Bookmark;
using Resources;

namespace UIControls.Bookmarks.Editors
{
    class SelectionCacheFolderEditorData : EditorDataBase
    {
        public SelectionCacheFolderEditorData(SelectionCacheFolder item)
            : base(item)
        { }

        protected override void UpdateCore()
        { }

        protected override void ResetCore()
        { }

        protected override string GetTitleInternal()
        {
            SelectionCacheFolder hf = this.Item as SelectionCacheFolder;
            if (hf == null)
                return base.GetTitleInternal();
            else
                if (String.IsNullOrEmpty(hf.TargetFolder))
                    return Strings.ManageBookmarksForm_Editors.SelectionCacheFolderDefaultTitle;
                else
                    return base.GetTitleInternal();
        }

        protected override string GetTitleForEditorCore()
        {
            return GetTitleInternal();
        }
    }
}
