/*
 * Callback contract that queues a task for reading or for writing, with its context.
 */
namespace Engine.Tasks.TaskHandlers
{
    public interface IQueueHandlerTaskCallback
    {
        void EnqueueRead(TaskBase task, TaskProcessContext context);

        void EnqueueWrite(TaskBase task, TaskProcessContext context);
    }
}
