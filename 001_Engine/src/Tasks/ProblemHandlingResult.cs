namespace Engine.Tasks
{
    /// <summary>
    /// Continue is 0, so an unset result continues processing.
    /// </summary>
    public enum ProblemHandlingResult
    {
        /// <summary>
        /// Engine can continue the process.
        /// It should call ProcessTask again.
        /// </summary>
        Continue,

        /// <summary>
        /// Engine should return from the process.
        /// </summary>
        Return
    }
}
