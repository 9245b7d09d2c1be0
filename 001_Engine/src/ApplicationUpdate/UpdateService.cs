/*
 * Runs the update cycle: a check operation reports the newest download item, which is compared
 * with the running identity's version and channel and with an earlier download recorded in
 * NewVersion.info under the configuration folder. Depending on the result and the configured
 * update manner, it stops, reuses the cached installer after re-hashing it, or starts a download
 * whose completion checks size and hash before saving the file and its XML record. Status changes
 * raise StatusChanged, while statusMessage, updateItem and isReady are shared by the completion
 * handlers. StartInstallation can rebuild updateItem from the saved record and then launches the
 * installer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using Engine.Configuration;
using Engine.DataItems;
using Engine.DomainSystem;
using Engine.Operations;
namespace Engine.ApplicationUpdate {
	#region UpdateService class
	sealed class UpdateService : IUpdateService {
		#region Consts
		/// <summary>
		/// Update files live in &lt;ConfigurationFolder&gt;/Updates/EvteVia, and NewVersion.info
		/// there holds the XML record of the last verified download.
		/// </summary>
		private const string CUpdateFolder = "Updates";
		private const string CEvteVia = "EvteVia";
		private const string CNewVersionFilename = "NewVersion.info";
		
		/// <summary>
		/// Element names of the NewVersion.info XML, shared by LoadDownloadItemXml and
		/// SaveDownloadItemXml so both use the same layout.
		/// </summary>
		private const string CDownloadItemRootNode = "downloaditem";
		private const string CDownloadItemIDNode = "ID";
		private const string CDownloadItemChannelIDNode = "channelID";
		private const string CDownloadItemTitleNode = "title";
		private const string CDownloadItemFilenameNode = "filename";
		private const string CDownloadItemHashNode = "hash";
		private const string CDownloadItemSizeNode = "size";
		private const string CDownloadItemVersionNode = "version";
		private const string CDownloadItemReleaseDateNode = "releasedate";
		#endregion

		#region UpdateManager members
		private UpdateStatus status = UpdateStatus.None;
		#endregion

		#region Behavior
		#region Public members
		public UpdateStatus Status {
			get { return status; }
			// StatusChanged fires only when the value really changes, so assigning the same status
			// twice raises it once.
			private set {
				if (status != value) {
					status = value;
					FireUpdateChanged();
				}
			}
		}
		public event EventHandler<UpdateStatusChangedEventArgs> StatusChanged;
		private void FireUpdateChanged() {
			// The event args carry no data, so subscribers read Status and StatusMessage from the
			// service itself.
			if (StatusChanged != null) StatusChanged(this, new UpdateStatusChangedEventArgs());
		}
		#endregion
		#endregion

		#region Data members
		#region Private members
		private string statusMessage;
		private DateTime lastCheckedTime = DateTime.MinValue;
		/// <summary>
		/// Set by a check, or rebuilt from NewVersion.info by StartInstallation; download, hashing
		/// and installation all act on it.
		/// </summary>
		private UpdateItemInfo updateItem = null;
		/// <summary>
		/// Becomes true once a check or download has finished, whether it succeeded or not, and is
		/// reset when a new check starts.
		/// </summary>
		private bool isReady = false;
		#endregion

		#region Behavior
		#region Implementation of IUpdateRepository
		public string StatusMessage { get { return statusMessage; } }
		public DateTime LastCheckedTime { get { return lastCheckedTime; } }
		public UpdateItemInfo UpdateItem { get { return updateItem; } }
		public bool IsReady { get { return isReady; } }
		#endregion
		#endregion
		#endregion

		#region Operation
		#region UpdateService members
		#region Implementation of IUpdateService
		public void CheckNewVersionAvailable() {
			// A check or download in progress is left alone; any other status, Error included,
			// allows a new check.
			if (status == UpdateStatus.Checking || status == UpdateStatus.Downloading) return;
			isReady = false;

			Status = UpdateStatus.Checking;
			lastCheckedTime = DateTime.Now;
			// The operation runs through IOperationService and reports back via Finished, so the
			// check continues in CheckNewVersionAvailableFinished.
			Operations.CheckUpdateOperation operation = new Operations.CheckUpdateOperation();
			operation.Finished += new OperationResultEventHandler(CheckNewVersionAvailableFinished);

			IOperationService operationService = Services.Get<IOperationService>();
			operationService.StartOperation(operation);
		}
		private void CheckNewVersionAvailableFinished(OperationBase operation, OperationResultEventArgs arg) {
			if (arg.Result != OperationResult.Successful) {
				isReady = true;
				statusMessage = "Update check failed.";
				Status = UpdateStatus.Error;
				return;
			}

			ZenIdentity identity = Services.Get<ZenIdentity>();
			DownloadItem item;

			// A cached record that is not newer than the running version on the same channel is
			// stale, and its installer and record are deleted. Example: running 2.1 with a cached
			// 2.0 on the same channel removes both files.
			DownloadItem dlItem = LoadDownloadItemXml();
			if (dlItem != null) {
				if (identity.Version >= dlItem.Version && (identity.ChannelID ?? string.Empty) == dlItem.ChannelID) {
					RemoveDownloadedItem(dlItem);
					dlItem = null;
				}
			}

			Operations.CheckUpdateOperation checkOperation = operation as Operations.CheckUpdateOperation;
			item = checkOperation.DownloadItem;

			// There is no new version when nothing was returned, or when the offered version is
			// not above the running one on the same channel. A different channel counts as new
			// even at a lower version. Any cached download left over is removed.
			if (item == null || identity.Version >= item.Version && identity.ChannelID == item.ChannelID) {
				if (dlItem != null) RemoveDownloadedItem(dlItem);
				isReady = true;
				Status = UpdateStatus.NoNewVersion;
				return;
			}

			updateItem = new UpdateItemInfo(item);
			Status = UpdateStatus.HasNewVersion;

			// The cached installer is reused only if version, channel, hash and size all match the
			// offered item and the file on disk still hashes to the recorded value. Otherwise both
			// cached files are deleted and a fresh download may follow.
			if (dlItem != null) {
				if (item.Version == dlItem.Version && (item.ChannelID ?? string.Empty) == dlItem.ChannelID && item.Hash == dlItem.Hash && item.Size == dlItem.Size) {
					updateItem = new UpdateItemInfo(dlItem);
					// An invalid filename makes this null, and CreateHashFromFile then returns
					// null because the file cannot exist.
					updateItem.SavedFilepath = GetItemFilepath(GetUpdateTargetFolder(), updateItem.DownloadItem.Filename);

					string hash = CreateHashFromFile();
					if (updateItem.DownloadItem.Hash == hash) {
						isReady = true;
						Status = UpdateStatus.Downloaded;
						return;
					}
				}

				RemoveDownloadedItem(dlItem);
				dlItem = null;
			}

			IConfigService configService = Services.Get<IConfigService>();
			ApplicationUpdateSection section = configService.FindSection<ApplicationUpdateSection>("ApplicationUpdate");
			// With no ApplicationUpdate section, or with a manner at or below WarnOnly, the
			// service stops at HasNewVersion and leaves the download to an explicit
			// DownloadNewVersion call.
			if (section == null || section.UpdateManner <= UpdateManner.WarnOnly) {
				isReady = true;
				return;
			}
			DownloadNewVersion();
		}
		public void DownloadNewVersion() {
			// This needs updateItem to have been set by a check with a non-empty ID; without it
			// the call ends in Error.
			if (updateItem == null || updateItem.DownloadItem == null || string.IsNullOrEmpty(updateItem.DownloadItem.ID)) {
				isReady = true;
				Status = UpdateStatus.Error;
				statusMessage = "Download item is not found!";
				return;
			}

			IOperationService operationService = Services.Get<IOperationService>();
			Operations.DownloadUpdateOperation operation = new Operations.DownloadUpdateOperation(updateItem);
			operation.Finished += new OperationResultEventHandler(DownloadNewVersionFinished);

			operationService.StartOperation(operation);
			Status = UpdateStatus.Downloading;
		}
		private void DownloadNewVersionFinished(OperationBase operation, OperationResultEventArgs arg) {
			if (arg.Result != OperationResult.Successful) {
				isReady = true;
				statusMessage = "Download failed.";
				Status = UpdateStatus.Error;
				updateItem.Cleanup();
				return;
			}

			// The download is accepted only if the byte count equals the advertised size and the
			// computed hash equals the advertised hash.
			updateItem.CreateHash();
			if (updateItem.DownloadItem.Size == updateItem.DownloadedBytes && updateItem.DownloadItem.Hash == updateItem.CalculatedHash) {
				// A name such as ..\x.exe resolves outside the update folder, so this returns null
				// and the download is rejected.
				string savedFilepath = GetItemFilepath(GetUpdateTargetFolder(), updateItem.DownloadItem.Filename);
				if (savedFilepath == null) {
					isReady = true;
					statusMessage = "Downloaded file name is invalid.";
					Status = UpdateStatus.Error;
					updateItem.Cleanup();
					return;
				}
				updateItem.SavedFilepath = savedFilepath;
				// The installer is saved before its record is written, so NewVersion.info is
				// written only after SaveFile has returned.
				updateItem.SaveFile();
				SaveDownloadItemXml();
				isReady = true;
				Status = UpdateStatus.Downloaded;
			}
			else {
				isReady = true;
				statusMessage = "Downloaded file hash-check failed.";
				Status = UpdateStatus.Error;
			}

			// Cleanup runs for every outcome of a successful operation, including the
			// hash-mismatch branch.
			updateItem.Cleanup();
		}
		public void StartInstallation() {
			// After a restart updateItem is empty, so the record and installer from an earlier
			// download are reloaded. They are kept only if the path is valid and the file still
			// hashes to the recorded value.
			if (updateItem == null) {
				DownloadItem dlItem = LoadDownloadItemXml();
				if (dlItem != null) {
					updateItem = new UpdateItemInfo(dlItem);
					updateItem.SavedFilepath = GetItemFilepath(GetUpdateTargetFolder(), updateItem.DownloadItem.Filename);
					string hash = CreateHashFromFile();
					if (updateItem.SavedFilepath == null || updateItem.DownloadItem.Hash != hash) updateItem = null;
				}
			}

			if (updateItem == null || string.IsNullOrEmpty(updateItem.SavedFilepath) || !File.Exists(updateItem.SavedFilepath)) {
				Status = UpdateStatus.Error;
				statusMessage = "Cannot find the downloaded installer.";
				return;
			}
			IDomainService domainService = Services.Get<IDomainService>();
			// The domain service turns the path into a FileItem; if it yields anything else,
			// installation does nothing and the status is left as it was.
			FileItem fileItem = domainService.Convert(updateItem.SavedFilepath) as FileItem;
			if (fileItem == null) return;

			FileStartOperation storeOperation = new FileStartOperation(fileItem);
			IOperationService operationService = Services.Get<IOperationService>();
			operationService.StartOperation(storeOperation);
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Hashes the installer at SavedFilepath with Helper.GetMD5Hash. It returns null when there
		/// is no item, no file or any read error.
		/// </summary>
		private string CreateHashFromFile() {
			if (updateItem == null || updateItem.DownloadItem == null || !File.Exists(updateItem.SavedFilepath)) return null;

			FileStream stream = null;
			try {
				stream = File.OpenRead(updateItem.SavedFilepath);
				stream.Seek(0, SeekOrigin.Begin);

				return Helper.GetMD5Hash(stream);
			}
			catch { return null; }
			finally {
				if (stream != null) {
					stream.Close();
					stream = null;
				}
			}
		}

		/// <summary>
		/// The combined path is returned only if its full form lies under the folder. The trailing
		/// separator stops a sibling such as EvteViaX from matching EvteVia. Example: setup.exe
		/// gives &lt;folder&gt;\setup.exe, while ..\setup.exe resolves above the folder and gives
		/// null. An empty filename also gives null.
		/// </summary>
		private static string GetItemFilepath(string folder, string filename) {
			if (string.IsNullOrEmpty(filename)) return null;
			string filepath = Path.Combine(folder, filename);
			string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(filepath);
			if (!fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase)) return null;
			return filepath;
		}

		/// <summary>
		/// The folder is created on demand, so every caller can read or write there without
		/// checking first.
		/// </summary>
		private string GetUpdateTargetFolder() {
			IConfigService configService = Services.Get<IConfigService>();
			string UpdateFolder = Path.Combine(configService.ConfigurationFolder, CUpdateFolder, CEvteVia);
			if (!Directory.Exists(UpdateFolder)) Directory.CreateDirectory(UpdateFolder);
			return UpdateFolder;
		}
		/// <summary>
		/// A missing file, unparsable XML or a missing root element gives null. Unknown elements
		/// are ignored, and absent ones keep their defaults: empty strings, size -1, MinValue date
		/// and version 0.0.
		/// </summary>
		private DownloadItem LoadDownloadItemXml() {
			string filepath = Path.Combine(GetUpdateTargetFolder(), CNewVersionFilename);
			if (!File.Exists(filepath)) return null;

			string ID = string.Empty;
			string filename = string.Empty;
			string title = string.Empty;
			string hash = string.Empty;
			string channelID = string.Empty;
			long size = -1;
			DateTime date = DateTime.MinValue;
			Version version = new Version();

			XmlDocument doc = new XmlDocument();
			try { doc.Load(filepath); }
			catch { return null; }

			XmlNode node = doc.SelectSingleNode(CDownloadItemRootNode);
			if (node == null) return null;
			foreach (XmlNode childNode in node.ChildNodes) {
				if (!(childNode is XmlElement)) continue;
				string nodeValue = Helper.GetTextNodeValue(childNode.FirstChild);

				switch (childNode.Name) {
					case CDownloadItemIDNode: ID = nodeValue; break;
					case CDownloadItemChannelIDNode: channelID = nodeValue; break;
					case CDownloadItemTitleNode: title = nodeValue; break;
					case CDownloadItemFilenameNode: filename = nodeValue; break;
					// When parsing fails, TryParse sets size to 0 rather than keeping -1.
					case CDownloadItemSizeNode: long.TryParse(nodeValue, out size); break;
					case CDownloadItemReleaseDateNode:
						long lDate = -1;
						// The release date is stored as a long and converted by Helper; an
						// unparsable value keeps MinValue.
						if (long.TryParse(nodeValue, out lDate)) date = Helper.ConvertUTCDateToDateTime(lDate); break;
					// When parsing fails, TryParse sets version to null, and that null is passed
					// to the DownloadItem.
					case CDownloadItemVersionNode: Version.TryParse(nodeValue, out version); break;
					case CDownloadItemHashNode: hash = nodeValue; break;
				}
			}

			return new DownloadItem(ID, channelID, filename, title, version, date, size, hash);
		}
		private void SaveDownloadItemXml() {
			string filepath = Path.Combine(GetUpdateTargetFolder(), CNewVersionFilename);
			// The old record is deleted first, so with no current item the folder ends up without
			// NewVersion.info.
			if (File.Exists(filepath)) File.Delete(filepath);
			if (updateItem == null || updateItem.DownloadItem == null) return;

			DownloadItem dlItem = updateItem.DownloadItem;
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null));

			XmlElement node = doc.CreateElement(CDownloadItemRootNode);
			node.AppendChild(Helper.CreateElement(doc, CDownloadItemIDNode, dlItem.ID));
			node.AppendChild(Helper.CreateElement(doc, CDownloadItemChannelIDNode, dlItem.ChannelID));
			// Title is written only when present; when loading, a missing title stays an empty
			// string.
			if (!string.IsNullOrEmpty(dlItem.Title))
				node.AppendChild(Helper.CreateElement(doc, CDownloadItemTitleNode, dlItem.Title));
			node.AppendChild(Helper.CreateElement(doc, CDownloadItemFilenameNode, dlItem.Filename));
			node.AppendChild(Helper.CreateElement(doc, CDownloadItemSizeNode, dlItem.Size.ToString()));
			// The date is written as a long, matching the conversion used when loading.
			long lDate = Helper.ConvertDateTimeToUTCDate(dlItem.Date);
			node.AppendChild(Helper.CreateElement(doc, CDownloadItemReleaseDateNode, lDate.ToString()));
			node.AppendChild(Helper.CreateElement(doc, CDownloadItemVersionNode, dlItem.Version.ToString()));
			node.AppendChild(Helper.CreateElement(doc, CDownloadItemHashNode, dlItem.Hash));

			doc.AppendChild(node);
			doc.Save(filepath);
		}

		/// <summary>
		/// Deletes the installer named by the record and then the record itself. The installer is
		/// skipped when its name would resolve outside the update folder.
		/// </summary>
		private void RemoveDownloadedItem(DownloadItem dlItem) {
			string filepath = GetUpdateTargetFolder();
			string fileipath = GetItemFilepath(filepath, dlItem.Filename);
			string filexpath = Path.Combine(filepath, CNewVersionFilename);

			if (fileipath != null && File.Exists(fileipath))
				File.Delete(fileipath);
			if (File.Exists(filexpath))
				File.Delete(filexpath);
		}
		#endregion
		#endregion
		#endregion
	}
	#endregion
}
