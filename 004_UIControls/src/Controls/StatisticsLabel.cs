/*
 * Draws a one-line summary of file and folder counts and sizes, both total and selected, for a
 * connected FileListView. It keeps those numbers current from the view's StatisticsChanged events.
 * The handler turns each event into an UpdateData, snapshotting the list and selection for full
 * refreshes, and queues it under the sync lock. The first caller that finds no worker running
 * starts UpdateWorkMethod, either through UIHQ.Operation or directly. The worker drains the queue,
 * rebuilding totals for refreshes and adding per-item deltas otherwise. When the queue empties
 * while the totals fail IsValid, the worker queues a full refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Engine.DataItems;
using Engine.Operations;
using Resources;

namespace UIControls.Controls
{
    public class StatisticsLabel : Control, ITranslatable
    {
        private FileListView connectedFileListView;
        private IContainer components = null;
        /// <summary>
        /// Guards updaterQueue and the locked checks and writes of flag_IsWorking. Both the handler
        /// and the worker take it.
        /// </summary>
        private readonly object sync = new object();

        private readonly StatisticsData statisticsData;

        private Queue<UpdateData> updaterQueue = new Queue<UpdateData>();
        /// <summary>
        /// Set by StartUpdate and cleared by the worker once it sees an empty queue. It is volatile
        /// so the handler's unlocked first check sees the worker's write.
        /// </summary>
        private volatile bool flag_IsWorking;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // StatisticsLabel
            // 
            Name = "StatisticsLabel";
            Size = new Size(100, 20);
            ResumeLayout(false);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Moves the StatisticsChanged subscription from the old view to the new one, so one view
        /// at most feeds the label. Assigning null only detaches.
        /// </summary>
        public FileListView ConnectedFileListView
        {
            get
            {
                return connectedFileListView;
            }
            set
            {
                if (connectedFileListView != null)
                    connectedFileListView.StatisticsChanged -= FilePanel_StatisticsChanged;

                connectedFileListView = value;

                if (connectedFileListView != null)
                    connectedFileListView.StatisticsChanged += FilePanel_StatisticsChanged;
            }
        }

        #endregion Properties

        public StatisticsLabel()
        {
            InitializeComponent();
            // ResizeRedraw repaints on every size change, because which text variant fits depends
            // on the width. Selectable false keeps the label from taking focus.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.Selectable, false);

            statisticsData = new StatisticsData();
        }

        public StatisticsLabel(FileListView fileListView)
            : this()
        {
            ConnectedFileListView = fileListView;
        }

        #region Event Handlers

        protected override void OnPaint(PaintEventArgs e)
        {
            string text = "0/0";
            // sizeText is formatted from the four counts, and countText from the two sizes.
            string sizeText = string.Format(Strings.FileListView.StatisticsLabelValueFormat1, statisticsData.SelectedFileCount, statisticsData.FileCount, statisticsData.SelectedFolderCount, statisticsData.FolderCount);
            string countText = string.Format(Strings.FileListView.StatisticsLabelValueFormat2, Helper.GetFileSizeString(statisticsData.SelectedSize, 6), Helper.GetFileSizeString(statisticsData.Size, 6));

            text = Strings.FileListView.StatisticsLabelCaption + sizeText + countText;

            Size size = TextRenderer.MeasureText(e.Graphics, text, Font);
            // Shortens in steps until the text fits the width minus the 2-pixel margins. It first
            // passes 4 instead of 6 to GetFileSizeString, then drops the caption, then drops the
            // sizes. Anything still too wide is cut with an ellipsis by DrawText.
            if (size.Width > Width - 4)
            {
                countText = string.Format(Strings.FileListView.StatisticsLabelValueFormat2, Helper.GetFileSizeString(statisticsData.SelectedSize, 4), Helper.GetFileSizeString(statisticsData.Size, 4));
                text = Strings.FileListView.StatisticsLabelCaption + sizeText + countText;

                size = TextRenderer.MeasureText(e.Graphics, text, Font);
                if (size.Width > Width - 4)
                {
                    // strip caption text
                    text = sizeText + countText;

                    // still too long - try without caption
                    size = TextRenderer.MeasureText(e.Graphics, text, Font);
                    if (size.Width > Width - 4)
                        text = sizeText;
                }
            }

            TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(2, 0, Width - 4, Height), ForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
        }

        #endregion Event Handlers

        #region Other Functions

        /// <summary>
        /// Queues a statistics update for the connected file list view.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The change arguments.</param>
        protected void FilePanel_StatisticsChanged(object sender, ListItemChangeEventArgs args)
        {
            // With no connected view there is nothing to snapshot, so the event is dropped. This
            // includes the refresh the worker raises itself.
            if (connectedFileListView == null)
                    return;

            UpdateData udata = new UpdateData(args.ChangeType, args.Item, args.Delta);

            // Refreshes copy the item and selection collections into arrays here, on the caller's
            // thread, so the worker counts a fixed snapshot and not the live collections.
            if (udata.IsRefresh())
            {
                udata.Items = new IZenItem[connectedFileListView.Items.Count];
                connectedFileListView.Items.CopyTo(udata.Items, 0);

                udata.SelectedItems = new IZenItem[connectedFileListView.SelectedItems.Count];
                connectedFileListView.SelectedItems.CopyTo(udata.SelectedItems, 0);
            }

            // An item-list or Unknown refresh recomputes every field from the snapshot just taken,
            // so everything still queued is already covered and is dropped. A selection-only
            // refresh leaves the item totals to earlier entries, so the queue is kept.
            lock (sync)
            {
                // clear previous refreshes (refresh is total update)
                if (udata.IsRefresh() && udata.ChangeType != StatisticsChangeType.SelectionListFullChange) updaterQueue.Clear();
                updaterQueue.Enqueue(udata);
            }

            // The unlocked read skips the lock while a worker runs, and the locked re-read lets
            // only one caller start a worker. An entry queued just as a worker finishes is not
            // lost. The worker clears the flag under the same lock only after seeing an empty
            // queue, so this handler then sees false and starts a new run.
            if (!flag_IsWorking)
            {
                lock (sync)
                {
                    if (!flag_IsWorking)
                    {
                        StartUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Starts the update process.
        /// </summary>
        private void StartUpdate()
        {
            // Runs inside the caller's sync lock. Without a UIHQ.Operation, the worker runs right
            // here on the calling thread while that lock is held. The lock is re-entrant, so the
            // worker's own lock statements do not block.
            if (updaterQueue.Count < 1)
                return;

            flag_IsWorking = true;

            if (UIHQ.Operation != null)
            {
                WorkItem wi = new WorkItem(UpdateWorkMethod);
                UIHQ.Operation.AddWorkItem(wi);
            }
            else
                UpdateWorkMethod(null);
        }

        /// <summary>
        /// ItemListFullChange and Unknown recount both totals and selection.
        /// SelectionListFullChange resets only the selected fields and keeps the totals already
        /// copied into sdata. CurrentItem entries are skipped, IContainerEnumeratorSource items
        /// count as folders and all others as files. Only IHasSize items add size. Example: a
        /// folder, a 10-byte IHasSize file and a CurrentItem give 1 folder, 1 file and size 10.
        /// </summary>
        private static void RefreshStatistics(UpdateData udata, StatisticsData sdata)
        {
            StatisticsChangeType ctype = udata.ChangeType;

            if (ctype == StatisticsChangeType.ItemListFullChange || ctype == StatisticsChangeType.Unknown)
            {
                sdata.FolderCount = 0;
                sdata.FileCount = 0;
                sdata.Size = 0;

                for (int i = 0; i < udata.Items.Length; ++i)
                {
                    var item = udata.Items[i];

                    if (item is CurrentItem)
                        continue;

                    if (item is IContainerEnumeratorSource)
                        sdata.FolderCount += 1;
                    else
                        sdata.FileCount += 1;

                    if (item is IHasSize)
                    {
                        IHasSize isize = (IHasSize)item;
                        sdata.Size += isize.Size;
                    }
                }
            }

            if (ctype == StatisticsChangeType.ItemListFullChange ||
                ctype == StatisticsChangeType.SelectionListFullChange ||
                ctype == StatisticsChangeType.Unknown)
            {
                sdata.SelectedFileCount = 0;
                sdata.SelectedFolderCount = 0;
                sdata.SelectedSize = 0;

                for (int i = 0; i < udata.SelectedItems.Length; ++i)
                {
                    var item = udata.SelectedItems[i];

                    if (item is CurrentItem)
                        continue;

                    if (item is IContainerEnumeratorSource)
                        sdata.SelectedFolderCount += 1;
                    else
                        sdata.SelectedFileCount += 1;

                    if (item is IHasSize)
                    {
                        IHasSize isize = (IHasSize)item;
                        sdata.SelectedSize += isize.Size;
                    }
                }
            }
        }

        /// <summary>
        /// Writes only one item's effect into a zeroed StatisticsData, which the worker adds to the
        /// totals with MergeWith. Example: removing a 300-byte file yields FileCount -1 and Size
        /// -300, so totals of 5 files and 1000 bytes become 4 files and 700 bytes.
        /// SelectionSizeChanged adds Delta to both the total and the selected size. Other types
        /// leave sdata at zero.
        /// </summary>
        private static void ChangeStatistics(UpdateData udata, StatisticsData sdata)
        {
            var item = udata.Item;
            switch (udata.ChangeType)
            {
                case StatisticsChangeType.ItemAdded:
                    if (item is IContainerEnumeratorSource)
                        sdata.FolderCount += 1;
                    else
                        sdata.FileCount += 1;

                    if (item is IHasSize)
                    {
                        IHasSize isize = (IHasSize)item;
                        sdata.Size += isize.Size;
                    }
                    break;

                case StatisticsChangeType.ItemRemoved:
                    if (item is IContainerEnumeratorSource)
                        sdata.FolderCount -= 1;
                    else
                        sdata.FileCount -= 1;

                    if (item is IHasSize)
                    {
                        IHasSize isize = (IHasSize)item;
                        sdata.Size -= isize.Size;
                    }
                    break;

                case StatisticsChangeType.SelectionAdded:
                    if (item is IContainerEnumeratorSource)
                        sdata.SelectedFolderCount += 1;
                    else
                        sdata.SelectedFileCount += 1;

                    if (item is IHasSize)
                    {
                        IHasSize isize = (IHasSize)item;
                        sdata.SelectedSize += isize.Size;
                    }
                    break;

                case StatisticsChangeType.SelectionRemoved:
                    if (item is IContainerEnumeratorSource)
                        sdata.SelectedFolderCount -= 1;
                    else
                        sdata.SelectedFileCount -= 1;

                    if (item is IHasSize)
                    {
                        IHasSize isize = (IHasSize)item;
                        sdata.SelectedSize -= isize.Size;
                    }
                    break;

                case StatisticsChangeType.SizeChanged:
                    sdata.Size += udata.Delta;
                    break;

                case StatisticsChangeType.SelectionSizeChanged:
                    sdata.Size += udata.Delta;
                    sdata.SelectedSize += udata.Delta;
                    break;
            }
        }

        /// <summary>
        /// Locks only around queue access and flag changes, so the handler can keep enqueueing
        /// while an entry is processed. The args parameter is not read.
        /// </summary>
        private void UpdateWorkMethod(object[] args)
        {
            bool nonempty = true;
            lock (sync)
            {
                nonempty = updaterQueue.Count > 0;
                if (!nonempty)
                    flag_IsWorking = false;
            }

            while (nonempty)
            {
                UpdateData udata = null;
                lock (sync)
                    udata = updaterQueue.Dequeue();

                StatisticsData sdata = new StatisticsData();

                // Works on a copy of the current totals so the fields a selection-only refresh
                // does not recompute survive. The result is then copied back in one step.
                if (udata.IsRefresh())
                {
                    sdata.CopyFrom(statisticsData);
                    RefreshStatistics(udata, sdata);
                    statisticsData.CopyFrom(sdata);
                }
                else
                {
                    // While the totals are invalid, incremental changes are dropped. The full
                    // refresh queued at the end of the run rebuilds the totals.
                    if (statisticsData.IsValid())
                    {
                        ChangeStatistics(udata, sdata);
                        statisticsData.MergeWith(sdata);
                    }
                }

                if (statisticsData.IsValid())
                    Helper.SafeInvalidate(this);

                lock (sync)
                {
                    nonempty = updaterQueue.Count > 0;
                    if (!nonempty)
                    {
                        // If the queue drains while the totals are inconsistent, a full refresh is
                        // queued to rebuild them. The loop continues instead of ending the run.
                        // The handler re-enters sync on the same thread, and its own start is
                        // skipped because flag_IsWorking is still true. Off the UI thread the
                        // refresh is posted to the UI thread instead, and this run ends.
                        if (!statisticsData.IsValid())
                        {
                            if (InvokeRequired)
                            {
                                BeginInvoke((MethodInvoker)(() => FilePanel_StatisticsChanged(this, new ListItemChangeEventArgs(null, StatisticsChangeType.Unknown, 0))));
                            }
                            else
                            {
                                FilePanel_StatisticsChanged(this, new ListItemChangeEventArgs(null, StatisticsChangeType.Unknown, 0));
                                // The handler may have cleared the queue and added the refresh, so
                                // the count is read again. With no connected view nothing was
                                // queued, and the run ends.
                                nonempty = updaterQueue.Count > 0;
                                if (nonempty)
                                    continue;
                            }
                        }

                        flag_IsWorking = false;
                    }
                }
            }
        }

        #endregion Other Functions

        #region ITranslatable Interface Members

        /// <summary>
        /// All displayed strings are read from the resource strings in OnPaint, so a repaint picks
        /// up their current values.
        /// </summary>
        public void Translate()
        {
            Invalidate();
        }

        #endregion

        #region Private helper classes

        /// <summary>
        /// Holds absolute totals in statisticsData, and also the signed deltas built by
        /// ChangeStatistics. That is why MergeWith adds field by field.
        /// </summary>
        private class StatisticsData
        {
            public int FileCount { get { return fileCount; } set { fileCount = value; } }
            public int FolderCount { get { return folderCount; } set { folderCount = value; } }
            public long Size { get { return size; } set { size = value; } }
            public int SelectedFileCount { get { return selectedFileCount; } set { selectedFileCount = value; } }
            public int SelectedFolderCount { get { return selectedFolderCount; } set { selectedFolderCount = value; } }
            public long SelectedSize { get { return selectedSize; } set { selectedSize = value; } }

            private int fileCount = 0;
            private int folderCount = 0;
            private long size = 0;

            private int selectedFileCount = 0;
            private int selectedFolderCount = 0;
            private long selectedSize = 0;

            public StatisticsData()
            {
            }

            public void CopyFrom(StatisticsData other)
            {
                this.fileCount = other.fileCount;
                this.folderCount = other.folderCount;
                this.size = other.size;

                this.selectedFileCount = other.selectedFileCount;
                this.selectedFolderCount = other.selectedFolderCount;
                this.selectedSize = other.selectedSize;
            }

            public void MergeWith(StatisticsData other)
            {
                this.fileCount += other.fileCount;
                this.folderCount += other.folderCount;
                this.size += other.size;

                this.selectedFileCount += other.selectedFileCount;
                this.selectedFolderCount += other.selectedFolderCount;
                this.selectedSize += other.selectedSize;
            }

            /// <summary>
            /// Example: removing a file when FileCount is already 0 makes it -1, and this returns
            /// false.
            /// </summary>
            public bool IsValid()
            {
                // sanity checks

                if (size < selectedSize ||
                    fileCount < selectedFileCount ||
                    folderCount < selectedFolderCount)
                    return false;

                if (size < 0 || fileCount < 0 || folderCount < 0)
                    return false;

                if (selectedSize < 0 || selectedFileCount < 0 || selectedFolderCount < 0)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// One queued change: the type, item and size delta from the event, plus list and selection
        /// snapshots that the handler fills in only for refreshes.
        /// </summary>
        private class UpdateData
        {
            private readonly StatisticsChangeType changeType;
            public StatisticsChangeType ChangeType { get { return changeType; } }

            private readonly IZenItem item;
            public IZenItem Item { get { return item; } }

            private readonly long delta;
            public long Delta { get { return delta; } }
            
            private IZenItem[] items;
            public IZenItem[] Items { get { return items; } set { items = value; } }

            private IZenItem[] selectedItems;
            public IZenItem[] SelectedItems { get { return selectedItems; } set { selectedItems = value; } }

            public UpdateData(StatisticsChangeType changeType, IZenItem item = null, long delta = 0)
            {
                this.changeType = changeType;
                this.item = item;
                this.delta = delta;
            }

            public bool IsRefresh()
            {
                if (changeType == StatisticsChangeType.ItemListFullChange ||
                     changeType == StatisticsChangeType.SelectionListFullChange ||
                     changeType == StatisticsChangeType.Unknown)
                    return true;
                return false;
            }
        }
        #endregion Private helper classes
    }
}
