/*
 * Handles a create task in two steps. The answer step acts on the answer chosen for the task's
 * last problem and returns Continue or Return. The main step checks CanDo, performs the create and
 * records any problem on the task.
 */
using System;
using Engine.DomainSystem;
using Engine.Tasks.Problems;

namespace Engine.Tasks.TaskHandlers
{
    internal class CreateHandler : TaskHandler<CreateTask>
    {
        protected override void HandleCore(CreateTask task, TaskProcessContext context)
        {
            ProblemDescription lastProblem = task.Problem;
            ProblemDescription problem = null;

            if (!task.CanDo(out problem))
            {
                SetProblemOnTask(task, context.Operation, problem);
                return;
            }

            // OFFICIAL Create Action Handling
            if (task.TryDo(out problem))
            {
                // After a successful create, an earlier problem is marked solved and its
                // TreeAffect is reset to None.
                if (lastProblem != null)
                {
                    lastProblem.TreeAffect = TreeAffect.None;
                    lastProblem.SetSolved();
                }
            }
            else
            {
                // A failed create that reports no problem leaves the task untouched.
                if (problem != null)
                    SetProblemOnTask(task, context.Operation, problem);
            }
        }

        protected override ProblemHandlingResult HandleProblemCore(CreateTask task, TaskProcessContext context)
        {
            ProblemDescription lastProblem = task.Problem;

            if (lastProblem == null)
                return ProblemHandlingResult.Continue;

            // Retry continues. Ignore solves the problem and skips the task. RenameTarget queues a
            // RenameTask ahead of this task, carrying the problem as its origin, without solving
            // the problem here. UseNewName renames the item and continues. A rename answer without
            // string data, or any other answer, resets the answer to None and returns.
            switch (lastProblem.AnswerAction.ID)
            {
                case "EvteVia.OfficialAnswerAction.Retry":
                    return ProblemHandlingResult.Continue;
                case "EvteVia.OfficialAnswerAction.Ignore":
                    lastProblem.SetSolved();
                    task.SetSkipped();

                    return ProblemHandlingResult.Return;
                case "EvteVia.OfficialAnswerAction.RenameTarget":
                    AnswerActionWithData<string> answerAction1 = lastProblem.AnswerAction as AnswerActionWithData<string>;
                    if (answerAction1 != null)
                    {
                        // create subtask for renaming the existing item to avoid name conflict
                        task.AddSubTask(new RenameTask() { Item = task.Item, NewName = answerAction1.Data, OriginatedProblem = lastProblem}, TaskParentRelation.BeforeParent);

                        return ProblemHandlingResult.Return;
                    }

                    break;
                case "EvteVia.OfficialAnswerAction.UseNewName":
                    AnswerActionWithData<string> answerAction2 = lastProblem.AnswerAction as AnswerActionWithData<string>;
                    if (answerAction2 != null)
                    {
                        IDomainService service = Services.Get<IDomainService>();
                        // The task's item is replaced with the one the service returns, so later
                        // steps use the new name.
                        task.Item = service.SetNewName(task.Item, answerAction2.Data);
                        lastProblem.SetSolved();

                        return ProblemHandlingResult.Continue;
                    }
                    break;
            }

            lastProblem.AnswerAction = AnswerActions.None;
            return ProblemHandlingResult.Return;
        }
    }
}
