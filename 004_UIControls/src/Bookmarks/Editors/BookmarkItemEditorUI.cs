/*
 * Edits a bookmark item's target and type. RefreshData loads both from Data into tbTarget and
 * cbType. The change handlers write user edits back into the BookmarkItemEditorData and call
 * FireDataChanged only when a value actually differs. Because of that comparison, a value loaded
 * by RefreshData that already matches the data raises no change. The target box also accepts
 * dropped IZenItem arrays or file paths.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Resources;
using Engine.Bookmark;
using UIControls.Bookmarks.Controls;
using Engine.DataItems;

namespace UIControls.Bookmarks.Editors
{
    public partial class BookmarkItemEditorUI : BookmarkItemEditorUIBase
    {
        public BookmarkItemEditorUI()
        {
            InitializeComponent();
            
            pbDragAndDrop.Image = Images.DragDrop_20;
        }

        /// <summary>
        /// Null when Data is not a BookmarkItemEditorData. Every handler checks this and writes
        /// nothing back.
        /// </summary>
        public BookmarkItemEditorData ItemT
        {
            get { return Data as BookmarkItemEditorData; }
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BookmarkItemEditorData thisItem = ItemT;

            if (thisItem == null)
                return;

            if (thisItem.Type != cbType.SelectedItem)
            {
                thisItem.Type = cbType.SelectedItem;
                FireDataChanged();
            }
        }

        private void tbTarget_TextChanged(object sender, EventArgs e)
        {
            BookmarkItemEditorData thisItem = ItemT;

            if (thisItem == null)
                return;

            if (thisItem.Target != tbTarget.Text)
            {
                thisItem.Target = tbTarget.Text;
                FireDataChanged();
            }
        }

        private void tbTarget_DragOver(object sender, DragEventArgs e)
        {
            // Shows the Copy cursor only for file drops or IZenItem arrays. Any other data is
            // refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(typeof(IZenItem[])))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void tbTarget_DragDrop(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;

            if (!e.Data.GetDataPresent(DataFormats.FileDrop) && !e.Data.GetDataPresent(typeof(IZenItem[])))
                return;

            e.Effect = DragDropEffects.All;

            // Only the first dropped item is used. If both formats are present, the file path is
            // applied last and wins.
            if (e.Data.GetDataPresent(typeof(IZenItem[])))
            {
                IZenItem[] items = e.Data.GetData(typeof(IZenItem[])) as IZenItem[];

                if(items.Length>0)
                   tbTarget.Text = items[0].FullPath;

                e.Effect = DragDropEffects.None;
            }

            // Make sure they are actually droping files 
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] items = e.Data.GetData(DataFormats.FileDrop) as string[];

                if (items.Length > 0)
                    tbTarget.Text = items[0];
            }
        }

        protected override void RefreshData()
        {
            base.RefreshData();

            BookmarkItemEditorData thisItem = ItemT;

            // When there is no item, the fields are cleared to empty text and Undefined. The
            // resulting change events return early because ItemT is null.
            if (thisItem != null)
            {
                tbTarget.Text = thisItem.Target;
                cbType.SelectedItem = thisItem.Type;
            }
            else
            {
                tbTarget.Text = string .Empty;
                cbType.SelectedItem = BookmarkType.Undefined;
            }
        }

        public override void Translate()
        {
            base.Translate();

            lTarget.Text = Strings.ManageBookmarksForm_Editors.TargetLabel;
            lType.Text = Strings.ManageBookmarksForm_Editors.TypeLabel;

            cbType.Translate();
        }
    }
}
