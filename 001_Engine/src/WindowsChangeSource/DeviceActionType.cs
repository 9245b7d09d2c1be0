namespace Engine.WindowsChangeSource
{
    /// <summary>
    /// What happened to a device; None is 0, so an unset action reports no change.
    /// </summary>
    public enum DeviceActionType
    {
        None,
        DriveAdded,
        MappedNetDriveAdded,
        MediaAdded,
        DriveRemoved,
        MappedNetDriveRemoved,
        MediaRemoved
    }
}
