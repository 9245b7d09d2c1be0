/*
 * Declares reaction info sources per task type, added and removed generically and fetched by
 * generic argument or by Type.
 */
using System;
using Engine.Tasks;

namespace UIControls.Operation.ProblemHandling
{
    public interface ITaskProblemReActionInfoService
    {
        void AddTaskReActionSource<T>(ReActionInfoSource<T> source) where T : TaskBase;
        void RemoveTaskReActionSource<T>() where T : TaskBase;
        /// <summary>
        /// Lookups return the non-generic ReActionInfoSource.
        /// </summary>
        ReActionInfoSource GetReActionInfoSource<T>() where T : TaskBase;
        ReActionInfoSource GetReActionInfoSource(Type taskType);
    }
}
