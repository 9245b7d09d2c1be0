using System.Collections.Generic;

namespace Engine.Tasks
{
    /// <summary>
    /// A list of root tasks that an operation works through. Tasks may still be added while the
    /// list is enumerated.
    /// </summary>
    public class TaskList
    {
        #region Fields

        private readonly List<TaskBase> tasks = new List<TaskBase>();
        private readonly object syncObject = new object();
        private IEnumerator defaultEnumerator;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets the enumerator that hands out the unfinished tasks of the list in turn.
        /// </summary>
        public IEnumerator DefaultEnumerator
        {
            get
            {
                lock (syncObject)
                {
                    if (defaultEnumerator == null)
                        defaultEnumerator = new Enumerator(this);
                    return defaultEnumerator;
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Adds a root task to the list.
        /// </summary>
        /// <param name="task">Task to be added</param>
        public void Add(TaskBase task)
        {
            if (task == null)
                return;
            lock (syncObject)
                tasks.Add(task);
        }

        private TaskBase[] GetTasks()
        {
            lock (syncObject)
                return tasks.ToArray();
        }

        private static bool IsFinished(TaskBase task)
        {
            TaskStatus status;
            // A task whose status cannot be read now is taken as unfinished and is looked at again
            // later.
            return task.TryGetStatusSafe(out status) && status == TaskStatus.Finished;
        }

        #endregion Methods

        #region Enumeration

        /// <summary>
        /// Enumerates the unfinished tasks of a task list.
        /// </summary>
        public interface IEnumerator
        {
            /// <summary>
            /// Gets whether every task of the list is finished.
            /// </summary>
            bool IsReady { get; }

            /// <summary>
            /// Gets the next unfinished task. Returns false at the end of each round over the
            /// list, so the caller can wait a little before the next round.
            /// </summary>
            bool TryGetNextTask(out TaskBase task);
        }

        private class Enumerator : IEnumerator
        {
            private readonly TaskList owner;
            private int index = 0;

            public Enumerator(TaskList owner)
            {
                this.owner = owner;
            }

            public bool IsReady
            {
                get
                {
                    foreach (TaskBase task in owner.GetTasks())
                        if (!IsFinished(task))
                            return false;
                    return true;
                }
            }

            public bool TryGetNextTask(out TaskBase task)
            {
                TaskBase[] tasks = owner.GetTasks();
                while (index < tasks.Length)
                {
                    task = tasks[index++];
                    if (!IsFinished(task))
                        return true;
                }
                // End of a round: the next call starts again at the first task.
                index = 0;
                task = null;
                return false;
            }
        }

        #endregion Enumeration
    }
}
