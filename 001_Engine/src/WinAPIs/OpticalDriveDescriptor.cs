/*
 * Holds an optical drive's read and write capability flags and a DVD region number as plain
 * settable properties, and derives summaries from them. DriveType picks a single category from the
 * read flags, while ReadCapabilities and WriteCapabilities each build a new media-type array from
 * the current flags on every get. Nothing is computed until a summary is read, so flags can be set
 * in any order. A new instance reports Unknown and two empty arrays until callers set flags.
 */
using System.Collections.Generic;

using Engine.DataItems;

namespace Engine.WinAPIs
{
	/// <summary>
	/// Describes capabilities of an optical drive
	/// </summary>
	internal class OpticalDriveDescriptor
	{
		/// <summary>
		/// Each flag defaults to false, so an unset capability counts as unsupported in every
		/// derived summary.
		/// </summary>
		bool canReadCdRom;
		bool canWriteCDR;
		bool canWriteCDRW;

		/// <summary>
		/// These three mode flags are only stored and returned here; none of the derived properties
		/// reads them.
		/// </summary>
		bool canWriteSAO;
		bool canWriteTAO;
		bool canWriteDAO;

		bool canReadDVDRom;
		bool canWriteDVDRPlus;
		bool canWriteDVDRPlusDualLayer;
		bool canWriteDVDRPlusRW;
		bool canWriteDVDRMinus;

		bool canReadDVDRam;
		bool canWriteDVDRam;

		/// <summary>
		/// Kept exactly as set, with no range check; a new instance holds zero.
		/// </summary>
		uint dvdRegion;

		bool canReadHDDVD;
		bool canWriteHDDVD;

		bool canReadBD;
		bool canWriteBD;

		public bool CanRead_CD_ROM
		{
			get { return canReadCdRom; }
			set { canReadCdRom = value; }
		}

		public bool CanWrite_CD_R
		{
			get { return canWriteCDR; }
			set { canWriteCDR = value; }
		}

		public bool CanWrite_CD_RW
		{
			get { return canWriteCDRW; }
			set { canWriteCDRW = value; }
		}

		public bool WriteSAO
		{
			get { return canWriteSAO; }
			set { canWriteSAO = value; }
		}

		public bool WriteTAO
		{
			get { return canWriteTAO; }
			set { canWriteTAO = value; }
		}

		public bool WriteDAO
		{
			get { return canWriteDAO; }
			set { canWriteDAO = value; }
		}

		public bool CanRead_DVD_ROM
		{
			get { return canReadDVDRom; }
			set { canReadDVDRom = value; }
		}

		public bool CanWrite_DVD_RPlus
		{
			get { return canWriteDVDRPlus; }
			set { canWriteDVDRPlus = value; }
		}

		public bool CanWrite_DVD_RPlusDL
		{
			get { return canWriteDVDRPlusDualLayer; }
			set { canWriteDVDRPlusDualLayer = value; }
		}

		public bool CanWrite_DVD_RPlusRW
		{
			get { return canWriteDVDRPlusRW; }
			set { canWriteDVDRPlusRW = value; }
		}

		public bool CanWrite_DVD_RMinus
		{
			get { return canWriteDVDRMinus; }
			set { canWriteDVDRMinus = value; }
		}

		public bool CanRead_DVD_RAM
		{
			get { return canReadDVDRam; }
			set { canReadDVDRam = value; }
		}

		public bool CanWrite_DVD_RAM
		{
			get { return canWriteDVDRam; }
			set { canWriteDVDRam = value; }
		}

		public uint DVDRegion
		{
			get { return dvdRegion; }
			set { dvdRegion = value; }
		}

		public bool CanRead_HDDVD
		{
			get { return canReadHDDVD; }
			set { canReadHDDVD = value; }
		}

		public bool CanWrite_HDDVD
		{
			get { return canWriteHDDVD; }
			set { canWriteHDDVD = value; }
		}

		public bool CanRead_BD
		{
			get { return canReadBD; }
			set { canReadBD = value; }
		}

		public bool CanWrite_BD
		{
			get { return canWriteBD; }
			set { canWriteBD = value; }
		}

		/// <summary>
		/// Gets the major drive type based on read and write capabilities.
		/// </summary>
		public DataItems.DriveType DriveType
		{
			get
			{
				// The order of checks sets priority: a drive with both CanRead_BD and
				// CanRead_CD_ROM true reports BR. HD DVD and DVD-RAM read flags are not consulted,
				// so a drive whose only true flag is CanRead_HDDVD reports Unknown.
				if(this.CanRead_BD)
					return DataItems.DriveType.BR;
				if(this.CanRead_DVD_ROM)
					return DataItems.DriveType.DVD;
				if(this.CanRead_CD_ROM)
					return DataItems.DriveType.CD;
				return DataItems.DriveType.Unknown;
			}
		}

		/// <summary>
		/// Gets an array of read capabilities as MediaTypes.
		/// </summary>
		public DataItems.MediaType[] ReadCapabilities
		{
			get
			{
				// Entries are appended from newest format to oldest, so BD and CD read flags give
				// { BluRayRom, CDRom }. With no flags set the result is an empty array rather than
				// null.
				List<DataItems.MediaType> readCapabilities = new List<DataItems.MediaType>();
				if(this.CanRead_BD)
					readCapabilities.Add(MediaType.BluRayRom);
				if(this.CanRead_HDDVD)
					readCapabilities.Add(MediaType.HDDVDRom);
				if(this.CanRead_DVD_ROM)
					readCapabilities.Add(MediaType.DVDRom);
				if(this.CanRead_DVD_RAM)
					readCapabilities.Add(MediaType.DVDRam);
				if(this.CanRead_CD_ROM)
					readCapabilities.Add(MediaType.CDRom);
				return readCapabilities.ToArray();
			}
		}

		/// <summary>
		/// Gets an array of write capabilities as MediaTypes.
		/// </summary>
		public DataItems.MediaType[] WriteCapabilities
		{
			get
			{
				List<DataItems.MediaType> writeCapabilities = new List<DataItems.MediaType>();
				// One flag can add two media types: CanWrite_BD adds both BluRayR and BluRayRE,
				// and CanWrite_DVD_RMinus adds both DVDMinusR and DVDMinusRW.
				if(this.CanWrite_BD)
					writeCapabilities.Add(DataItems.MediaType.BluRayR);
				if(this.CanWrite_BD)
					writeCapabilities.Add(DataItems.MediaType.BluRayRE);
				if(this.CanWrite_HDDVD)
					writeCapabilities.Add(DataItems.MediaType.HDDVDR);
				if(this.CanWrite_DVD_RMinus)
					writeCapabilities.Add(DataItems.MediaType.DVDMinusR);
				if(this.CanWrite_DVD_RMinus)
					writeCapabilities.Add(DataItems.MediaType.DVDMinusRW);
				if(this.CanWrite_DVD_RPlus)
					writeCapabilities.Add(DataItems.MediaType.DVDPlusR);
				if(this.CanWrite_DVD_RPlusRW)
					writeCapabilities.Add(DataItems.MediaType.DVDPlusRW);
				if(this.CanWrite_DVD_RPlusDL)
					writeCapabilities.Add(DataItems.MediaType.DVDPlusR_DL);
				if(this.CanWrite_DVD_RAM)
					writeCapabilities.Add(DataItems.MediaType.DVDRam);
				if(this.CanWrite_CD_R)
					writeCapabilities.Add(DataItems.MediaType.CDR);
				if(this.CanWrite_CD_RW)
					writeCapabilities.Add(DataItems.MediaType.CDRW);
				// A new array is built on each get, so callers can change the returned array
				// without affecting this descriptor or later results.
				return writeCapabilities.ToArray();
			}
		}
	}
}
