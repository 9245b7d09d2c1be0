namespace Engine.WinAPIs
{
	/// <summary>
	/// Describes media inside an optical drive
	/// </summary>
	internal class OpticalDriveMediaDescriptor
	{
		/// <summary>
		/// Plain storage with no checks. Tracks stays null until assigned, and FreeSpace, UsedSize
		/// and IsBlank are not kept consistent with one another.
		/// </summary>
		Engine.DataItems.MediaType mediaType;
		bool isFinalized;
		bool isBlank;
		bool isBootable;
		Engine.DataItems.TrackInfo[] tracks;
		long freeSpace;
		long usedSize;

		/// <summary>
		/// Sets media's type.
		/// </summary>
		public Engine.DataItems.MediaType MediaType
		{
			get { return mediaType; }
			set { mediaType = value; }
		}

		/// <summary>
		/// Sets media's finalization status.
		/// </summary>
		public bool IsFinalized
		{
			get { return isFinalized; }
			set { isFinalized = value; }
		}

		/// <summary>
		/// Sets media's blank or full status.
		/// </summary>
		public bool IsBlank
		{
			get { return isBlank; }
			set { isBlank = value; }
		}

		/// <summary>
		/// Sets media's bootable status.
		/// </summary>
		public bool IsBootable
		{
			get { return isBootable; }
			set { isBootable = value; }
		}

		/// <summary>
		/// The media's tracks if any.
		/// </summary>
		public Engine.DataItems.TrackInfo[] Tracks
		{
			get { return tracks; }
			set { tracks = value; }
		}

		/// <summary>
		/// The media's free space.
		/// </summary>
		public long FreeSpace
		{
			get { return freeSpace; }
			set { freeSpace = value; }
		}

		/// <summary>
		/// The media's used size.
		/// </summary>
		public long UsedSize
		{
			get { return usedSize; }
			set { usedSize = value; }
		}
	}
}
