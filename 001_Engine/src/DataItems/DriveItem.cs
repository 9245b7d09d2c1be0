using System;
using System.Collections.Generic;
using System.IO;

namespace Engine.DataItems
{
	/// <summary>
	/// One drive (volume) of the file system, such as "C:\", as a root item. Its data comes from
	/// <see cref="DriveInfo"/>; its content is listed like a folder's. The drive items are built
	/// once and kept until <see cref="ResetItems"/> is called, for example after a device change.
	/// </summary>
	public class DriveItem : IZenItem, IContainerEnumeratorSource, IFixedSizeContainer, IHasLabel, ICanTellExisting
	{
		#region Static drive list

		private static readonly object syncObject = new object();
		private static DriveItem[] items;

		/// <summary>
		/// Gets the drive items, building them when none are kept.
		/// </summary>
		public static DriveItem[] GetItems()
		{
			lock (syncObject)
			{
				if (items == null)
				{
					List<DriveItem> list = new List<DriveItem>();
					foreach (DriveInfo info in DriveInfo.GetDrives())
						list.Add(new DriveItem(info));
					items = list.ToArray();
				}
				return items;
			}
		}

		/// <summary>
		/// Drops the kept drive items, so they are built again on the next request.
		/// </summary>
		public static void ResetItems()
		{
			lock (syncObject)
				items = null;
		}

		/// <summary>
		/// Gets the drive the given path is on: the drive with the longest root that starts the
		/// path. For example "C:\a\b.txt" gives the drive "C:\". Gives null when no drive fits.
		/// </summary>
		public static DriveItem GetDriveByPath(string path)
		{
			if (string.IsNullOrEmpty(path))
				return null;
			string normalizedPath = NormalizePath(path);
			DriveItem result = null;
			foreach (DriveItem drive in GetItems())
			{
				string root = NormalizePath(drive.FullPath);
				if (!root.EndsWith("\\"))
					root += "\\";
				if ((normalizedPath + "\\").StartsWith(root, StringComparison.OrdinalIgnoreCase)
					&& (result == null || root.Length > NormalizePath(result.FullPath).Length))
					result = drive;
			}
			return result;
		}

		/// <summary>
		/// Writes every separator as a backslash, so roots and paths given with either separator
		/// compare equal.
		/// </summary>
		private static string NormalizePath(string path)
		{
			return path.Replace('/', '\\');
		}

		#endregion Static drive list

		#region Fields

		/// <summary>
		/// Only these actions are offered for a drive.
		/// </summary>
		private const ItemActionType availableActions = ItemActionType.Execute | ItemActionType.Select | ItemActionType.Active;

		private readonly DriveInfo info;
		private readonly string fullPath;
		private readonly string name;

		private long totalSize;
		private long freeSize;
		private bool sizeRead = false;

		private string volumeLabel;
		private bool labelRead = false;

		private MediaInfo mediaInfo;

		#endregion Fields

		#region Constructor

		private DriveItem(DriveInfo info)
		{
			this.info = info;
			// Like a folder's, the path ends with a separator (on Linux DriveInfo gives "/home" for a mount).
			fullPath = info.Name.EndsWith(WindowsFSDomain.CSeparatorS) ? info.Name : info.Name + WindowsFSDomain.CSeparator;
			// "C:\" is named "C"; a root without a drive letter keeps its path as its name.
			name = info.Name.TrimEnd('\\');
			if (name.EndsWith(":"))
				name = name.Substring(0, name.Length - 1);
		}

		#endregion Constructor

		#region IZenItem

		public string FullPath { get { return fullPath; } }
		public string FullName { get { return name; } }
		// A drive lies in the system root, which lists the drives, so its parent is the system root.
		public string Folder { get { return SystemRootItem.Path; } }
		public string Name { get { return name; } }
		public string Extension { get { return string.Empty; } }

		public bool CanDoAction(ItemActionType action)
		{
			return (availableActions & action) == action;
		}

		#endregion IZenItem

		#region Drive data

		/// <summary>
		/// Gets the kind of the drive.
		/// </summary>
		public DriveType DriveType
		{
			get
			{
				switch (info.DriveType)
				{
					case System.IO.DriveType.Fixed:
					case System.IO.DriveType.Ram:
						// The drive Windows runs from is the system disk.
						string systemDirectory = Environment.SystemDirectory;
						bool isSystem = !string.IsNullOrEmpty(systemDirectory)
							&& string.Equals(Path.GetPathRoot(systemDirectory), fullPath, StringComparison.OrdinalIgnoreCase);
						return isSystem ? DriveType.HDDSystem : DriveType.HDD;
					case System.IO.DriveType.Removable:
						return DriveType.USBDrive;
					case System.IO.DriveType.Network:
						return info.IsReady ? DriveType.HDDonLAN_Online : DriveType.HDDonLAN_Offline;
					case System.IO.DriveType.CDRom:
						return DriveType.CD;
					default:
						return DriveType.Unknown;
				}
			}
		}

		/// <summary>
		/// Gets the file system of the drive, such as "NTFS"; empty when the drive is not ready.
		/// </summary>
		public string FileSystem
		{
			get { return info.IsReady ? info.DriveFormat : string.Empty; }
		}

		/// <summary>
		/// Gets the medium in the drive (for optical drives).
		/// </summary>
		public MediaInfo MediaType
		{
			get
			{
				if (mediaInfo == null)
					mediaInfo = new MediaInfo(this);
				return mediaInfo;
			}
		}

		public bool IsExisting()
		{
			return info.IsReady;
		}

		#endregion Drive data

		#region IFixedSizeContainer

		public long TotalSize { get { ReadSize(); return totalSize; } }
		public long FreeSize { get { ReadSize(); return freeSize; } }
		public long UsedSize { get { ReadSize(); return totalSize - freeSize; } }

		public void RefreshSize()
		{
			sizeRead = false;
			ReadSize();
		}

		private void ReadSize()
		{
			if (sizeRead)
				return;
			sizeRead = true;
			// A drive without a medium has no size.
			totalSize = info.IsReady ? info.TotalSize : 0;
			freeSize = info.IsReady ? info.AvailableFreeSpace : 0;
		}

		#endregion IFixedSizeContainer

		#region IHasLabel

		public string VolumeLabel
		{
			get
			{
				if (!labelRead)
					RefreshVolumeLabel();
				return volumeLabel;
			}
		}

		public void RefreshVolumeLabel()
		{
			labelRead = true;
			volumeLabel = info.IsReady ? info.VolumeLabel : string.Empty;
		}

		#endregion IHasLabel

		#region IContainerEnumeratorSource

		public IEnumerator<IZenItem> GetContainerEnumerator(object extraData)
		{
			// The content of a drive is listed as that of its root folder.
			return new FolderItem(fullPath).GetContainerEnumerator(extraData);
		}

		#endregion IContainerEnumeratorSource

		#region Equality

		/// <summary>
		/// Two drive items are equal when they stand for the same root, even after the list has
		/// been rebuilt.
		/// </summary>
		public override bool Equals(object obj)
		{
			DriveItem other = obj as DriveItem;
			return other != null && string.Equals(other.fullPath, fullPath, StringComparison.OrdinalIgnoreCase);
		}

		public override int GetHashCode()
		{
			return fullPath.ToUpperInvariant().GetHashCode();
		}

		#endregion Equality
	}
}
