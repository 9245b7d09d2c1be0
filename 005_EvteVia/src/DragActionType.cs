namespace EvteVia
{
    /// <summary>
    /// Drag action type.
    /// </summary>
    public enum DragActionType
    {
        /// <summary>
        /// No action.
        /// </summary>
        None = 0,

        /// <summary>
        /// Copy action.
        /// </summary>
        Copy = 1,

        /// <summary>
        /// Move action.
        /// </summary>
        Move = 2,

        /// <summary>
        /// Shell delete action.
        /// </summary>
        ShellDelete = 3,

        /// <summary>
        /// Delete action.
        /// </summary>
        Delete = 4
    }
}
