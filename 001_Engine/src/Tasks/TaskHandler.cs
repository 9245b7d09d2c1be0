/*
 * Base for handlers that each serve one task type. The generic subclass casts the incoming task
 * and forwards it to typed HandleCore and HandleProblemCore, so a concrete handler only ever sees
 * tasks of its own type.
 */
using System;
using Engine.Operations;
using Engine.Tasks.Problems;

namespace Engine.Tasks
{
	public abstract class TaskHandler
	{
		private readonly Type taskType;

		public abstract void Handle(TaskBase task, TaskProcessContext context);

		public abstract ProblemHandlingResult HandleProblem(TaskBase task, TaskProcessContext context);

		public Type TaskType
		{
			get { return taskType; }
		}

		public TaskHandler(Type type)
		{
			taskType = type;
		}

		/// <summary>
		/// Records the problem both on the task and in the operation's problem list. A null task or
		/// null problem does nothing.
		/// </summary>
		protected void SetProblemOnTask(TaskBase task, OperationBase operation, ProblemDescription problem)
		{
			if (task == null || problem == null)
				return;

			task.Problem = problem;
			operation.Problems.AddProblem(problem);
		}
	}

	public abstract class TaskHandler<T> : TaskHandler where T : TaskBase
	{
		public TaskHandler()
			: base(typeof(T))
		{
		}

		public sealed override void Handle(TaskBase task, TaskProcessContext context)
		{
			// A task of another type is skipped without error.
			T t = task as T;
			if (t != null)
				HandleCore(t, context);
		}

		public sealed override ProblemHandlingResult HandleProblem(TaskBase task, TaskProcessContext context)
		{
			T t = task as T;
			if (t != null)
				return HandleProblemCore(t, context);

			// A task of the wrong type gets Return, the same result used to stop processing.
			return ProblemHandlingResult.Return;
		}

		protected abstract void HandleCore(T task, TaskProcessContext context);

		protected abstract ProblemHandlingResult HandleProblemCore(T task, TaskProcessContext context);
	}
}
