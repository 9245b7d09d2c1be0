/*
 * Enum of task stages, from waiting on child tasks through running to finished.
 */
namespace Engine.Tasks
{
    public enum TaskStatus
    {
        None,
        WaitingForBeforeChild,
        WaitingForAfterChild,
        ReadyToRun,
        Running,
        Finished
    }
}
