// Stand-in for the project's DeviceTypeFinder, which asked an optical drive through the IMAPI2
// COM interfaces (Windows only) what medium it holds. Here no optical medium is ever present: the
// descriptor given back says MediaType.None, not blank, no tracks, no space.
using Engine.DataItems;

namespace Engine.WinAPIs
{
    /// <summary>
    /// Finds the kind of medium in a drive (stand-in: always no medium).
    /// </summary>
    internal static class DeviceTypeFinder
    {
        /// <summary>
        /// Describes the medium in the given drive.
        /// </summary>
        public static OpticalDriveMediaDescriptor FindMediaType(DriveItem drive)
        {
            return new OpticalDriveMediaDescriptor()
            {
                MediaType = MediaType.None,
                Tracks = new TrackInfo[0]
            };
        }
    }
}
