namespace UIControls
{
    /// <summary>
    /// Specifies how the background image is layed out for a control.
    /// </summary>
    public enum ImageLayoutExt
    {

        /// <summary>
        /// The image is placed in the top left corner of the item.
        /// </summary>
        Normal = 0,

        /// <summary>
        ///  The image is placed in the center (both vertical and horizontal) of the item.
        /// </summary>
        Center = 1,

        /// <summary>
        /// The image is placed in the center, but shrinked if the image would overflow the item.
        /// </summary>
        CenterShrink = 2,
        /// <summary>
        /// All four values are set explicitly from 0 to 3, so reordering members keeps their
        /// numbers.
        /// </summary>
        CenterGrowAndShrink = 3
    }
}
