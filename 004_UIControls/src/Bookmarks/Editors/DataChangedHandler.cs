/*
 * Signature for events raised by a bookmark editor, carrying the editor and its changed-data
 * arguments.
 */
namespace UIControls.Bookmarks.Editors
{
    public delegate void DataChangedHandler(BookmarkItemEditorUIBase sender, BookmarkDataChangedEventArgs args);
}
