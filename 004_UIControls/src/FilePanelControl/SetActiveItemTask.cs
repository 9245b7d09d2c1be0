/*
 * After an operation, makes an item the active item of a FileListView. When ActivateOperationType
 * is set, StartInternal ignores operations not assignable to it. Otherwise it marks the task
 * ready, even if the owner is not a FileListView. It looks the item up by ItemPathToSet. If no
 * item has that path and OldIndex is not negative, it falls back to the item at OldIndex in
 * display order, clamped to the last item.
 */
using System;
using Engine.DataItems;
using Engine.Operations;
using System.Windows.Forms;

namespace UIControls.FilePanelControl
{
    public class SetActiveItemTask : PostOperationTaskBase
    {
        #region Constructor

        public SetActiveItemTask()
        { }

		public SetActiveItemTask( string itemPathToSet )
        {
            this.itemPathToSet = itemPathToSet;
        }

		/// <summary>
		/// Only the item's path is kept, so the lookup is by path when the task runs.
		/// </summary>
		public SetActiveItemTask( IZenItem item )
        {
            this.itemPathToSet = item.FullPath;
        }

        #endregion

        #region Properties

        private string itemPathToSet;
        public string ItemPathToSet
        {
            get { return itemPathToSet; }
            set { itemPathToSet = value; }
        }

		private Type activateOperationType;
		public Type ActivateOperationType
		{
			get { return activateOperationType; }
			set { activateOperationType = value; }
		}

        /// <summary>
        /// The default of -1 turns off the index fallback.
        /// </summary>
        private Int32 oldIndex = -1;
        public Int32 OldIndex
        {
            get { return oldIndex; }
            set { oldIndex = value; }
        }

        #endregion

        #region Override

        protected override void StartInternal( Control ownerControl, OperationBase operation )
        {
			if( this.activateOperationType != null &&
				!this.activateOperationType.IsAssignableFrom( operation.GetType() ) )
				return;

			this.IsReady = true;

            FileListView flv = ownerControl as FileListView;
            if( flv == null )
                return;

            IZenItem toSet = flv.GetItemByFullPath( this.itemPathToSet );
            if( toSet != null )
                flv.ActiveItem = toSet;
            else
            {
                if( oldIndex < 0 )
                    return;

                // The clamped value is written back to OldIndex. Example: OldIndex 10 with 4 items
                // becomes 3.
                if( oldIndex >= flv.Items.Count )
                    oldIndex = flv.Items.Count - 1;

                toSet = flv.GetItemAtOrderIndex( oldIndex );
                if( toSet != null )
                    flv.ActiveItem = toSet;
            }
        }

        #endregion
    }
}
