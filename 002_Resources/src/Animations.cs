namespace Resources
{
    using System.Drawing;

    /// <summary>
    /// A static front over the shared animation store, like Images over ImageResourceManager.
    /// Every property passes one fixed animation id to AnimationResourceManager.Get.
    /// </summary>
    public static class Animations
    {
        private const string CANIGearAnimation = "GearAnimation";
        private const string CANIWorking_WhiteBlack_16 = "Working_WhiteBlack_16";
        private const string CANIClock = "Clock";

        public static Image[] GearAnimation
        {
            get { return AnimationResourceManager.Instance.Get(CANIGearAnimation); }
        }

        public static Image[] Working_WhiteBlack_16
        {
            get { return AnimationResourceManager.Instance.Get(CANIWorking_WhiteBlack_16); }
        }

        public static Image[] Clock
        {
            get { return AnimationResourceManager.Instance.Get(CANIClock); }
        }
    }
}
