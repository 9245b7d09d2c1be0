namespace Engine.ApplicationUpdate
{
	/// <summary>
	/// Describes the possible mode of update managements.
	/// </summary>
	public enum InstallUpdateManner
	{
		/// <summary>
		/// No installing is coming along after the download.
		/// </summary>
		DontInstall,

		/// <summary>
		/// Prepares to install the new verion at the application's exit.
		/// </summary>
		InstallAtExit,

		/// <summary>
		/// Install when downloaded.
		/// </summary>
		InstallWhenDownloaded,
	}
}
