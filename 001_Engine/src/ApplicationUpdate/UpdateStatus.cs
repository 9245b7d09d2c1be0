namespace Engine.ApplicationUpdate
{
	/// <summary>
	/// Shows the status of the EvteVia-update online service. This enum is the
	/// same like the UpdateStatus in the Config.UpdateBehavior namespace.
	/// </summary>
	public enum UpdateStatus
	{
		/// <summary>
		/// Initial state of the <see cref="IUpdateService"/> service.
		/// </summary>
		None,
		
		/// <summary>
		/// Checking whether there's a new version on the server.
		/// </summary>
		Checking,
		
		/// <summary>
		/// There's no new version for the application.
		/// </summary>
		NoNewVersion,
		
		/// <summary>
		/// There's a newer version that can be downloaded.
		/// </summary>
		HasNewVersion,
		
		/// <summary>
		/// Downloading
		/// </summary>
		Downloading,
		
		/// <summary>
		/// The version has been downloaded.
		/// </summary>
		/// <remarks>Having this state, the EvteVia can be updated at the next startup.</remarks>
		Downloaded,
		
		/// <summary>
		/// An error occured. Details see in the StatusMessage property of the <see cref="IUpdateService">UpdateingActivator</see>.
		/// </summary>
		Error,
	}
}
