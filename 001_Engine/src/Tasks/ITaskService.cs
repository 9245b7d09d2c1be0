/*
 * Contract that registers task handlers, unregisters them by task type, and dispatches tasks with
 * a context.
 */
namespace Engine.Tasks
{
    public interface ITaskService
    {
        bool RegisterHandler(TaskHandler handler);

        bool UnregisterHandler<T>() where T : TaskBase;

        bool CanHandle(TaskBase task);

        void Handle(TaskBase task, TaskProcessContext data);
    }
}
