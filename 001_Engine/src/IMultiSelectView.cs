namespace Engine
{
	using System.Collections.Generic;
	using Engine.DataItems;

	/// <summary>
	/// Defines a behavior of views that contain selectable <see cref="ZenItemCollection">items</see>.
	/// </summary>
	public interface IMultiSelectView
	{
		#region IMultiSelectView Members

		/// <summary>
		/// Selects an item.
		/// </summary>
		/// <param name="item">The item to be selected.</param>
		/// <returns>True: The item has been added to the selection.</returns>
		bool SelectionAdd(IZenItem item);

		/// <summary>
		/// Selects a collection of items.
		/// </summary>
		/// <param name="itemsToSelect">The collection of items to be selected.</param>
		void SelectionAdd(IEnumerable<IZenItem> itemsToSelect);

		/// <summary>
		/// Deselects an item.
		/// </summary>
		/// <param name="item">The item to be deselected.</param>
		void SelectionRemove(IZenItem item);

		/// <summary>
		/// Deselects a collection of items.
		/// </summary>
		/// <param name="itemsToDeselect">The collection of items to be deselected.</param>
		void SelectionRemove(IEnumerable<IZenItem> itemsToDeselect);

		/// <summary>
		/// Clears the selected items collection.
		/// </summary>
		void SelectionClear();

		/// <summary>
		/// Selects all items.
		/// </summary>
		void SelectEverything();

		/// <summary>
		/// Inverts the selection.
		/// </summary>
		void SelectionInvert();

		/// <summary>
		/// Selects the items that match the specified pattern.
		/// </summary>
		/// <param name="select">Whether to select or deselect.</param>
		/// <param name="pattern">The pattern.</param>
		void SelectPattern(bool select, string pattern);

		#endregion
	}
}
