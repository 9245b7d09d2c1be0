namespace Engine
{
	using Engine.DataItems;

	/// <summary>
	/// A method, which handles a <see cref="IFolderViewWithActiveItem.ActiveItemChanged"/> event.
	/// </summary>
	public delegate void ItemChangeEventHandler(IFolderViewWithActiveItem sender, ItemChangeEventArgs arg);
}
