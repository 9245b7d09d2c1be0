/*
 * Chooses, for each list view and item type, which registered renderers draw a file list row, and
 * caches that choice. GetRenderers keeps the registered renderers whose CanRender accepts the item
 * type and the view's column type IDs, and orders them by DrawOrder. It then lets each renderer
 * claim the columns that are still free, and drops any renderer that claims none. The resulting
 * array is stored per list view and item type, and later calls return it unchanged until
 * ClearCache removes that list view's entries.
 */
using System;
using System.Collections.Generic;

namespace UIControls.FilePanelControl.Renderer
{
    internal class FileListViewRendererService : IFileListViewRendererService
    {

        internal FileListViewRendererService()
        {
            
        }

        /// <summary>
        /// Null is refused with false. A renderer already in the list (by Equals) is not added
        /// twice, yet the call still returns true.
        /// </summary>
        public bool RegisterRenderer(IFileListViewRenderer renderer)
        {
            if (renderer == null)
                return false;

            if (!this.registeredRenderers.Contains(renderer))
                this.registeredRenderers.Add(renderer);

            return true;
        }

        /// <summary>
        /// Returns true for any non-null renderer, whether or not it was registered.
        /// </summary>
        public bool UnregisterRenderer(IFileListViewRenderer renderer)
        {
            if (renderer == null)
                return false;

            if (this.registeredRenderers.Contains(renderer))
                this.registeredRenderers.Remove(renderer);

            return true;
        }

        /// <summary>
        /// Calls Initialize on each renderer in registration order.
        /// </summary>
        public void InitializeRenderers()
        {
            for (int i = 0; i < this.registeredRenderers.Count; i++)
                this.registeredRenderers[i].Initialize();
        }

        /// <summary>
        /// Returns null, and caches nothing, when the type or view is null or the view has no
        /// columns. An empty array is a possible result and is cached like any other.
        /// </summary>
        public IFileListViewRenderer[] GetRenderers(FileListView listView, Type itemType)
        {
            if (itemType == null)
                return null;
            if (listView == null)
                return null;

            if (listView.ColumnSet.CountColumns < 1)
                return null;
           
            IFileListViewRenderer[] result = this.GetFromCache(listView, itemType);
            if (result != null)
                return result;

            List<string> columntypes = new List<string>();
            foreach (FilePanelColumn column in listView.ColumnSet)
                columntypes.Add(column.ColumnType.ID);

            List<IFileListViewRenderer> renderList = new List<IFileListViewRenderer>();

            for (int i = 0; i < this.registeredRenderers.Count; i++)
            {
                IFileListViewRenderer renderer = this.registeredRenderers[i];

                if(renderer.CanRender(itemType, columntypes))
                    renderList.Add(renderer);
            }

            // List.Sort is not stable, so renderers with equal DrawOrder may come out in any
            // order.
            renderList.Sort((a,b) => { return a.DrawOrder.CompareTo(b.DrawOrder); });

            FilePanelColumnUsage columnusage = new FilePanelColumnUsage(listView.ColumnSet);

            // i advances only when the renderer is kept, because RemoveAt shifts the next renderer
            // into slot i. Example: the columns are Name and Size; A (order 1) offers Name, B
            // (order 2) offers Name and Size, C (order 3) offers Size. A claims Name, B claims
            // Size, and C finds both taken and is removed, giving [A, B].
            for (int i = 0; i < renderList.Count; )
            {
                IFileListViewRenderer renderer = renderList[i];

                string[] ids = renderer.GetColumnIDsAvailableForType(itemType);

                bool isConsumer = false;

                foreach (string id in ids)
                {
                    // IDs that the renderer offers but the view does not show are ignored.
                    if (!columnusage.HasColumn(id))
                        continue;

                    if (columnusage.GetValue(id) == false)
                    {
                        columnusage.SetValue(id);
                        isConsumer = true;
                    }
                }

                if (!isConsumer)
                    renderList.RemoveAt(i);
                else
                    i++;
            }



            result = renderList.ToArray();
            this.AddToCache(listView, itemType, result);

            return result;
        }

        /// <summary>
        /// Creates the per-view dictionary on first use. A later result for the same view and type
        /// replaces the earlier one.
        /// </summary>
        private void AddToCache(FileListView listView, Type itemType, IFileListViewRenderer[] renderer)
        {
            if (listView == null)
                return;
            if (itemType == null)
                return;
            if (renderer == null)
                return;

            if (!this.rendererCache.ContainsKey(listView))
                this.rendererCache.Add(listView, new Dictionary<Type, IFileListViewRenderer[]>());

            this.rendererCache[listView][itemType] = renderer;
        }

        private IFileListViewRenderer[] GetFromCache(FileListView listView, Type itemType)
        {
            if (listView == null)
                return null;
            if (itemType == null)
                return null;
            if (!this.rendererCache.ContainsKey(listView))
                return null;

            if (this.rendererCache[listView].ContainsKey(itemType))
                return this.rendererCache[listView][itemType];

            return null;
        }

        public void ClearCache(FileListView listView)
        {
            if (listView == null)
                return;

            if (this.rendererCache.ContainsKey(listView))
                this.rendererCache.Remove(listView);
        }

        #region private part

        private List<IFileListViewRenderer> registeredRenderers = new List<IFileListViewRenderer>();
        /// <summary>
        /// Two-level cache that maps a list view, then an item type, to the filtered renderer
        /// array.
        /// </summary>
        private Dictionary<FileListView, Dictionary<Type, IFileListViewRenderer[]>> rendererCache =
            new Dictionary<FileListView, Dictionary<Type, IFileListViewRenderer[]>>();

        #endregion 

    }
}
