using System;
using System.Linq;
using System.Windows.Forms;
using Engine.DataItems;
using Engine.Operations;

namespace UIControls.FilePanelControl
{
    /// <summary>
    /// An implementation of <see cref="SetActiveItemTask"/> which gets the item to activate from an operation of type T.
    /// </summary>
    public class SetActiveItemFromOperationTask<T> : SetActiveItemTask
        where T : OperationBase
    {
        private T originalOperation;
        /// <summary>
        /// Gets or sets the opeartion of type T.
        /// </summary>
        /// <value>
        /// The operation of type T.
        /// </value>
        public T Operation
        {
            get { return originalOperation; }
            set { originalOperation = value; } 
        }
        
        private Func<T, IZenItem> activeItemRetreiver;
        /// <summary>
        /// Gets or sets the active item retreiver which determines the Item which should be selected when the operation is run.
        /// </summary>
        /// <value>
        /// The active item retreiver.
        /// </value>
        public Func<T, IZenItem> ActiveItemRetreiver
        {
            get { return activeItemRetreiver; }
            set { activeItemRetreiver = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetActiveItemFromOperationTask{T}"/> class.
        /// </summary>
        public SetActiveItemFromOperationTask()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetActiveItemFromOperationTask{T}"/> class.
        /// </summary>
        /// <param name="activeItemRetreiver">The active item retreiver.</param>
        public SetActiveItemFromOperationTask(Func<T, IZenItem> activeItemRetreiver)
        {
            this.activeItemRetreiver = activeItemRetreiver;
        }

        /// <see cref="SetActiveItemTask.StartInternal"/>
        protected override void StartInternal(Control ownerControl, OperationBase operation)
        {
            // The operation used for the lookup is the Operation property, not the operation
            // parameter, so nothing changes unless Operation was set.
            if (activeItemRetreiver != null && originalOperation != null)
            {
                var item = activeItemRetreiver(originalOperation);
                // If the retriever returns null, ItemPathToSet is left as it stands.
                if (item != null)
                    ItemPathToSet = item.FullPath;
            }
            // The base task always runs, using ItemPathToSet as it stands when no item could be
            // retrieved.
            base.StartInternal(ownerControl, operation);
        }
    }

    /// <summary>
    /// An implementation of <see cref="SetActiveItemFromOperationTask{T}" /> which sets the item from type of <see cref="SingleItemOperationBase"/>.
    /// </summary>
    public class SetActiveItemFromSingleOperationTask : SetActiveItemFromOperationTask<SingleItemOperationBase>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetActiveItemFromSingleOperationTask" /> class.
        /// </summary>
        public SetActiveItemFromSingleOperationTask()
            :base(o => o.TargetItem)
        {
        }
    }
}
