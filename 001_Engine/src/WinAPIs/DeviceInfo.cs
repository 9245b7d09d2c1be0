/*
 * Holds the data gathered for one mounted volume: its mount point, device path, volume and disk
 * property containers, a USB device tree, an optical drive descriptor and an SSD flag. DeviceInfo
 * owns one DepPropValueContainer each for Volume and Disk, while DeviceID nodes form a tree
 * through their Children lists.
 */
using System.Collections.Generic;

namespace Engine.WinAPIs
{
    internal class DeviceInfo
    {
        #region fields

        private readonly string mountPoint;
        /// <summary>
        /// Stays null until assigned through DevicePath.
        /// </summary>
        private string devicePath = null;

        #endregion

        public string MountPoint
        {
            get { return mountPoint; }
        }

        public string DevicePath
        {
            get { return devicePath; }
            set { devicePath = value; }
        }

        public DepPropValueContainer Volume { get; private set; }
        public DepPropValueContainer Disk { get; private set; }

        public DeviceID USBInfos { get; set; }

        public OpticalDriveDescriptor OpticalDriveInfo { get; set; }

        /// <summary>
        /// ist diese Platte eine SSD?
        /// </summary>
        public bool IsSSD { get; set; }

        /// <summary>
        /// Both containers are created here and have private setters, so Volume and Disk are never
        /// null for callers outside this class.
        /// </summary>
        public DeviceInfo(string mountPoint)
        {
            Volume = new DepPropValueContainer();
            Disk = new DepPropValueContainer();

            this.mountPoint = mountPoint;
        }
    }

    internal class DepPropValueContainer
    {
        public string InstanceID { get; set; }
        public string Path { get; set; }
        public string PhisicalDeviceObjectName { get; set; }

        /// <summary>
        /// Starts as an empty list from the constructor; callers add numbers to it rather than
        /// replacing it.
        /// </summary>
        public IList<int> DeviceNumbers { get; private set; }

        #region Strings()

        private string rawStrings;

        public string RawStrings
        {
            get { return rawStrings; }
            set { rawStrings = value; }
        }
        #endregion

        public DepPropValueContainer()
        {
            DeviceNumbers = new List<int>();
        }
    }

    internal class DeviceID
    {
        private string instanceID;
        private string phisicalID;
        /// <summary>
        /// Created at declaration and readonly, so Children is never null and always returns the
        /// same list.
        /// </summary>
        private readonly List<DeviceID> children = new List<DeviceID>();

        #region Felder
        /// <summary>
        /// groß_TypeDes_SerialNum_\Unterverzeichnis
        /// </summary>
        public string InstanceID
        {
            get { return instanceID; }
            private set { instanceID = value; }
        }
        /// <summary>
        /// __.SYSTEM\CURRENTCONTROLSET\HARDWARE PROFILES\0001\SYSTEM\CURRENTCONTROLSET\ENUM\USBSTOR\UNTERVERZEICHNIS\
        /// </summary>
        public string PhisicalID
        {
            get { return phisicalID; }
            private set { phisicalID = value; }
        }
        public uint CM_InstanceID { get; set; }
        public string[] Strings { get; set; }
        #endregion

        #region Eigenschafen

        public string InstanceIDMod
        {
            // Replaces every backslash with '#', so "A\B\C" becomes "A#B#C"; throws if InstanceID
            // is null.
            get { return InstanceID.Replace('\\', '#'); }
        }
        #endregion

        public List<DeviceID> Children
        {
            get { return children; }
        }

        public string AllStrings { get; set; }


        /// <summary>
        /// Only the two IDs are set; the other properties keep their defaults until assigned.
        /// </summary>
        public DeviceID(string instanceID, string phisicalID)
        {
            InstanceID = instanceID;
            PhisicalID = phisicalID;
        }
    }
}
