/*
 * Declares renderer registration, renderer initialization, and lookup of renderers for a list view
 * and item type, with a cache that can be cleared per list view.
 */
using System;

namespace UIControls.FilePanelControl.Renderer
{
    public interface IFileListViewRendererService
    {
        bool RegisterRenderer(IFileListViewRenderer renderer);
        bool UnregisterRenderer(IFileListViewRenderer renderer);
        void ClearCache(FileListView listView);
        void InitializeRenderers();
        IFileListViewRenderer[] GetRenderers(FileListView listView, Type itemType);
    }
}
