/*
 * Wraps one file path, split into a folder that ends with a separator, a name and an extension,
 * and caches the file's metadata read through FileInfo. Property getters call RefreshData(true),
 * which reads the disk only while flag_NeedRefresh is set, so the first read loads everything and
 * later reads use the cache. IsExisting forces a reload, and Delete, Rename, Move, Create and
 * GetDataStream call it first so they act on the current state. Those operations report failure as
 * a ProblemDescription out value and a false or null result rather than throwing. ZipFileItem only
 * forwards the constructors.
 */
using System;
using System.Drawing;

using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Runtime.InteropServices;

using Engine;
using Engine.Tasks;
using Engine.Tasks.Problems;


namespace Engine.DataItems
{
	public class FileItem: IZenItem, IHasSize, IHasCreateDate, IHasModifiedDate, IHasAccessDate, IHasAttributes, ICanTellExisting, IDeletable, IRenameable, IMovable, ICreateable, IStreamSource, IReadStreamSource, IFilterable
	{
		/// <summary>
		/// CanDoAction needs every bit of the requested action to be in this set. For example,
		/// View|Edit returns true, while any flag outside the set makes the result false.
		/// </summary>
		private const ItemActionType availableActions = ItemActionType.Execute | ItemActionType.View | ItemActionType.Edit | ItemActionType.Select | ItemActionType.Active;

		protected string folder;
		protected string name;
		protected string extension;
		protected long size;

		/// <summary>
		/// A value of -1 means "not computed yet". RefreshData resets it to -1 so that SizeOnDisk
		/// recomputes after a reload.
		/// </summary>
		protected long sizeondisk = -1;

		private FileAttributes attributes;
		private bool exists = false;
		private DateTime createDate;
		private DateTime modifiedDate;
		private DateTime accessDate;

		/// <summary>
		/// An empty value means "not loaded". RefreshData clears it, so the next Owner read queries
		/// the file's security again.
		/// </summary>
		private string owner;

		/// <summary>
		/// Starts true so the first getter loads data. RefreshData clears it, and after that only
		/// an explicit RefreshData() or IsExisting() reads the disk again.
		/// </summary>
		private bool flag_NeedRefresh = true;

		public long Size
		{
			get
			{
				bool onlyWhenNeedData = true;
				RefreshData(onlyWhenNeedData);
				return size;
			}
		}
		long IHasSize.SelfSize
		{
			get
			{
				bool onlyWhenNeedData = true;
				RefreshData(onlyWhenNeedData);
				return size;
			}
		}
		public long SizeOnDisk
		{
			get
			{
				// Loads the attributes and size first, as the other properties do.
				bool onlyWhenNeedData = true;
				RefreshData(onlyWhenNeedData);
				// A compressed file asks WinAPI for its size. Any other file rounds size up to
				// whole clusters: 8 sectors of 512 bytes give blockSize 4096, and size 5000
				// becomes (5000+4095)/4096 = 2 clusters, or 8192; size 0 stays 0.
				if (sizeondisk < 0)
				{
					sizeondisk = 0;
					if ((attributes & FileAttributes.Compressed) == FileAttributes.Compressed)
					{
						sizeondisk = WinAPI.GetCompressedFileSize(FullPath);
					}
					else
					{
						var info = WinAPI.GetDiskFreeSpace(Directory.GetDirectoryRoot(FullPath));
						// The cast to long comes before the multiply, so the product is computed
						// in 64 bits.
						var blockSize = (long)info.sectorPerCluster * info.bytePerSector;
						sizeondisk = blockSize * ((size + blockSize - 1) / blockSize);
					}
				}
				return sizeondisk;
			}
		}
		public FileAttributes Attributes
		{
			get
			{
				bool onlyWhenNeedData = true;
				RefreshData(onlyWhenNeedData);
				return attributes;
			}
		}
		public bool Exists
		{
			get
			{
				bool onlyWhenNeedData = true;
				RefreshData(onlyWhenNeedData);
				return exists;
			}
		}
		/// <summary>
		/// Unlike Exists, which returns the cached value after the first load, this always re-reads
		/// the disk.
		/// </summary>
		public bool IsExisting()
		{
			RefreshData();
			return exists;
		}
		public DateTime CreateDate
		{
			get
			{
				bool onlyWhenNeedData = true;
				RefreshData(onlyWhenNeedData);
				return createDate;
			}
		}
		public DateTime ModifiedDate
		{
			get
			{
				bool onlyWhenNeedData = true;
				RefreshData(onlyWhenNeedData);
				return modifiedDate;
			}
		}
		public DateTime AccessDate
		{
			get
			{
				bool onlyWhenNeedData = true;
				RefreshData(onlyWhenNeedData);
				return accessDate;
			}
		}
		public string Owner
		{
			get
			{
				if (String.IsNullOrEmpty(owner))
				{
					var info = new FileInfo(FullPath);
					FileSecurity sec = info.GetAccessControl();

					owner = sec.GetOwner(typeof(NTAccount)).Value;
				}
				return owner;
			}
		}

		/// <summary>
		/// A path such as C:\dir\a.tar.gz gives folder "C:\dir\", name "a.tar" and extension "gz",
		/// because only the last extension is removed and its leading dot is trimmed. The trailing
		/// separator lets FullPath append FullName directly.
		/// </summary>
		public FileItem(string fullpath)
		{
			fullpath = WindowsFSDomain.ToNativePath(fullpath);
			folder = Path.GetDirectoryName(fullpath);
			if (!folder.EndsWith(WindowsFSDomain.CSeparatorS))
				folder += WindowsFSDomain.CSeparator;

			name = Path.GetFileNameWithoutExtension(fullpath);
			extension = Path.GetExtension(fullpath).TrimStart(new char[] { '.' });
		}
		/// <summary>
		/// A null or empty folder is stored as empty with no separator added.
		/// GetFileNameWithoutExtension also drops any directory part of filename.
		/// </summary>
		public FileItem(string folder, string filename)
		{
			if (String.IsNullOrEmpty(folder))
				this.folder = String.Empty;
			else
			{
				this.folder = WindowsFSDomain.ToNativePath(folder);
				if (!this.folder.EndsWith(WindowsFSDomain.CSeparatorS)) this.folder += WindowsFSDomain.CSeparator;
			}
			name = Path.GetFileNameWithoutExtension(filename);
			extension = Path.GetExtension(filename).TrimStart(new char[] { '.' });
		}

		/// <summary>
		/// When the separator is '/', folder already ends with it, so plain concatenation is used;
		/// otherwise the parts go to Helper.Combine with a backslash.
		/// </summary>
		public string FullPath { get { return WindowsFSDomain.CSeparator == '/' ? folder + FullName : Helper.Combine("\\", new string[] { folder, FullName }); } }
		/// <summary>
		/// The dot is added only for a non-empty extension, so "README" comes back without a
		/// trailing dot.
		/// </summary>
		public string FullName { get { return name + (String.IsNullOrEmpty(extension) ? "" : ".") + extension; } }
		public string Folder { get { return folder; } }
		public string Name { get { return name; } }
		public string Extension { get { return extension; } }

		public bool CanDoAction(ItemActionType action)
		{
			return (availableActions & action) == action;
		}
		/// <summary>
		/// With onlyWhenNeedData true, this returns at once once data is loaded. It also resets the
		/// derived caches for size on disk and owner. A missing file gets zero attributes and size
		/// and DateTime.MinValue dates.
		/// </summary>
		public void RefreshData(bool onlyWhenNeedData = false)
		{
			if (onlyWhenNeedData && !flag_NeedRefresh)
				return;
			flag_NeedRefresh = false;

			string fullPath = FullPath;

			this.sizeondisk = -1;
			this.owner = String.Empty;

			// File.Exists is false for a directory as well, so a path that names a folder is
			// treated as missing.
			if (File.Exists(fullPath))
			{
				exists = true;
				var fi = new FileInfo(fullPath);

				this.attributes = fi.Attributes;
				this.size = fi.Length;
				this.createDate = fi.CreationTime;
				this.accessDate = fi.LastAccessTime;
				this.modifiedDate = fi.LastWriteTime;
			}
			else
			{
				exists = false;
				this.attributes = 0;
				this.size = 0;
				this.createDate = DateTime.MinValue;
				this.accessDate = DateTime.MinValue;
				this.modifiedDate = DateTime.MinValue;
			}
		}

		public bool IsPatternFit(string pattern)
		{
			return Helper.IsPatternFit(this, pattern);
		}

		/// <summary>
		/// Deletes with File.Delete when IsPermanentDelete is set and through WinAPI.ShellDelete
		/// otherwise. Failures after the existence check are marked TreeAffect.Parent; the
		/// not-exists problem is not.
		/// </summary>
		public bool Delete(DeleteTask task, out ProblemDescription problem)
		{
			problem = null;
			bool result = false;
			if (!IsExisting())
			{
				problem = new ProblemDescription(ProblemTypes.ItemNotExists, task) { RelatedItem = this };
				return false;
			}

			if (task.DoCheckReadOnly)
			{
				// Reads the attributes from disk here, not from the cache.
				var attr = File.GetAttributes(this.FullPath);
				if ((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
				{
					problem = new ProblemDescription(ProblemTypes.ItemReadOnly, task) { RelatedItem = this, TreeAffect = TreeAffect.Parent };
					return false;
				}
			}

			if (task.IsPermanentDelete)
			{
				try
				{
					File.Delete(FullPath);
					result = true;
				}
				catch (IOException)
				{
					problem = new ProblemDescription(ProblemTypes.UnableToDelete, task) { RelatedItem = this, TreeAffect = TreeAffect.Parent };
				}
				catch (UnauthorizedAccessException)
				{
					problem = new ProblemDescription(ProblemTypes.NoPermissionToDelete, task) { RelatedItem = this, TreeAffect = TreeAffect.Parent };
				}
				catch (Exception ex)
				{
					problem = new ExceptionProblemDescription(ex, task) { RelatedItem = this, TreeAffect = TreeAffect.Parent };
				}
			}
			else
			{
				WinAPI.FileOperation_ResultFlag retVal;
				try
				{
					retVal = WinAPI.ShellDelete(FullPath);
					// Only DE_SUCCESSFUL counts as success. DE_ACCESSDENIEDSRC maps to a
					// permission problem, and every other code maps to UnableToDelete.
					switch (retVal)
					{
						case WinAPI.FileOperation_ResultFlag.DE_SUCCESSFUL:
							result = true;
							break;
						case WinAPI.FileOperation_ResultFlag.DE_ACCESSDENIEDSRC:
							problem = new ProblemDescription(ProblemTypes.NoPermissionToDelete, task) { RelatedItem = this, TreeAffect = TreeAffect.Parent };
							break;
						default:
							problem = new ProblemDescription(ProblemTypes.UnableToDelete, task) { RelatedItem = this, TreeAffect = TreeAffect.Parent };
							break;
					}
				}
				catch (Exception ex)
				{
					problem = new ExceptionProblemDescription(ex, task) { RelatedItem = this, TreeAffect = TreeAffect.Parent };
				}
			}

			return result;
		}
		/// <summary>
		/// The target is folder plus task.NewName, so the file keeps its folder.
		/// DirectoryNotFoundException and PathTooLongException derive from IOException and must be
		/// caught before it. In the IOException branch, a source that still exists means the
		/// destination blocked the move, so it reports ItemAlreadyExists; otherwise the source
		/// vanished.
		/// </summary>
		public bool Rename(RenameTask task, out ProblemDescription problem)
		{
			problem = null;
			if (!IsExisting())
			{
				problem = new ProblemDescription(ProblemTypes.ItemNotExists, task) { RelatedItem = this };
				return false;
			}

			try
			{
				File.Move(FullPath, Path.Combine(folder, task.NewName));
				return true;
			}
			catch (DirectoryNotFoundException)
			{
				problem = new ProblemDescription(ProblemTypes.ParentNotExists, task) { RelatedItem = this };
			}
			catch (UnauthorizedAccessException)
			{
				problem = new ProblemDescription(ProblemTypes.NoPermissionToRename, task) { RelatedItem = this };
			}
			catch (PathTooLongException)
			{
				problem = new ProblemDescription(ProblemTypes.BadNameGiven, task) { RelatedItem = this };
			}
			catch (IOException)
			{
				if (File.Exists(FullPath))
					problem = new ProblemDescription(ProblemTypes.ItemAlreadyExists, task) { RelatedItem = this };
				else
					problem = new ProblemDescription(ProblemTypes.ItemNotExists, task) { RelatedItem = this };
			}
			catch (ArgumentException)
			{
				problem = new ProblemDescription(ProblemTypes.BadNameGiven, task) { RelatedItem = this };
			}
			catch (Exception ex)
			{
				problem = new ExceptionProblemDescription(ex, task) { RelatedItem = this };
			}

			return false;
		}
		/// <summary>
		/// Returns true only when the target is a FileItem and both paths resolve to equal drives;
		/// any other item type gives false.
		/// </summary>
		public bool CanMove(IZenItem targetItem)
		{
			if (targetItem is FileItem)
			{
				DriveItem thisDrive = DriveItem.GetDriveByPath(this.FullPath);
				DriveItem targetDrive = DriveItem.GetDriveByPath(targetItem.FullPath);

				if (thisDrive.Equals(targetDrive))
					return true;
			}
			return false;
		}
		/// <summary>
		/// Moves to task.TargetItem.FullPath and maps exceptions the same way Rename does.
		/// RelatedItem and TreeAffect are set once after the catches instead of in each one.
		/// </summary>
		public bool Move(MoveTask task, out ProblemDescription problem)
		{
			problem = null;

			if (!IsExisting())
			{
				problem = new ProblemDescription(ProblemTypes.ItemNotExists, task) { RelatedItem = this };
				return false;
			}
			
			try //移动
			{
				File.Move(FullPath, task.TargetItem.FullPath);
				return true;
			}
			catch (DirectoryNotFoundException)
			{
				problem = new ProblemDescription(ProblemTypes.ParentNotExists, task);
			}
			catch (UnauthorizedAccessException)
			{
				problem = new ProblemDescription(ProblemTypes.NoPermissionToRename, task);
			}
			catch (PathTooLongException)
			{
				problem = new ProblemDescription(ProblemTypes.BadNameGiven, task);
			}
			catch (IOException)
			{
				if (File.Exists(FullPath))
					problem = new ProblemDescription(ProblemTypes.ItemAlreadyExists, task);
				else
					problem = new ProblemDescription(ProblemTypes.ItemNotExists, task);
			}
			catch (ArgumentException)
			{
				problem = new ProblemDescription(ProblemTypes.BadNameGiven, task);
			}
			catch (Exception ex)
			{
				problem = new ExceptionProblemDescription(ex, task);
			}

			// Every catch sets problem, and success returns earlier, so this covers every failure
			// path.
			if (problem != null)
			{
				problem.TreeAffect = TreeAffect.Parent;
				problem.RelatedItem = this;
			}

			return false;
		}
		/// <summary>
		/// Refuses when the file already exists. FileMode.CreateNew fails if the file appears
		/// between that check and the open, and the resulting IOException is reported as
		/// UnableToCreate.
		/// </summary>
		public bool Create(CreateTask task, out ProblemDescription problem)
		{
			problem = null;
			bool result = false;
			if (IsExisting())
			{
				problem = new ProblemDescription(ProblemTypes.ItemAlreadyExists, task) { RelatedItem = this };
				return false;
			}
			
			try
			{
				FileStream fs = File.Open(FullPath, FileMode.CreateNew);
				result = (fs != null);
				if (result)
				{
					// The stream is closed at once, leaving an empty file that is not held open.
					fs.Close(); fs = null;
				}
			}
			catch (UnauthorizedAccessException)
			{
				problem = new ProblemDescription(ProblemTypes.NoPermissionToCreate, task) { RelatedItem = this };
			}
			catch (DirectoryNotFoundException)
			{
				problem = new ProblemDescription(ProblemTypes.ParentNotExists, task) { RelatedItem = this };
			}
			catch (PathTooLongException)
			{
				problem = new ProblemDescription(ProblemTypes.BadNameGiven, task) { RelatedItem = this };
			}
			catch (IOException)
			{
				problem = new ProblemDescription(ProblemTypes.UnableToCreate, task) { RelatedItem = this };
			}
			catch (NotSupportedException)
			{
				problem = new ProblemDescription(ProblemTypes.BadNameGiven, task) { RelatedItem = this };
			}
			catch (Exception ex)
			{
				problem = new ExceptionProblemDescription(ex, task) { RelatedItem = this };
			}

			return result;
		}

		public Stream GetReadDataStream(out ProblemDescription problem, Engine.Tasks.TaskBase relatedTask = null)
		{
			return GetDataStream(StreamOpenType.OpenForRead, WriteType.None, out problem, relatedTask);
		}
		/// <summary>
		/// An existing file is refused for CreateForWrite, or for OpenForWrite with NewItem. A
		/// missing file is refused for reading or OpenForWrite. So CreateForWrite on a missing
		/// file, or OpenForWrite with Append on an existing one, goes on to open.
		/// </summary>
		public Stream GetDataStream(StreamOpenType openType, WriteType writeType, out ProblemDescription problem, Engine.Tasks.TaskBase relatedTask = null)
		{
			problem = null;
			Stream result = null;
			bool isReadMode = (openType == StreamOpenType.OpenForRead);
			if (IsExisting())
			{
				if (openType == StreamOpenType.CreateForWrite || 
					(openType == StreamOpenType.OpenForWrite && writeType == WriteType.NewItem))
				{
					problem = new ProblemDescription(ProblemTypes.ItemAlreadyExists, relatedTask) { RelatedItem = this };
					return null;
				}
			}
			else
			{
				if (isReadMode || openType == StreamOpenType.OpenForWrite)
				{
					problem = new ProblemDescription(ProblemTypes.ItemNotExists, relatedTask) { RelatedItem = this };
					return null;
				}
			}

			// The read defaults share Read, so other readers may open the file but writers may
			// not.
			var fm = FileMode.Open;
			var fa = FileAccess.Read;
			var fs = FileShare.Read;

			// Writes default to CreateNew with ReadWrite, which covers NewItem and any write type
			// not listed. Append and ContinueItem use FileMode.Append, which accepts only Write
			// access. OverWrite uses Create, which truncates an existing file. WriteType.None
			// throws outside the try, so that exception reaches the caller.
			if (openType == StreamOpenType.CreateForWrite || openType == StreamOpenType.OpenForWrite)
			{
				fm = FileMode.CreateNew;
				fa = FileAccess.ReadWrite;
				switch (writeType)
				{
					case WriteType.None:
						throw new InvalidOperationException("Unknown write type for a write task.");
					case WriteType.ContinueItem:
					case WriteType.Append:
						fm = FileMode.Append;
						fa = FileAccess.Write;
						break;
					case WriteType.OverWrite:
						fm = FileMode.Create;
						break;
				}
			}
			try
			{
				result = File.Open(FullPath, fm, fa, fs);
			}
			catch (UnauthorizedAccessException)
			{
				problem = new ProblemDescription(ProblemTypes.NoPermissionToCreate, relatedTask) { RelatedItem = this };
			}
			catch (DirectoryNotFoundException)
			{
				problem = new ProblemDescription(ProblemTypes.ParentNotExists, relatedTask) { RelatedItem = this };
			}
			catch (IOException ex)
			{
				// The HRESULT identifies the cause; the open type decides which problem is
				// reported.
				int hresult = Marshal.GetHRForException(ex);
				// A sharing violation is mapped to a problem for each open type; any other I/O
				// error is reported with its exception.
				if (hresult == -2147024864)
				{
					switch (openType)
					{
						case StreamOpenType.OpenForRead:
							problem = new ProblemDescription(ProblemTypes.UnableToOpenForRead, relatedTask) { RelatedItem = this };
							break;
						case StreamOpenType.OpenForWrite:
							problem = new ProblemDescription(ProblemTypes.UnableToOpenForWrite, relatedTask) { RelatedItem = this };
							break;
						case StreamOpenType.CreateForWrite:
							problem = new ProblemDescription(ProblemTypes.UnableToCreate, relatedTask) { RelatedItem = this };
							break;
					}
				}
				else
					problem = new ExceptionProblemDescription(ex, relatedTask) { RelatedItem = this };
			}
			catch (NotSupportedException)
			{
				problem = new ProblemDescription(ProblemTypes.BadNameGiven, relatedTask) { RelatedItem = this };
			}
			catch (Exception ex)
			{
				problem = new ExceptionProblemDescription(ex, relatedTask) { RelatedItem = this };
			}
			// The result is null whenever a problem was set; a returned stream belongs to the
			// caller, who must dispose it.
			return result;
		}
	}

	/// <summary>
	/// Adds only constructors, so it behaves exactly as FileItem.
	/// </summary>
	public class ZipFileItem : FileItem
	{
		public ZipFileItem(string fullpath)
			: base(fullpath)
		{ }
		public ZipFileItem(string folder, string filename)
			: base(folder, filename)
		{ }
	}
}
