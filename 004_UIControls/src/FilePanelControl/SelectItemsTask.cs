using System.Collections.Generic;
using System.Windows.Forms;
using Engine;
using Engine.Operations;
using Engine.DataItems;

namespace UIControls.FilePanelControl
{
	/// <summary>
	/// A post operation task to select items.
	/// </summary>
    public class SelectItemsTask : PostOperationTaskBase
    {
		/// <summary>
		/// Paths of the items to select.
		/// </summary>
        public List<string> Items { get { return itemsToSelect; } }

		/// <summary>
		/// Paths of items to select.
		/// </summary>
        List<string> itemsToSelect = new List<string>();

		/// <summary>
		/// Creates a new <see cref="SelectItemsTask"/> instance.
		/// </summary>
        public SelectItemsTask()
        { }

		/// <summary>
		/// Starts current task.
		/// </summary>
		/// <param name="ownerControl">Owner control.</param>
		/// <param name="operation">Current operation.</param>
        protected override void StartInternal(Control ownerControl, OperationBase operation)
        {
            // The task is marked ready first, so it also counts as finished when the owner is not
            // a file list.
            IsReady = true;
            var filePanel = ownerControl as FileListView;
            if (filePanel == null)
                return;
            List<IZenItem> sel = new List<IZenItem>();
            var dirList = filePanel.Items;
            // Paths are indexed once so each requested path is found without scanning the list
            // again; a path present twice in the list makes Add throw.
            var itemsMap = new Dictionary<string, IZenItem>();
            for (int i = 0; i < dirList.Count; i++)
            {
                var item = dirList[i];
                itemsMap.Add(item.FullPath, item);
            }
            foreach (var path in itemsToSelect)
            {
                // Paths no longer in the list, for example deleted or renamed items, are skipped.
                if (itemsMap.ContainsKey(path))
                    sel.Add(itemsMap[path]);
            }
            // Matches are added to the current selection, which is kept, and nothing is added when
            // no path matched.
            filePanel.SelectionAdd(sel);
        }
    }
}
