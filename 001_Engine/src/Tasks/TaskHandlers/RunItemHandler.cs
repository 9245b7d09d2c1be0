/*
 * Runs an ItemRunTask and attaches any failure to the task as a problem; an earlier Ignore answer
 * skips the task, Retry runs it again, and any other answer is cleared without running.
 */
using Engine.Tasks.Problems;

namespace Engine.Tasks.TaskHandlers
{
	class RunItemHandler : TaskHandler<ItemRunTask>
	{
		protected override void HandleCore(ItemRunTask task, TaskProcessContext data)
		{
			ProblemDescription problem = task.Problem;
			if(problem != null)
			{
				if(problem.AnswerAction == AnswerActions.Ignore)
				{
					problem.SetSolved();
					task.SetSkipped();
					return;
				}
				else if(problem.AnswerAction != AnswerActions.Retry)
				{
					problem.AnswerAction = AnswerActions.None;
					return;
				}
			}

			ProblemDescription problemToHandle = null;
			// CanDo checks preconditions first; a problem it reports is attached and the run is
			// not attempted.
			if(!task.CanDo(out problemToHandle))
			{
				SetProblemOnTask(task, data.Operation, problemToHandle);
			}
			else
			{
				if(task.TryDo(out problemToHandle))
				{
					// A successful rerun marks the earlier problem solved.
					if(problem != null) problem.SetSolved();
				}
				else
				{
					// A failed TryDo that reports no problem leaves the task without a new one.
					if(problemToHandle != null) SetProblemOnTask(task, data.Operation, problemToHandle);
				}
			}
		}


		protected override ProblemHandlingResult HandleProblemCore(ItemRunTask task, TaskProcessContext data)
		{
			ProblemDescription problem = task.Problem;
			// With no problem, or a Retry answer, processing continues.
			if(problem == null) return ProblemHandlingResult.Continue;
			if(problem.AnswerAction == AnswerActions.Retry)
				return ProblemHandlingResult.Continue;
			else if(problem.AnswerAction == AnswerActions.Ignore)
			{
				problem.SetSolved();
				task.SetSkipped();
				return ProblemHandlingResult.Return;
			}

			// should never get here automatically
			problem.AnswerAction = AnswerActions.None;
			return ProblemHandlingResult.Return;
		}
	}
}
