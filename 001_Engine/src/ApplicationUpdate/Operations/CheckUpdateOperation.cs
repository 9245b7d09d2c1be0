using System;

using Engine.ApplicationUpdate.WebAccess;
using Engine.Operations;

namespace Engine.ApplicationUpdate.Operations
{
	/// <summary>
	/// Implements an operation which asks the update server for the newest download of the
	/// program's release channel.
	/// </summary>
	public class CheckUpdateOperation : SingleItemOperationBase
	{
		private DownloadItem downloadItem = null;

		/// <summary>
		/// The newest download the server offers; null until the check has found one.
		/// </summary>
		public DownloadItem DownloadItem
		{
			get
			{
				return this.downloadItem;
			}
		}

		public CheckUpdateOperation() : base()
		{
			// Only reads from the server; nothing is stored locally.
			this.mode = OperationMode.Read;
		}

		protected override void StartCore()
		{
			IWebContact webContact = Services.Get<IWebContact>();
			try
			{
				// The call blocks this operation thread until the server has answered.
				this.downloadItem = webContact.GetDownloadItemForCurrentVersion();
				this.result = OperationResult.Successful;
			}
			catch (Exception)
			{
				// No server, no network or an unreadable answer: the check fails without an item.
				this.downloadItem = null;
				this.result = OperationResult.Failed;
			}
		}
	}
}
