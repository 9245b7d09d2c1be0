namespace Engine.Tasks.TaskHandlers
{
    /// <summary>
    /// Long-running handlers call these while working, so pausing and cancelling can take effect.
    /// </summary>
    public interface ILongRunningTaskCallback
    {
        void PauseTrap();

        /// <summary>
        /// Returns if the service that calls is cancelled or not.
        /// </summary>
        /// <returns>True if cancelled.</returns>
        bool CheckCancelled();
    }
}
