namespace Engine.Bookmark
{
	/// <summary>
	/// Specifies the types of the bookmark items.
	/// </summary>
	public enum BookmarkType : uint
	{
		/// <summary>
		/// No type chosen (an editor that shows no bookmark).
		/// </summary>
		Undefined = 0,

		/// <summary>
		/// Opens a folder as current folder.
		/// </summary>
		OpenFolder = 1,

		/// <summary>
		/// Activates a file item (selects it.)
		/// </summary>
		ActivateItem = 2,

		/// <summary>
		/// Starts a file item (opens the file or folder.)
		/// </summary>
		StartItem = 3,

		/// <summary>
		/// Stores the currently selected items in a folder.
		/// </summary>
		SelectItem = 4,
	}
}
