/*
 * Handles a function task in two steps. The answer step accepts only Retry and Ignore; the main
 * step runs the task's CanDo and TryDo and records any problem reported.
 */
using Engine.Tasks.Problems;

namespace Engine.Tasks.TaskHandlers
{
    internal class FunctionHandler : TaskHandler<FunctionTask>
    {
        protected override void HandleCore(FunctionTask task, TaskProcessContext context)
        {
            ProblemDescription lastProblem = task.Problem;
            ProblemDescription problem = null;

            if (!task.CanDo(out problem))
            {
                SetProblemOnTask(task, context.Operation, problem);
                return;
            }

            // On success, a previous problem is marked solved with TreeAffect None. On failure, a
            // new problem is recorded only if one was reported.
            if (task.TryDo(out problem))
            {
                if (lastProblem != null)
                {
                    lastProblem.TreeAffect = TreeAffect.None;
                    lastProblem.SetSolved();
                }
            }
            else
            {
                if (problem != null)
                    SetProblemOnTask(task, context.Operation, problem);
            }
        }

        protected override ProblemHandlingResult HandleProblemCore(FunctionTask task, TaskProcessContext context)
        {
            ProblemDescription lastProblem = task.Problem;

            if (lastProblem == null)
                return ProblemHandlingResult.Continue;

            switch (lastProblem.AnswerAction.ID)
            {
                case "EvteVia.OfficialAnswerAction.Retry":
                    return ProblemHandlingResult.Continue;
                case "EvteVia.OfficialAnswerAction.Ignore":
                    lastProblem.SetSolved();
                    task.SetSkipped();

                    return ProblemHandlingResult.Return;
            }

            // Any answer other than Retry or Ignore is reset to None and gives Return, leaving the
            // problem unsolved.
            lastProblem.AnswerAction = AnswerActions.None;
            return ProblemHandlingResult.Return;
        }
    }
}
