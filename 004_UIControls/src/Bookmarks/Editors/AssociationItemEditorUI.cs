/*
 * Edits an AssociationItemEditorData, which holds an application path, a command-line format and a
 * PatternOrder map from filter strings to ushort orders. RefreshData copies the data into the
 * controls and rebuilds the filter list from the map. The event handlers write each user edit back
 * into the data and call FireDataChanged. The list selection drives RefreshFilterData, which loads
 * the selected entry into the filter text box and the order spinner. While tbFilter_TextChanged is
 * updating an entry, flag_PreventRefresh makes RefreshFilterData do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using UIControls.Controls;

namespace UIControls.Bookmarks.Editors
{
    public partial class AssociationItemEditorUI : BookmarkItemEditorUIBase
    {
        public AssociationItemEditorUI()
        {
            InitializeComponent();
            // The controls exist only after InitializeComponent, so the resource images are
            // assigned after it.
            btnAddFilter.Image = Resources.Images.Edit_Add_16;
            btnDelFilter.Image = Resources.Images.Edit_Remove_16;
            pbDragAndDrop.Image = Resources.Images.DragDrop_20;
        }

        #region Properties

        /// <summary>
        /// Gets the editor data of the AssociationItem to edit.
        /// </summary>
        public AssociationItemEditorData ItemT
        {
            // Null when the data is not an AssociationItemEditorData.
            get { return Data as AssociationItemEditorData; }
        }

        #endregion

        #region Control Events

        private void tbApplication_TextChanged( object sender, EventArgs e )
        {
            AssociationItemEditorData item = ItemT;
            if( item == null )
                return;

            // Because the values are compared before writing, RefreshData can load the same path
            // into the box without raising a data change.
            if( item.ApplicationPath != tbApplication.Text )
            {
                item.ApplicationPath = tbApplication.Text;
                FireDataChanged();
            }
        }
        private void tbCommand_TextChanged( object sender, EventArgs e )
        {
            AssociationItemEditorData item = ItemT;
            if( item == null )
                return;

            // Same rule as the application box: text that RefreshData sets from the data itself
            // fires no FireDataChanged.
            if( item.CommandLineFormat != tbCommand.Text )
            {
                item.CommandLineFormat = tbCommand.Text;
                FireDataChanged();
            }
        }

        private void tbApplication_DragEnter( object sender, DragEventArgs e )
        {
            // DragEnter and DragOver accept the same two formats, shell file paths or an IZenItem
            // array, and offer Copy for both.
            if( e.Data.GetDataPresent( DataFormats.FileDrop ) ||
                e.Data.GetDataPresent( typeof( Engine.DataItems.IZenItem[] ) ) )
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        private void tbApplication_DragOver( object sender, DragEventArgs e )
        {
            if( e.Data.GetDataPresent( DataFormats.FileDrop ) ||
                e.Data.GetDataPresent( typeof( Engine.DataItems.IZenItem[] ) ) )
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// The effect starts at None so a drop of unsupported data reports no effect. Only the
        /// first dropped path is used, and an empty array leaves the text unchanged. Setting the
        /// text writes the path to the editor data through tbApplication_TextChanged.
        /// </summary>
        private void tbApplication_DragDrop( object sender, DragEventArgs e )
        {
            e.Effect = DragDropEffects.None;

            if( !e.Data.GetDataPresent( DataFormats.FileDrop ) &&
                !e.Data.GetDataPresent( typeof( Engine.DataItems.IZenItem[] ) ) )
                return;

            e.Effect = DragDropEffects.All;

            // The item array is checked before file paths, so when both formats are present the
            // first item's FullPath is used.
            if( e.Data.GetDataPresent( typeof( Engine.DataItems.IZenItem[] ) ) )
            {
                Engine.DataItems.IZenItem[] items = e.Data.GetData( typeof( Engine.DataItems.IZenItem[] ) ) as Engine.DataItems.IZenItem[];
                if( items.Length > 0 )
                    tbApplication.Text = items[ 0 ].FullPath;

                // An item drop ends with the effect reset to None, while a file drop keeps All.
                e.Effect = DragDropEffects.None;
            }
            else if( e.Data.GetDataPresent( DataFormats.FileDrop ) )
            {
                string[] paths = e.Data.GetData( DataFormats.FileDrop ) as string[];
                if( paths.Length > 0 )
                    tbApplication.Text = paths[ 0 ];
            }
        }
        
        private void lbItemFilter_SelectedIndexChanged( object sender, EventArgs e )
        {
            RefreshFilterData();
        }
        private void btnAddFilter_Click( object sender, EventArgs e )
        {
            // The add button is only enabled once RefreshData has found editor data, so ItemT is
            // used here without a null check.
            string s = Resources.Strings.ManageBookmarksForm_Editors.NewFilterDefaultName;
            // The new entry gets the localized default name and the highest order, 65535. If a
            // filter with that name is already in the map, its order is kept.
            EditorItem newItem = new EditorItem( s, UInt16.MaxValue );

            if( !ItemT.PatternOrder.ContainsKey( newItem.Filter ) )
                ItemT.PatternOrder.Add( newItem.Filter, newItem.Order );

            if( !lbItemFilter.Items.Contains( newItem ) )
                lbItemFilter.Items.Add( newItem );

            // Selecting the entry lets RefreshFilterData fill and enable the filter fields, and
            // focus moves to the name box so the new filter can be renamed.
            lbItemFilter.SelectedItem = newItem;
            tbFilter.Focus();

            FireDataChanged();
        }
        private void btnDelFilter_Click(object sender, EventArgs e)
        {
            EditorItem item = lbItemFilter.SelectedItem as EditorItem;
            if( item == null )
                return;

            // The index is taken before removal so the selection can move to the entry that took
            // its place. Example: deleting index 2 of 3 leaves 2 entries, so the index clamps to
            // 1. Deleting the only entry gives -1, and nothing is selected.
            int index = lbItemFilter.Items.IndexOf( item );

            if( ItemT.PatternOrder.ContainsKey( item.Filter ) )
                ItemT.PatternOrder.Remove( item.Filter );

            lbItemFilter.Items.Remove( item );

            if( index >= lbItemFilter.Items.Count )
                index = lbItemFilter.Items.Count - 1;

            if( index >= 0 )
                lbItemFilter.SelectedIndex = index;

            FireDataChanged();
        }
        private void tbFilter_TextChanged( object sender, EventArgs e )
        {
            EditorItem item = lbItemFilter.SelectedItem as EditorItem;
            if( item == null )
                return;

            // The entry is renamed in place, so its map key moves: the old key is removed and the
            // new one is added with the entry's order. If the new name is already a key, that
            // key's order is overwritten. Example: renaming "*.txt" (order 5) to an existing
            // "*.doc" (order 2) leaves "*.doc" at 5.
            flag_PreventRefresh = true;

            string oldFilter = item.Filter;
            item.Filter = tbFilter.Text;

            // RefreshItem redraws the entry, because the list shows Filter through ToString.
            lbItemFilter.RefreshItem( lbItemFilter.Items.IndexOf( item ) );

            if( ItemT.PatternOrder.ContainsKey( oldFilter ) )
                ItemT.PatternOrder.Remove( oldFilter );

            if( !ItemT.PatternOrder.ContainsKey( item.Filter ) )
                ItemT.PatternOrder.Add( item.Filter, item.Order );
            else
                ItemT.PatternOrder[ item.Filter ] = item.Order;

            flag_PreventRefresh = false;

            FireDataChanged();
        }
        private void nudFilterOrder_ValueChanged( object sender, EventArgs e )
        {
            EditorItem item = lbItemFilter.SelectedItem as EditorItem;
            if( item == null )
                return;

            // Values outside 0 to 65535 become 65535, so the cast to ushort cannot overflow.
            if( nudFilterOrder.Value > UInt16.MaxValue || nudFilterOrder.Value < 0 )
                item.Order = UInt16.MaxValue;
            else
                item.Order = ( UInt16 )nudFilterOrder.Value;

            // Only an existing key is updated. If the entry's filter is not in the map, only the
            // list entry's order changes.
            if( ItemT.PatternOrder.ContainsKey( item.Filter ) )
                ItemT.PatternOrder[item.Filter] = item.Order;

            FireDataChanged();
        }

        #endregion

        #region Functions

        protected override void RefreshData()
        {
            base.RefreshData();

            AssociationItemEditorData item = ItemT;
            // With no item, everything is cleared and disabled, which also keeps the filter list
            // empty. The list is cleared first, so clearing the filter text changes no entry.
            if( item == null )
            {
                lbItemFilter.Items.Clear();
                tbApplication.Text = tbCommand.Text = tbFilter.Text = string.Empty;
                btnAddFilter.Enabled = btnDelFilter.Enabled = nudFilterOrder.Enabled = tbFilter.Enabled = false;
                nudFilterOrder.Value = 0;
            }
            else
            {
                btnAddFilter.Enabled = true;

                tbApplication.Text = item.ApplicationPath;
                tbCommand.Text = item.CommandLineFormat;

                lbItemFilter.Items.Clear();
                // Each map key becomes one entry, in the order the map enumerates its keys.
                foreach( string filter in item.PatternOrder.Keys )
                    lbItemFilter.Items.Add( new EditorItem( filter, item.PatternOrder[ filter ] ) );

                // After Clear, selecting index 0 is a change, so SelectedIndexChanged fills the
                // filter fields. With no entries, RefreshFilterData is called directly to clear
                // and disable them.
                if( lbItemFilter.Items.Count > 0 )
                    lbItemFilter.SelectedIndex = 0;
                else
                    RefreshFilterData();
            }
        }
        /// <summary>
        /// The filter fields are enabled only when the selected entry's filter is still a key of
        /// the map; otherwise they are cleared and disabled. With no selection, item is null and
        /// the check stops before ItemT is read.
        /// </summary>
        protected void RefreshFilterData()
        {
            if( flag_PreventRefresh )
                return;

            EditorItem item = lbItemFilter.SelectedItem as EditorItem;
            if( item == null || !ItemT.PatternOrder.ContainsKey( item.Filter ) )
            {
                btnDelFilter.Enabled = tbFilter.Enabled = nudFilterOrder.Enabled = false;
                tbFilter.Text = string.Empty;
                nudFilterOrder.Value = 0;
            }
            else
            {
                btnDelFilter.Enabled = tbFilter.Enabled = nudFilterOrder.Enabled = true;
                tbFilter.Text = item.Filter;
                nudFilterOrder.Value = item.Order;
            }
        }

        #endregion

        #region Translations

        /// <summary>
        /// The base texts are translated first, then each label and button gets its localized
        /// string, replacing the designer text.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            lApplication.Text = Resources.Strings.ManageBookmarksForm_Editors.ApplicationLabel;
            lCommand.Text = Resources.Strings.ManageBookmarksForm_Editors.CommandLabel;
            lItemFilter.Text = Resources.Strings.ManageBookmarksForm_Editors.ItemFilterLabel;
            lOrder.Text = Resources.Strings.ManageBookmarksForm_Editors.OrderLabel;
            lFilter.Text = Resources.Strings.ManageBookmarksForm_Editors.FilterLabel;
            btnAddFilter.Text = Resources.Strings.ManageBookmarksForm_Editors.AddFilterButton;
            btnDelFilter.Text = Resources.Strings.ManageBookmarksForm_Editors.DelFilterButton;
        }
        
        #endregion

        #region Private Data

		/// <summary>
		/// This flag is set only for the duration of tbFilter_TextChanged.
		/// </summary>
		private bool flag_PreventRefresh = false;

		#endregion

		#region Internal Class: EditorItem

		/// <summary>
		/// One filter list entry: a filter with its order. Equals needs both fields to match, so
		/// the Contains check in btnAddFilter_Click adds an entry whose name exists with another
		/// order. GetHashCode uses only the filter, which still agrees with Equals, since equal
		/// entries share a filter.
		/// </summary>
		public class EditorItem
		{
			#region Properties
			private string filter = null;
			public string Filter
			{
				get { return filter; }
				set { filter = value; }
			}
			
			private ushort order = UInt16.MaxValue;
			public ushort Order
			{
				get { return order; }
				set { order = value; }
			}
		
			#endregion

			#region Constructor

			public EditorItem( string filter, ushort order )
			{
				this.filter = filter;
				this.order = order;
			}

			#endregion

			#region Functions

			public override string ToString()
			{
				return filter;
			}
			public override int GetHashCode()
			{
				return filter.GetHashCode();
			}
			public override bool Equals( object obj )
			{
				if( !( obj is EditorItem ) )
					return false;

				EditorItem oi = ( EditorItem )obj;
				return order == oi.order && filter == oi.filter;
			}

			#endregion
		}

		#endregion
    }
}
