/*
 * Tracks an operation's progress over a MultiViewList by keeping a running total of the sizes of
 * the items in its done-items view. The constructor subscribes to the list's ViewChanged event.
 * The handler then adjusts doneSize on each add or remove, or recomputes it when the view is
 * invalidated. The percentage properties combine that total with the list's global size and item
 * counts.
 */
using System;
using Engine.DataItems;

namespace Engine.Operations
{
	public class MultiItemOperationProgress : IMultiItemOperationProgress
	{
		readonly MultiViewList items;

		protected long doneSize = 0;

		public MultiItemOperationProgress(MultiViewList items)
		{
			this.items = items;
			items.ViewChanged += ItemsViewChanged;
		}

		public long FullSize
		{
			get { return items.GlobalSize; }
		}

		public long DoneSize
		{
			get
			{
				return doneSize;
			}
		}

		public long RemainingSize
		{
			get
			{
				// Clamped so that a done total above the global size reports zero remaining, never
				// a negative value.
				return Math.Max(0, FullSize - doneSize);
			}
		}

		public int PercentDoneBySize
		{
			get
			{
				if (FullSize == 0)
					return 0;
				// Multiplying by 100d makes the division floating point before truncation, e.g.
				// 250 done of 1000 gives 25.
				return (int)((DoneSize * 100d) / FullSize);
			}
		}

		public int PercentDoneByItemCount
		{
			get
			{
				if (items.Count == 0)
					return 0;
				return (int)((items.DoneItems.Count * 100d) / items.Count);
			}
		}

		void ItemsViewChanged(object sender, MultiViewList.ViewChangedEventArgs e)
		{
			// Events from another list, or from a list that has no done view yet, are ignored.
			if (!items.HasDoneItemsView() || !ReferenceEquals(sender, items))
				return;

			if (!ReferenceEquals(e.View, items.DoneItems))
				return;

			switch (e.ChangeType)
			{
				case MultiViewList.ViewChangeType.Invalidated:
					// Invalidation means the view can't be patched incrementally, so the total is
					// rebuilt from every done item.
					doneSize = 0;
					for (int i = 0; i < items.DoneItems.Count; i++)
						doneSize += GetSize(items.DoneItems[i]);
					break;

				case MultiViewList.ViewChangeType.ItemAdded:
					doneSize += GetSize(e.Item);
					break;

				case MultiViewList.ViewChangeType.ItemRemoved:
					doneSize -= GetSize(e.Item);
					// Clamping keeps doneSize non-negative if removals outweigh what was counted.
					if (doneSize < 0)
						doneSize = 0;
					break;
			}
		}

		long GetSize(object item)
		{
			// Items that don't implement IHasSize count as zero size.
			var dataItem = item as IHasSize;
			if (dataItem == null)
				return 0;
			return dataItem.SelfSize;
		}
	}
}
