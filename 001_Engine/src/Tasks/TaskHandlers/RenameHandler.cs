/*
 * Renames items. CanDo is checked before TryDo, and any problem is recorded on both the task and
 * the operation. A problem's answer can retry, skip, supply a new name, or clear the target.
 * Clearing works by queuing a rename or delete of the existing target item as a sub-task that runs
 * before this one.
 */
using Engine.Operations;
using Engine.Tasks.Problems;

namespace Engine.Tasks.TaskHandlers
{
	class RenameHandler : TaskHandler<RenameTask>
	{
		protected override void HandleCore(RenameTask task, TaskProcessContext data)
		{
			var originatedProblem = task.Problem;

			ProblemDescription problem = null;
			// SetProblemOnTask ignores a null problem, so a failed check with no description
			// leaves the task unchanged.
			if (!task.CanDo(out problem))
				SetProblemOnTask(task, data.Operation, problem);
			else if (task.TryDo(out problem))
			{
				// On success, a problem this task was created for, for example by a RenameTarget
				// answer, is marked solved.
				if (originatedProblem != null)
					originatedProblem.SetSolved();
			}
			else if (problem != null)
				SetProblemOnTask(task, data.Operation, problem);
		}

		protected override ProblemHandlingResult HandleProblemCore(RenameTask task, TaskProcessContext data)
		{
			var problem = task.Problem;
			if (problem == null)
				return ProblemHandlingResult.Continue;

			switch (problem.AnswerAction.ID)
			{
				case "EvteVia.OfficialAnswerAction.Retry":
					return ProblemHandlingResult.Continue;

				case "EvteVia.OfficialAnswerAction.Ignore":
					problem.SetSolved();
					task.SetSkipped();
					return ProblemHandlingResult.Return;

				case "EvteVia.OfficialAnswerAction.RenameTarget":
					var nameAnswer = problem.AnswerAction as AnswerActionWithData<string>;
					if (nameAnswer != null)
					{
						// The conflicting target item is renamed by a sub-task placed before this
						// task and carrying the problem, so its success marks the problem solved.
						// Return hands control to that sub-task.
						task.AddSubTask(new RenameTask {Item = task.TargetItem, NewName = nameAnswer.Data, OriginatedProblem = problem}, TaskParentRelation.BeforeParent);
						return ProblemHandlingResult.Return;
					}
					// Without name data, execution falls through to resetting the answer to None.
					break;

				case "EvteVia.OfficialAnswerAction.UseNewName":
					nameAnswer = problem.AnswerAction as AnswerActionWithData<string>;
					if (nameAnswer != null)
					{
						// The new name is applied in place, and Continue retries the rename with
						// it.
						task.NewName = nameAnswer.Data;
						return ProblemHandlingResult.Continue;
					}
					break;

				case "EvteVia.OfficialAnswerAction.ForceAction":
					var d = data.Operation.Options.Get<RenameOperationOptions>();
					// The target item is deleted first without a read-only check; the operation's
					// options decide whether the delete is permanent.
					task.AddSubTask(new DeleteTask {Item = task.TargetItem, DoCheckReadOnly = false, IsPermanentDelete=d.IsPermanentDelete, OriginatedProblem=problem}, TaskParentRelation.BeforeParent);
					return ProblemHandlingResult.Return;
			}

			// Unrecognised answers are reset to None and processing returns.
			problem.AnswerAction = AnswerActions.None;
			return ProblemHandlingResult.Return;
		}
	}
}
