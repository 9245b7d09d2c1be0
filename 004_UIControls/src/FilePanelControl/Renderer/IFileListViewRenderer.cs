/*
 * Declares a renderer for file list view items that reports which column IDs it offers for each
 * item type and draws from render data.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace UIControls.FilePanelControl.Renderer
{
    public interface IFileListViewRenderer
    {
        int DrawOrder { get; } // lower orders get drawn first.
        void Initialize();
        string[] GetColumnIDsAvailableForType(Type itemType);
        /// <summary>
        /// Tests an item type together with a set of column IDs.
        /// </summary>
        bool CanRender(Type itemType, IEnumerable<string> columnIDs);
        void Render(FileListViewItemRenderData renderData);
    }
}
