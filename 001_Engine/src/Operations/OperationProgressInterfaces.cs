using Engine.DataItems;

namespace Engine.Operations
{
    /// <summary>
    /// Progress of a single item; Percent is an int, so it holds whole numbers only.
    /// </summary>
    public interface IItemProgress
    {
        string Name { get; }

        long SizeFull { get; }

        long SizeReady { get; }

        long Speed { get; }

        int Percent { get; }

        OperationState State { get; }
    }

    public interface IMultiItemOperationProgress
    {
        long FullSize { get; }

        long DoneSize { get; }

        long RemainingSize { get; }

        int PercentDoneBySize { get; }

        int PercentDoneByItemCount { get; }
    }

    /// <summary>
    /// Holds only the raw read and written counts; the remaining sizes and percentages are added by
    /// IMultiTargetOperationProgress.
    /// </summary>
    public interface IMultiTargetOperationProgressConsumable
    {
        long ReadSize { get; }

        long WrittenSize { get; }
    }

    public interface IMultiTargetOperationProgress :
        IMultiTargetOperationProgressConsumable
    {
        long RemainingReadSize { get; }

        long RemainingWriteSize { get; }

        int PercentRead { get; }

        int PercentWritten { get; }
    }

    /// <summary>
    /// Numbers do not follow declaration order (Working 10, WorkingButHasIssues 11, Paused 99,
    /// Finished 100), so any numeric comparison depends on these explicit values.
    /// </summary>
    public enum OperationState
    {
        NotStarted = 0,

        /// <summary>
        /// Working right now.
        /// </summary>
        Working = 10,

        /// <summary>
        /// Have finished the operation.
        /// </summary>
        Finished = 100,

        /// <summary>
        /// Waiting for the result of a machine something.
        /// eg. Hwd
        /// </summary>
        WaitingForMachine = 20,

        WaitingForWork = 25,

        /// <summary>
        /// Waiting for user response.
        /// eg. Asking Q/A
        /// </summary>
        WaitingForUser = 30,

        WorkingButHasIssues = 11,

        Paused = 99
    }
}
