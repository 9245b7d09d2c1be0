namespace Engine.ApplicationUpdate
{
	using System;

	/// <summary>
	/// A service that checks the availability of a new version, downloads it and
	/// starts its installation.
	/// </summary>
	public interface IUpdateService
	{
		/// <summary>
		/// Gets the status of the service.
		/// </summary>
		UpdateStatus Status { get; }

		/// <summary>
		/// Occurs when the status of the service is changed.
		/// </summary>
		event EventHandler<UpdateStatusChangedEventArgs> StatusChanged;

		/// <summary>
		/// Gets the the status message of the service.
		/// </summary>
		string StatusMessage { get; }

		/// <summary>
		/// Gets the last checked time.
		/// </summary>
		DateTime LastCheckedTime { get; }

		/// <summary>
		/// Gets the latest, or the upgrade that is now installed.
		/// </summary>
		UpdateItemInfo UpdateItem { get; }
				
		/// <summary>
		/// Gets a value indicating that there's no more operation to be performed to satisfy the 
		/// requirements of the application/user related to the Update.
		/// </summary> 
		/// <remarks>True: ready for download, or downloaded, install at exit, or installed at the last examination.</remarks>
		bool IsReady { get; }

		/// <summary>
		/// Starts the examination whether there's a new version available for download.
		/// </summary>
		/// <remarks>
		/// An asynchronous operation, that is called from a thread.
		/// </remarks>
		void CheckNewVersionAvailable();

		/// <summary>
		/// Calling this method, the downloading process is started.
		/// </summary>
		void DownloadNewVersion();

		/// <summary>
		/// Calling this method, the upgrade is contaminated at the next beginning of EvteVia, and
		/// Shuts the current instance down.
		/// </summary>
		void StartInstallation();
	}
}
