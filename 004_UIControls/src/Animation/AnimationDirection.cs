namespace UIControls.Animation
{
    /// <summary>
    /// Up is the default value 0 of this enum.
    /// </summary>
    public enum AnimationDirection
    {
        /// <summary>
        /// From 0 to 1, for example: hide filtererpanel.
        /// </summary>
        Up,

        /// <summary>
        /// From 1 to 0, for example: shows white image.
        /// </summary>
        Down
    }
}
