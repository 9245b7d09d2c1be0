/*
 * Callback contract for reporting item progress and operation progress, plus an item check, each
 * passed the task context.
 */
using Engine.DataItems;
using Engine.Operations;
using Engine.Tasks;

namespace Engine.Tasks.TaskHandlers
{
    public interface IProgressTaskCallback
    {
        void UpdateItemProgress(
            IItemProgress progress, TaskProcessContext context);

        /// <summary>
        /// Set and Consume take the same progress type and differ here only by name.
        /// </summary>
        void UpdateOperationProgress_Set(
            IMultiTargetOperationProgressConsumable progress, TaskProcessContext context);

        void UpdateOperationProgress_Consume(
            IMultiTargetOperationProgressConsumable progress, TaskProcessContext context);

        void CheckItem(IZenItem item, TaskProcessContext context);
    }
}
