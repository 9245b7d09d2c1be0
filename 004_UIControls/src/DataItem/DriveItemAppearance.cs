/*
 * Maps a drive item to the images and texts a file list shows for it. GetDefaultImage picks the
 * small and large image pair of the drive's kind and hands it to the base class's GetSizedImage,
 * which chooses and resizes. GetTypeString prefers the volume label and otherwise falls back to
 * the static GetRealTypeStringForRootItem, which needs no instance. All image properties stay null
 * until assigned, and a kind whose two images are both null gets a null image.
 */
using System;
using System.Drawing;

using Engine.DataItems;

namespace UIControls.DataItem
{
    /// <summary>
    /// Appearance of drive items: one small and one large default image for each kind of drive.
    /// The type string of a drive is its volume label, or the kind of the device when it has none.
    /// </summary>
    public class DriveItemAppearance : ItemAppearance
    {
        #region ctor
        public DriveItemAppearance()
            : base(typeof(DriveItem))
        {
        }
        #endregion

        #region default images
        /// <summary>
        /// Small images serve ImageSize.Image16; when a small one is null, GetSizedImage scales the
        /// large one of the same kind down to 16 pixels.
        /// </summary>
        public Image DefaultFloppy35Small { get; set; }
        public Image DefaultFloppy525Small { get; set; }
        public Image DefaultHDDSmall { get; set; }
        public Image DefaultHDDSystemSmall { get; set; }
        public Image DefaultHDDonUSBSmall { get; set; }
        public Image DefaultHDDonLAN_OnlineSmall { get; set; }
        public Image DefaultHDDonLAN_OfflineSmall { get; set; }
        public Image DefaultCDSmall { get; set; }
        public Image DefaultDVDSmall { get; set; }
        public Image DefaultBRSmall { get; set; }
        public Image DefaultMemoryCardSmall { get; set; }
        public Image DefaultUSBDriveSmall { get; set; }

        /// <summary>
        /// Large images serve 32 and 48 pixels; when a large one is null, the small image of the
        /// same kind is scaled up instead.
        /// </summary>
        public Image DefaultFloppy35Large { get; set; }
        public Image DefaultFloppy525Large { get; set; }
        public Image DefaultHDDLarge { get; set; }
        public Image DefaultHDDSystemLarge { get; set; }
        public Image DefaultHDDonUSBLarge { get; set; }
        public Image DefaultHDDonLAN_OnlineLarge { get; set; }
        public Image DefaultHDDonLAN_OfflineLarge { get; set; }
        public Image DefaultCDLarge { get; set; }
        public Image DefaultDVDLarge { get; set; }
        public Image DefaultBRLarge { get; set; }
        public Image DefaultMemoryCardLarge { get; set; }
        public Image DefaultUSBDriveLarge { get; set; }
        /// <summary>
        /// The streamer has only a large image, so that image is also scaled down for the 16-pixel
        /// size.
        /// </summary>
        public Image DefaultStreamerLarge { get; set; }
        #endregion

        #region ItemAppearance overrides
        /// <summary>
        /// Returns the default image of the drive's kind; drives of unknown kind look like hard
        /// disks.
        /// </summary>
        public override Image GetDefaultImage(IZenItem item, ImageSize imageSize)
        {
            DriveItem drive = item as DriveItem;
            // Items that are not drives count as Unknown and so fall through to the hard disk
            // images.
            DriveType driveType = drive == null ? DriveType.Unknown : drive.DriveType;
            switch (driveType)
            {
                case DriveType.Floppy35: return GetSizedImage(DefaultFloppy35Small, DefaultFloppy35Large, imageSize);
                case DriveType.Floppy525: return GetSizedImage(DefaultFloppy525Small, DefaultFloppy525Large, imageSize);
                case DriveType.HDDSystem: return GetSizedImage(DefaultHDDSystemSmall, DefaultHDDSystemLarge, imageSize);
                case DriveType.HDDonUSB: return GetSizedImage(DefaultHDDonUSBSmall, DefaultHDDonUSBLarge, imageSize);
                case DriveType.HDDonLAN_Online: return GetSizedImage(DefaultHDDonLAN_OnlineSmall, DefaultHDDonLAN_OnlineLarge, imageSize);
                case DriveType.HDDonLAN_Offline: return GetSizedImage(DefaultHDDonLAN_OfflineSmall, DefaultHDDonLAN_OfflineLarge, imageSize);
                case DriveType.USBDrive: return GetSizedImage(DefaultUSBDriveSmall, DefaultUSBDriveLarge, imageSize);
                case DriveType.MemoryCard: return GetSizedImage(DefaultMemoryCardSmall, DefaultMemoryCardLarge, imageSize);
                case DriveType.CD: return GetSizedImage(DefaultCDSmall, DefaultCDLarge, imageSize);
                case DriveType.DVD: return GetSizedImage(DefaultDVDSmall, DefaultDVDLarge, imageSize);
                case DriveType.BR: return GetSizedImage(DefaultBRSmall, DefaultBRLarge, imageSize);
                case DriveType.Streamer: return GetSizedImage(null, DefaultStreamerLarge, imageSize);
                // DriveType.HDD has no case of its own, so it lands here together with Unknown and
                // every other unlisted kind, all showing the plain hard disk images.
                default: return GetSizedImage(DefaultHDDSmall, DefaultHDDLarge, imageSize);
            }
        }

        /// <summary>
        /// Returns the same resource text for every item, null included, because the item is never
        /// read.
        /// </summary>
        public override string GetName(IZenItem item)
        {
            return Resources.Strings.DataItemStatistics.DriveItem;
        }

        /// <summary>
        /// Returns the volume label of the drive, or the kind of the device when it has none.
        /// </summary>
        public override string GetTypeString(IZenItem item)
        {
            IHasLabel labelled = item as IHasLabel;
            // The label is read through IHasLabel, so any item with that interface and a non-empty
            // label gets its label, drive or not; an empty label counts as none.
            if (labelled != null && !string.IsNullOrEmpty(labelled.VolumeLabel)) return labelled.VolumeLabel;
            // For an item that is not a DriveItem the cast gives null, and the result is an empty
            // string.
            return GetRealTypeStringForRootItem(item as DriveItem);
        }
        #endregion

        #region static methods
        /// <summary>
        /// Returns the kind of device the drive is.
        /// </summary>
        public static string GetRealTypeStringForRootItem(DriveItem drive)
        {
            // A null drive gives an empty string rather than a device kind.
            if (drive == null) return string.Empty;
            switch (drive.DriveType)
            {
                case DriveType.Floppy35: return "3.5\" floppy drive";
                case DriveType.Floppy525: return "5.25\" floppy drive";
                case DriveType.HDDSystem: return "System disk";
                case DriveType.HDD: return "Hard disk";
                case DriveType.HDDonUSB: return "USB hard disk";
                case DriveType.HDDonLAN_Online: return "Network drive";
                case DriveType.HDDonLAN_Offline: return "Network drive (offline)";
                case DriveType.USBDrive: return "USB drive";
                case DriveType.MemoryCard: return "Memory card";
                case DriveType.CD: return "CD drive";
                case DriveType.DVD: return "DVD drive";
                case DriveType.BR: return "Blu-ray drive";
                case DriveType.Streamer: return "Streamer";
                // Unknown and unlisted kinds get this text, while GetDefaultImage draws them as
                // hard disks.
                default: return "Unknown device";
            }
        }
        #endregion
    }
}
