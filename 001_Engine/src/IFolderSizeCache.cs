namespace Engine
{
	using System;

	/// <summary>
	/// A cache interface that allows <see cref="FileSystemFolderItem"/> instances
	/// to store the calculated folder's size even after reloading a folder. By this way
	/// there is no need of re-calculating specific values.
	/// </summary>
	public interface IFolderSizeCache
	{
		#region Cache methods

		/// <summary>
		/// Adds a new size info or sets an existing one in the cache.
		/// </summary>
		/// <param name="folderpath">The fullpath of the folder.</param>
		/// <param name="size">The total size of the folder.</param>
		/// <returns>True: success, false: failure.</returns>
		bool AddOrRefreshSize(string folderpath, long size);

		/// <summary>
		/// Tries to fetch the size info matching to the specified <paramref name="folderpath"/> back from
		/// the cache. If the <paramref name="folderpath"/> parameter refers to an ordinary file, or there's
		/// no matching data in the cache, the method returns false, and the <paramref name="size"/> parameter
		/// becomes zero.
		/// </summary>
		/// <param name="folderpath">The fillpath of the folder.</param>
		/// <param name="size">The size of the folder.</param>
		/// <returns>True: size info successfully fetched. False: no cached size info for the specified
		/// <paramref name="folderpath"/></returns>
		bool TryGetSize(string folderpath, out long size);

		/// <summary>
		/// Tries to fetch the stored data from the cache.
		/// </summary>
		/// <param name="fullpath">The fullpath of the folder, which data has to be fetched.</param>
		/// <returns>Reference to the </returns>
		FolderSizeCacheDataItem TryGetData(string fullpath);

		/// <summary>
		/// Clears the cache.
		/// </summary>
		void Clear();

		/// <summary>
		/// Cleans the cache by either removing the weakest items -to fit the MaxCount requirement-, 
		/// or by cleaning the too-old items (to fit the MaxAge requirement.)
		/// </summary>
		void Clean();

		/// <summary>
		/// Cleans the cache by either removing the weakest items -to fit the MaxCount requirement-, 
		/// or by cleaning the too-old items (to fit the MaxAge requirement.)
		/// </summary>
		/// <param name="force">True: the cleaning occurs independently of the MaxCount/MaxAge or Clean request counter.</param>
		void Clean(bool force);

		/// <summary>
		/// Gets or sets the max count of the items in the cache.
		/// </summary>
		int MaxCount { get; set; }

		/// <summary>
		/// Gets or sets the max time according to a timespan elapsed from last renew query.
		/// </summary>
		TimeSpan MaxTime { get; set; }

		#endregion
	}
}
