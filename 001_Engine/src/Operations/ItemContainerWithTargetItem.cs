namespace Engine.Operations
{
	using Engine.DataItems;

	/// <summary>
	/// A wrapper class around an <see cref="MultiViewList"/> diplaying <see cref="IZenItem"/> target-items.
	/// </summary> 
	public class ItemContainerWithTargetItem : MultiViewList
	{
		/// <summary>
		/// Holds all the unique <see cref="IZenItem"/> target-items of the successfully completed operations.
		/// </summary>
		private MultiViewList.View<MultiViewList.Element, IZenItem> doneTargetItems = null; 

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemContainerWithTargetItem"/> class.
		/// </summary>
		/// <param name="owner">The processor who is owner of this instance.</param>
		public ItemContainerWithTargetItem(OperationBase owner)
			: base(owner)
		{
		}
		
		/// <summary>
		/// Gets an enumerable collection of the unique <see cref="IZenItem"/> target-items 
		/// of the successfully completed operations.
		/// </summary>
		public IReadOnlyList<IZenItem> DoneTargetItems
		{
			get
			{
				// The view is built on first access and then cached; until then CheckItem has
				// nothing to forward to.
				if (this.doneTargetItems == null)
					this.doneTargetItems = new MultiViewList.View<MultiViewList.Element, IZenItem>(
						this,
						a =>
							{
								// output item depends on operation, so we have to check whether it has output or not.
								if (a.State != ItemState.Done)
									return false;
				
								// IHasTargetItem takes precedence: a task implementing both
								// interfaces is judged by TargetItem alone, even when that is
								// null.
								IHasTargetItem done =
									a.TaskRoot as IHasTargetItem;
								if (done != null)
									return done.TargetItem != null;
			
								IHasItem idone = a.TaskRoot as IHasItem;
								if (idone != null)
									return idone.Item != null;
			
								// Done tasks with neither interface are excluded from the view.
								return false;
							},
						a =>
							{
								IHasTargetItem done =
									a.TaskRoot as IHasTargetItem;
								if (done != null)
									return done.TargetItem;

								IHasItem idone = a.TaskRoot as IHasItem;
								if (idone != null)
									return idone.Item;
			
								return null;
							});

				return this.doneTargetItems;
			}
		}

		/// <summary>
		/// Gets an <see cref="IZenItem"/> target-item mapped to the specified source item.
		/// </summary>
		/// <param name="sourceItem">The source item which is mapped to the required target-item.</param>
		/// <returns>Reference to the target item.</returns>
		public IZenItem GetTargetItem(IZenItem sourceItem)
		{
			// A null source, or one missing from dataList, yields null rather than throwing.
			if (sourceItem == null)
				return null;
			
			// dataList is the name of the container in the base - MultiViewList - class.
			if (!this.dataList.ContainsKey(sourceItem))
				return null;
			
			// Unlike DoneTargetItems, this ignores the task state and IHasItem, so a target can be
			// returned before the task is Done.
			IHasTargetItem done = 
				this.dataList[sourceItem].TaskRoot as IHasTargetItem;
			
			return done == null ? null : done.TargetItem;
		}

		public override void CheckItem(IZenItem item)
		{
			// check in the base class ...
			base.CheckItem(item);
			
			// Skipped until DoneTargetItems has been read at least once.
			if (this.doneTargetItems != null)
				this.doneTargetItems.CheckItem(item);
		}
	}
}
