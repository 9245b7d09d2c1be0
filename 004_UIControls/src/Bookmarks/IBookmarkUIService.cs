/*
 * Declares a registry that ties bookmark item types to editor controls, editor data types and
 * appearances, and looks each of them up by type. Every registration is generic over the bookmark
 * type, so one registration covers one TBookmark.
 */
using System;
using Engine.Bookmark;
using UIControls.Bookmarks.Editors;
using System.Windows.Forms;
using System.Drawing;
using UIControls.Bookmarks.Appearances;

namespace UIControls.Bookmarks
{
    public interface IBookmarkUIService
    {
        /// <summary>
        /// TEditor must be a Control with a public parameterless constructor, so the registered
        /// type can be created without arguments.
        /// </summary>
        bool RegisterEditorUI<TBookmark, TEditor>() 
            where TBookmark : BookmarkItemBase where TEditor : Control, new();
        void UnregisterEditorUI<TBookmark>() where TBookmark : BookmarkItemBase;
        bool RegisterEditorData<TBookmark, TEditorData>()
            where TBookmark : BookmarkItemBase where TEditorData : EditorDataBase;
        void UnregisterEditorData<TBookmark>() where TBookmark : BookmarkItemBase;
        void ClearEditors();
        bool HasEditorUI(Type bookmarkType, bool strictTypeMatch = false);
        /// <summary>
        /// This overload returns an editor Type for a bookmark type. The overload below returns an
        /// editor instance from editor data and the editor currently in use.
        /// </summary>
        Type GetEditorUI(Type bookmarkType, bool strictTypeMatch = false);
        BookmarkItemEditorUIBase GetEditorUI(EditorDataBase data,
            BookmarkItemEditorUIBase currentEditor);
        EditorDataBase GetEditorData(BookmarkItemBase item);

        bool RegisterAppearance<T>(BookmarkAppearanceBase appearance) where T : BookmarkItemBase;
        void UnregisterAppearance<T>() where T : BookmarkItemBase;
        void ClearAppearances();

        /// <summary>
        /// As in the other lookups here, strictTypeMatch defaults to false.
        /// </summary>
        BookmarkAppearanceBase GetAppearance(Type type, bool strictTypeMatch = false);
        Image GetSmallImage(BookmarkItemBase item);

        Type[] GetAppearanceTypes();
    }
}
