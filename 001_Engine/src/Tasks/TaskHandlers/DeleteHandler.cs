/*
 * Runs delete tasks and answers their problems by answer-action ID. Retry continues, Ignore solves
 * the problem and skips the task, and ForceAction continues after turning off the read-only check
 * for a read-only problem.
 */
using Engine.Operations;
using Engine.Tasks.Problems;

namespace Engine.Tasks.TaskHandlers
{
	class DeleteHandler : TaskHandler<DeleteTask>
	{
		protected override void HandleCore(DeleteTask task, TaskProcessContext data)
		{
			// Captured before TryDo. If this attempt succeeds, the earlier problem is marked
			// solved with no tree effect.
			var originatedProblem = task.Problem;
			ProblemDescription problem = null;
			if (task.TryDo(out problem))
			{
				if (originatedProblem != null)
				{
					originatedProblem.TreeAffect = TreeAffect.None;
					originatedProblem.SetSolved();
				}
			}
			else if (problem != null)
				SetProblemOnTask(task, data.Operation, problem);
		}

		protected override ProblemHandlingResult HandleProblemCore(DeleteTask task, TaskProcessContext data)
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

				case "EvteVia.OfficialAnswerAction.ForceAction":
					var dt = task;
					// Only the item-read-only problem type disables the check; other forced
					// problems simply retry.
					if (problem.ProblemType == "EvteVia.OfficialProblemType.ItemReadOnly")
						dt.DoCheckReadOnly = false;
					return ProblemHandlingResult.Continue;
			}

			// Unrecognised answers are reset to None and processing returns.
			problem.AnswerAction = AnswerActions.None;
			return ProblemHandlingResult.Return;
		}
	}
}
