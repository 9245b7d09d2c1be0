namespace Engine
{
	/// <summary>
	/// Unknown is 0, the default value, so an unset field reads as Unknown.
	/// </summary>
	public enum CollectionChangedType
	{
		/// <summary>
		/// Unknown type, that possibly means changes on item(s) regarding their inner states, etc.
		/// </summary>
		Unknown,

		/// <summary>
		/// En existing item appended to the collection.
		/// </summary>
		Added,

		/// <summary>
		/// En existing item removed from the collection.
		/// </summary>
		Removed,

		/// <summary>
		/// The collections is emptied.
		/// </summary>
		Cleared,
	}
}
