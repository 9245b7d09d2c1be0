/*
 * Two plain enums listing optical media kinds and reparse point kinds.
 */
namespace Engine.DataItems
{
    public enum MediaType
    {
        /// <summary>
        /// None is zero, so a default-initialized field reads as no media.
        /// </summary>
        None = 0,
        CDRom,
        CDR,
        CDRW,
        DVDRom,
        DVDRam,
        DVDPlusR,
        DVDPlusRW,
        DVDPlusR_DL,
        DVDPlusRW_DL,
        DVDMinusR,
        DVDMinusRW,
        DVDMinusR_DL,
        HDDVDRom,
        HDDVDRam,
        HDDVDR,
        BluRayRom,
        BluRayR,
        BluRayRE
    }

    public enum ReparsePointType
    {
        None,
        MountPoint,
        Junction,
        Symlink
    }
}
