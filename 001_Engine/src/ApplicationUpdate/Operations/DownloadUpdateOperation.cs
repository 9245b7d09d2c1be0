/*
 * Downloads one update item through the IWebContact service and sets the operation result from
 * whether the downloaded byte count equals the item's declared size.
 */
using System;

using Engine.ApplicationUpdate.WebAccess;
using Engine.Configuration;
using Engine.Operations;
using Engine.Tasks;

namespace Engine.ApplicationUpdate.Operations
{
	/// <summary>
	/// Implements an operation which downloads an Engine update from the web.
	/// </summary>
	public class DownloadUpdateOperation : SingleItemOperationBase
	{
		private UpdateItemInfo updateItem = null;

		public UpdateItemInfo UpdateItem
		{
			get
			{
				return this.updateItem;
			}
		}

		public DownloadUpdateOperation(UpdateItemInfo updateItem) : base()
		{
			this.mode = OperationMode.Write;

			this.updateItem = updateItem;
		}

		protected override void StartCore()
		{
			// A missing item, download descriptor or ID fails the operation before its state
			// changes or any download starts.
			if (this.updateItem == null || this.updateItem.DownloadItem == null || String.IsNullOrEmpty(this.updateItem.DownloadItem.ID))
			{
				this.result = OperationResult.Failed;
				return;
			}

			this.updateItem.State = UpdateItemState.Downloading;

			IWebContact webContact = Services.Get<IWebContact>();
			webContact.DownloadUpgradeFromZenServer(this.updateItem);

			// Success needs an exact match: a size of 1000 with 998 bytes downloaded gives Error,
			// not Failed.
			if (this.updateItem.DownloadItem.Size == this.updateItem.DownloadedBytes)
			{
				this.result = OperationResult.Successful;
			}
			else
			{
				this.result = OperationResult.Error;
			}
		}
	}
}
