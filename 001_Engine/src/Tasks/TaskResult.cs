/*
 * Enum of task outcomes: none, skipped or successful.
 */
namespace Engine.Tasks
{
    public enum TaskResult
    {
        None,
        Skipped,
        Successful
    }
}
