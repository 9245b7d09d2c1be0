namespace Engine.ApplicationUpdate.WebAccess
{
	/// <summary>
	/// The object that is responsible for contacting and fetching data from the server.
	/// </summary>
	public interface IWebContact
	{
		/// <summary>
		/// Gets the download channels, that are enabled by the server.
		/// </summary>
		/// <returns>An array of <see cref="DownloadChannel"/> class instances</returns>
		DownloadChannel[] GetDownloadChannels();

		/// <summary>
		/// Gets the description informations of the last version of the Zen Commander.
		/// </summary>
		/// <returns>Description of a EvteVia version.</returns>
		DownloadItem GetDownloadItemForCurrentVersion();

		/// <summary>
		/// Gets the list of possible downloadable items.
		/// </summary>
		/// <param name="channel">The channel to request. If empty or null, the <see cref="DownloadChannel.Default">default</see> channel is requested.</param>
		/// <param name="tags">Specifies the tags. If null or empty, there's no filter applicable on the name
		/// of the versions.</param>
		/// <returns>An array of download items.</returns>
		DownloadItem[] GetDownloadItems(string channel, string tags);

		/// <summary>
		/// Downloads the upgrade item from ZenServer.
		/// </summary>
		/// <param name="updateItem">The update item.</param>
		void DownloadUpgradeFromZenServer(UpdateItemInfo updateItem);
	}
}
