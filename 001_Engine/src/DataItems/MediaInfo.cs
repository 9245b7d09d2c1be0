/*
 * Holds a snapshot of the optical media in a drive: the constructor stores the owning drive and
 * calls Refresh, which asks DeviceTypeFinder.FindMediaType about that drive and copies the
 * descriptor's media type, flags and sizes into properties that only this class can set. The
 * values change only when Refresh runs again.
 */
using Engine.WinAPIs;

namespace Engine.DataItems
{
	public class MediaInfo
	{
		#region Private data

		private DriveItem owner;

		private MediaType mediaType;
		private bool isFinalized;
		private bool isErasable;
		private bool isBlank;
		private bool isBootable;

		private TrackInfo[] tracks;

		private long freeSpace;
		private long totalSize;

		#endregion Private data

		#region Public properties

		public MediaType MediaType
		{
			get { return this.mediaType; }
			private set { this.mediaType = value; }
		}
		public bool IsFinalized
		{
			get { return this.isFinalized; }
			private set { this.isFinalized = value; }
		}
		public bool IsErasable
		{
			get { return this.isErasable; }
			private set { this.isErasable = value; }
		}
		public bool IsBlank
		{
			get { return this.isBlank; }
			private set { this.isBlank = value; }
		}
		public bool IsBootable
		{
			get { return this.isBootable; }
			private set { this.isBootable = value; }
		}

		public TrackInfo[] Tracks
		{
			get { return this.tracks; }
			private set { this.tracks = value; }
		}

		public long FreeSpace
		{
			get { return this.freeSpace; }
			private set { this.freeSpace = value; }
		}
		public long TotalSize
		{
			get { return this.totalSize; }
			private set { this.totalSize = value; }
		}
		public long UsedSpace
		{
			get { return this.TotalSize - this.FreeSpace; }
		}

		#endregion Public properties

		#region Constructor

		/// <summary>
		/// The drive is kept so that each later Refresh queries the same drive, and the
		/// constructor's Refresh call means the properties are filled as soon as the object exists.
		/// </summary>
		public MediaInfo(DriveItem owner)
		{
			this.owner = owner;

			this.Refresh();
		}

		#endregion Constructor

		#region Public methods

		public void Refresh()
		{
			OpticalDriveMediaDescriptor MD = DeviceTypeFinder.FindMediaType(this.owner);

			this.MediaType = MD.MediaType;
			this.IsFinalized = MD.IsFinalized;
			this.IsBlank = MD.IsBlank;
			this.IsBootable = MD.IsBootable;
			// Only the five rewritable media types listed here count as erasable; every other
			// type, including unknown ones, gives false.
			this.IsErasable = MD.MediaType == DataItems.MediaType.CDRW
				|| MD.MediaType == DataItems.MediaType.BluRayRE
				|| MD.MediaType == DataItems.MediaType.DVDMinusRW
				|| MD.MediaType == DataItems.MediaType.DVDPlusRW
				|| MD.MediaType == DataItems.MediaType.DVDPlusRW_DL;

			this.FreeSpace = MD.FreeSpace;
			// Total is rebuilt from used plus free, so UsedSpace gives back the descriptor's used
			// size: UsedSize 300 and FreeSpace 700 give TotalSize 1000 and UsedSpace 300.
			this.TotalSize = MD.UsedSize + MD.FreeSpace;
		}

		#endregion Public methods
	}
}
