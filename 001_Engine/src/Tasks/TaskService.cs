/*
 * Sends tasks to handlers registered by the task's exact runtime type, so a subclass of a handled
 * type finds no handler. Handle first runs the handler's problem step and runs the main handling
 * only when that step returns Continue.
 */
using System;
using System.Collections.Generic;

namespace Engine.Tasks
{
    internal class TaskService : ITaskService
    {
        #region declarations
        private Dictionary<Type, TaskHandler> taskHandlers = new Dictionary<Type, TaskHandler>();
        #endregion

        internal TaskService()
        { }

        #region public methods
        /// <summary>
        /// A second handler for the same type does not replace the first. The call returns true
        /// only when the same instance is registered again.
        /// </summary>
        public bool RegisterHandler(TaskHandler handler)
        {
            if (handler == null)
                return false;

            if (taskHandlers.ContainsKey(handler.TaskType))
                return object.ReferenceEquals(taskHandlers[handler.TaskType], handler);

            taskHandlers.Add(handler.TaskType, handler);

            return true;
        }

        /// <summary>
        /// Returns true whether or not a handler was registered.
        /// </summary>
        public bool UnregisterHandler<T>()
        where T : TaskBase
        {
            Type type = typeof(T);
            if (taskHandlers.ContainsKey(type))
                taskHandlers.Remove(type);

            return true;
        }

        public bool CanHandle(TaskBase task)
        {
            return task != null && taskHandlers.ContainsKey(task.GetType());
        }

        public void Handle(TaskBase task, TaskProcessContext data)
        {
            if (task == null)
                return;

            TaskHandler handler = null;
            if (taskHandlers.TryGetValue(task.GetType(), out handler))
            {
                ProblemHandlingResult result = handler.HandleProblem(task, data);
                if (result == ProblemHandlingResult.Continue)
                    handler.Handle(task, data);
            }
        }

        #endregion
    }
}
