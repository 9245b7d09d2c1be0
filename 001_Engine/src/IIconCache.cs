namespace Engine
{
	using Engine.DataItems;

	/// <summary>
	/// A cache interface for icons that not depend on <see cref="IFolderSizeCache"/>.
	/// </summary>
	/// <remarks>
	/// Please note that it's temporary solution, because folder-icons should not be cached between
	/// different folders. Current contaminates too much icons which makes slow switching between
	/// folders with a great number of objects.
	/// </remarks>
	public interface IIconCache
	{
		#region Icon16

		/// <summary>
		/// Determines whether the cache has a 16x16 sized icon for the specified file.
		/// </summary>
		/// <param name="item">The file item, that has an icon, that has been loaded/created/requested.</param>
		/// <returns>
		/// 	<c>true</c> if the cache has the icon; otherwise, <c>false</c>.
		/// </returns>
		bool HasIcon16(FileItem item);

		/// <summary>
		/// Gets the 16x16 icon for the specified file.
		/// </summary>
		/// <param name="item">The file item, that has an icon, that has been loaded/created/requested.</param>
		/// <returns>Reference to an icon.</returns> 
		object GetIcon16(FileItem item);

		#endregion

		#region Icon32

		/// <summary>
		/// Determines whether the cache has a 32x32 sized icon for the specified file.
		/// </summary>
		/// <param name="item">The file item, that has an icon, that has been loaded/created/requested.</param>
		/// <returns>
		/// 	<c>true</c> if the cache has the icon; otherwise, <c>false</c>.
		/// </returns>
		bool HasIcon32(FileItem item);

		/// <summary>
		/// Gets the 32x32 icon for the specified file.
		/// </summary>
		/// <param name="item">The file item, that has an icon, that has been loaded/created/requested.</param>
		/// <returns>Reference to an icon.</returns> 
		object GetIcon32(FileItem item);

		#endregion

		#region Icon48

		/// <summary>
		/// Determines whether the cache has a 48x48 sized icon for the specified file.
		/// </summary>
		/// <param name="item">The file item, that has an icon, that has been loaded/created/requested.</param>
		/// <returns>
		/// 	<c>true</c> if the cache has the icon; otherwise, <c>false</c>.
		/// </returns>
		bool HasIcon48(FileItem item);

		/// <summary>
		/// Gets the 48x48 icon for the specified file.
		/// </summary>
		/// <param name="item">The file item, that has an icon, that has been loaded/created/requested.</param>
		/// <returns>Reference to an icon.</returns> 
		object GetIcon48(FileItem item);

		#endregion

		/// <summary>
		/// Clears the cache.
		/// </summary>
		void Clear();
	}
}
