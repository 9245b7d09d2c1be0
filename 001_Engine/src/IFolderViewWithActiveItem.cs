namespace Engine
{
	using Engine.DataItems;

	/// <summary>
	/// Defines a behavior of folder accessible views, that can bear an active item.
	/// </summary>
	public interface IFolderViewWithActiveItem : IFolderView
	{
		/// <summary>
		/// Gets the <see cref="IZenItem">file item</see> that is currently selected (active).
		/// </summary>
		IZenItem ActiveItem { get; }

		/// <summary>
		/// Occurs when the currently active item is changed.
		/// </summary>
		event ItemChangeEventHandler ActiveItemChanged;

		/// <summary>
		/// Sets the acive item.
		/// </summary>
		/// <param name="item">The item to be active or selected.</param>
		void SetActiveItem(IZenItem item);

		/// <summary>
		/// Sets the active item by specifying the fullpath of the item.
		/// The item is selected if the item is displayed by this instance of the
		/// file view.
		/// </summary>
		/// <param name="fullpath">The full name.</param>
		void SetActiveItem(string fullpath);
	}
}
