/*
 * Holds one reaction info source per task type in a dictionary keyed by Type. A single lock guards
 * adding, removing and looking up, so these can run on several threads. Lookups never return null:
 * a task type with no registered source gets a new, empty source for TaskBase.
 */
using System;
using System.Collections.Generic;
using Engine;
using Engine.Operations;
using Engine.Tasks;

namespace UIControls.Operation.ProblemHandling
{
    internal class TaskProblemReActionInfoService : ITaskProblemReActionInfoService
    {
        #region Private Fields

        private readonly object lockObject = new object();
        private Dictionary<Type, ReActionInfoSource> sources = new Dictionary<Type, ReActionInfoSource>();

        #endregion Private Fields

        #region Internal Constructors

        internal TaskProblemReActionInfoService() { }

        #endregion Internal Constructors

        #region Public Methods

        public void AddTaskReActionSource<T>(ReActionInfoSource<T> source) where T : TaskBase
        {
            if (source == null) throw new ArgumentNullException("source", "Given source parameter cannot be null.");

            lock (lockObject)
            {
                // A second source for the same task type throws instead of replacing the first;
                // RemoveTaskReActionSource has to run before a source can be swapped.
                if (sources.ContainsKey(source.TaskType))
                    throw new ArgumentException("ReActionInfo for this operation is already added.", "source");

                // The key is the source's own TaskType, while removal and lookup by T use
                // typeof(T). The two agree only when TaskType equals T.
                sources.Add(source.TaskType, source);
            }
        }

        public void RemoveTaskReActionSource<T>() where T : TaskBase
        {
            Type type = typeof(T);
            lock (lockObject)
            {
                if (sources.ContainsKey(type))
                    sources.Remove(type);
            }
        }

        public ReActionInfoSource GetReActionInfoSource<T>() where T : TaskBase
        {
            return GetReActionInfoSource(typeof(T));
        }

        public ReActionInfoSource GetReActionInfoSource(Type taskType)
        {
            lock (lockObject)
            {
                if (sources.ContainsKey(taskType))
                    return sources[taskType];
            }
            // The fallback is created outside the lock and is new on every miss, so callers get
            // distinct default instances.
            return new ReActionInfoSource<TaskBase>();
        }

        #endregion Public Methods
    }
}
