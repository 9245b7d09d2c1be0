using System;
using System.Collections.Generic;


namespace Engine
{
	/// <summary>
	/// Internal class for folde size caching.
	/// </summary>
	class FolderSizeCache : IFolderSizeCache
	{
		#region Private fields

		private object lockObject = new object();

		private Dictionary<string, FolderSizeCacheDataItem> items =
			new Dictionary<string, FolderSizeCacheDataItem>();
		private int maxCount = 100;
		private TimeSpan maxTime = new TimeSpan(1, 0, 0);

		private DateTime lastCleanDate = DateTime.Now;

		#endregion Private fields

		#region Constructor

		internal FolderSizeCache()
		{
		}

		#endregion Constructor

		#region Public properties

		public int MaxCount
		{
			get { return this.maxCount; }
			set
			{
				this.maxCount = value;

				// Negative limits are clamped to 0, which empties the cache below.
				if (this.maxCount < 0)
					this.maxCount = 0;

				lock (this.lockObject)
				{
					// Shrinking the limit evicts oldest entries at once until the count fits.
					while (this.items.Count > this.maxCount)
						this.RemoveOldest();
				}
			}
		}
		public TimeSpan MaxTime
		{
			get { return this.maxTime; }
			set
			{
				this.maxTime = value;

				// Negative lifetimes are clamped to zero, making every entry expire at the next
				// clean.
				if (this.maxTime < TimeSpan.Zero)
					this.maxTime = TimeSpan.Zero;

				// Clean without force may return early if it ran within the last ten minutes, so a
				// new lifetime is not always applied at once.
				this.Clean();
			}
		}

		#endregion Public properties

		#region Public methods

		public bool AddOrRefreshSize(string folderpath, long size)
		{
			if (string.IsNullOrEmpty(folderpath))
				return false;

			// -1 means the size is either unknown or not applicable.
			if (size < 0)
				return false;

			lock (this.lockObject)
			{
				FolderSizeCacheDataItem itemMaybe = null;

				// A zero size for a known folder drops the entry instead of storing 0, since 0
				// also means an unknown size.
				if (this.items.ContainsKey(folderpath))
				{
					// Remove the item if a 0 size is indicated.
					// 0 size can either mean that old size has to drop to 0, or ane empty folder.
					// Empty folders should not be treated as special cases.
					if (size == 0)
					{
						this.items.Remove(folderpath);
						return true;
					}

					itemMaybe = this.items[folderpath];
				}
				else
				{
					// If size is 0 discard the recort creation.
					// This is done because we use 0 for "not known size" items also.
					if (size > 0)
					{
						itemMaybe = new FolderSizeCacheDataItem(folderpath);
						this.items.Add(folderpath, itemMaybe);
					}
				}

				// Reached only for a new folder with size 0, which is never cached.
				if (itemMaybe == null)
					return false;	// no reason to Clean()

				// Setting Size also stamps LastModified, which drives expiry and eviction.
				itemMaybe.Size = size;

				// Eviction starts one below the limit, e.g. with MaxCount 100 the count is cut
				// back once it reaches 99, which can remove the entry just added if it is the
				// oldest.
				if (this.items.Count >= this.maxCount - 1)
					this.RemoveOldest();
			}	// lock(this.lockObject)

			return true;
		}
		public bool TryGetSize(string folderpath, out long size)
		{
			size = -1;

			if (string.IsNullOrEmpty(folderpath))
				return false;

			FolderSizeCacheDataItem itemMaybe = null;

			lock (this.lockObject)
			{
				// Reads and the expiry removal below run under the lock used by writers.
				if (!this.items.TryGetValue(folderpath, out itemMaybe))
					return false;

				// Remove item if its lifetime had expired
				if (itemMaybe.LastModified + this.maxTime < DateTime.Now)
				{
					this.items.Remove(folderpath);
					return false;
				}

				size = itemMaybe.Size;
			}
			return true;
		}

		/// <summary>
		/// Returns the entry regardless of age, without the expiry check TryGetSize applies.
		/// </summary>
		public FolderSizeCacheDataItem TryGetData(string fullpath)
		{
			if (string.IsNullOrEmpty(fullpath))
				return null;

			FolderSizeCacheDataItem maybe = null;

			lock (this.lockObject)
				if (this.items.TryGetValue(fullpath, out maybe))
					return maybe;

			return null;
		}

		public void Clear()
		{
			lock (this.lockObject)
			{
				this.items.Clear();
			}
		}

		public void Clean()
		{
			this.Clean(false);
		}
		public void Clean(bool force)
		{
			DateTime now = DateTime.Now;

			if (!force)
			{
				// Unforced cleaning runs at most once per ten minutes.
				if (this.lastCleanDate > now.Subtract(new TimeSpan(0, 10, 0)))
					return;
			}

			this.lastCleanDate = now;

			if (this.items.Count < 1)
				return;

			lock (this.lockObject)
			{
				// Keys are copied first because removing from the dictionary while enumerating it
				// would throw.
				string[] the_keys = new string[this.items.Count];
				this.items.Keys.CopyTo(the_keys, 0);

				foreach (string key in the_keys)
				{
					FolderSizeCacheDataItem item = this.items[key];

					if (item.LastModified + this.maxTime < now)
						this.items.Remove(key);
				}
			}
		}

		#endregion Public methods

		#region Private methods

		/// <summary>
		/// Linear scan for the earliest LastModified; ties keep the first one found.
		/// </summary>
		private void RemoveOldest()
		{
			if (this.items.Count < 1)
				return;

			FolderSizeCacheDataItem oldest = null;

			foreach (FolderSizeCacheDataItem item in this.items.Values)
			{
				if (oldest == null)
				{
					oldest = item;
				}
				else
				{
					if (item.LastModified < oldest.LastModified)
						oldest = item;
				}
			}

			if (oldest != null)
				this.items.Remove(oldest.FullPath);
		}
		#endregion Private methods
	}

	/// <summary>
	/// Holder class to manage cached folder size infromation.
	/// </summary>
	public class FolderSizeCacheDataItem
	{
		#region Private fields

		private readonly string fullpath;
		private long size;
		/// <summary>
		/// Starts at MaxValue so an item whose size was never set is never treated as expired or
		/// oldest.
		/// </summary>
		private DateTime lastModified = DateTime.MaxValue;

		#endregion Private fields

		#region Public properties

		public string FullPath
		{
			get { return this.fullpath; }
		}
		public long Size
		{
			get { return this.size; }
			set
			{
				this.size = value;
				this.lastModified = DateTime.Now;
			}
		}
		public DateTime LastModified
		{
			get { return this.lastModified; }
		}

		#endregion Public properties

		#region Constructor

		public FolderSizeCacheDataItem(string fullpath)
		{
			this.fullpath = fullpath;
			this.size = 0;
		}

		#endregion Constructor
	}
}
