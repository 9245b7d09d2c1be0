/*
 * Runs one move task. It reports the target path as item progress, checks CanDo, then attempts
 * TryDo. Any returned problem is attached to the task through the operation. Success marks the
 * task's earlier problem as solved, with no tree effect. Problem handling is delegated to the
 * task's own check.
 */
using Engine.DataItems;
using Engine.Operations;
using Engine.Tasks.Problems;

namespace Engine.Tasks.TaskHandlers
{
    internal class MoveHandler : TaskHandler<MoveTask>
    {
        protected override void HandleCore(MoveTask task, TaskProcessContext context)
        {
            // Captured before the attempt, so the problem being retried can be marked solved after
            // a successful move.
            ProblemDescription p = task.Problem;

            ItemProgress itemProg = new ItemProgress() { Name = task.TargetItem.FullPath };
            // update item progress
            IProgressTaskCallback cb = context.Elements.Get<IProgressTaskCallback>();
            if (cb != null)
                cb.UpdateItemProgress(itemProg, context);

            ProblemDescription pd = null;
            if(task.CanDo(out pd) == false)
            {
                this.SetProblemOnTask(task, context.Operation, pd);
            }
            else if (task.TryDo(out pd))
            {
                if (p != null)
                {
                    p.TreeAffect = TreeAffect.None;
                    p.SetSolved();
                }
            }
            else
                this.SetProblemOnTask(task, context.Operation, pd);
        }

        protected override ProblemHandlingResult HandleProblemCore(MoveTask task, TaskProcessContext context)
        {
            return task.CheckProblems(context);
        }
    }
}
