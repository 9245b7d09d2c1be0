namespace Engine
{
	using System.Collections.Generic;

	/// <summary>
	/// Defines a read only list. Cannot be Add/Remove, etc.
	/// </summary>
	/// <typeparam name="TClass">The type that is included in the collection.</typeparam>
	public interface IReadOnlyList<TClass> : IEnumerable<TClass>
	{
		/// <summary>
		/// Determines whether the list contains a specific item.
		/// </summary>
		/// <param name="item">The item, which is searched.</param>
		/// <returns>
		/// True: if the specified item is found at least once in the list, false: item was not
		/// found in the list.
		/// </returns>
		bool Contains(TClass item);

		/// <summary>
		/// Gets the item at the specified index of the list.
		/// </summary>
		/// <param name="index">The index of the element to get.</param>
		/// <returns>The element at the specified index.</returns>
		/// <exception cref="IndexOutOfRangeException"/>
		TClass this[int index] { get; }

		/// <summary>
		/// Gets the number of items in the collection.
		/// </summary>
		int Count { get; }

		/// <summary>
		/// Position of the item in the order used by the indexer.
		/// </summary>
		int IndexOf(TClass item);

		/// <summary>
		/// Copies all Count items into array starting at arrayIndex. The array needs room for Count
		/// elements from there.
		/// </summary>
		void CopyTo(TClass[] array, int arrayIndex);
	}
}
