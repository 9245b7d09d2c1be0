/*
 * Runs copy tasks according to the current processing pass, identified by fixed pass-name strings.
 * A reading pass only reads, a writing pass only writes, and a normal pass does both. Problem
 * checks follow the same split, and an unrecognised pass does nothing and answers Return.
 */
using Engine.Operations;
using Engine.Tasks.Problems;

namespace Engine.Tasks.TaskHandlers
{
	class CopyHandler : TaskHandler<CopyTask>
	{
		protected override void HandleCore(CopyTask task, TaskProcessContext context)
		{
			if (context.ProcessingPass == "Engine.Operations.TaskProcessorPasses.ReadingPass")
			{
				// IsReading is set only while ProcessRead runs; IsWriting below works the same way
				// around ProcessWrite.
				task.IsReading = true;
				task.ProcessRead(context);
				task.IsReading = false;
			}
			else if (context.ProcessingPass == "Engine.Operations.TaskProcessorPasses.WritingPass")
			{
				task.IsWriting = true;
				task.ProcessWrite(context);
				task.IsWriting = false;
			}
			else if (context.ProcessingPass == "Engine.Operations.TaskProcessorPasses.NormalPass")
			{
				task.ProcessBoth(context);
			}
		}

		protected override ProblemHandlingResult HandleProblemCore(CopyTask task, TaskProcessContext context)
		{
			// The task is initialized before every problem check.
			task.Initialize();
			if (context.ProcessingPass == "Engine.Operations.TaskProcessorPasses.ReadingPass")
				return task.CheckProblemsRead(context);
			else if (context.ProcessingPass == "Engine.Operations.TaskProcessorPasses.WritingPass")
				return task.CheckProblemsWrite(context);
			else if (context.ProcessingPass == "Engine.Operations.TaskProcessorPasses.NormalPass")
			{
				ProblemHandlingResult hr;
				// Read problems are checked first, and a Return there skips the write check.
				hr = task.CheckProblemsRead(context);
				if (hr == ProblemHandlingResult.Return)
					return hr;
				return task.CheckProblemsWrite(context);
			}

			return ProblemHandlingResult.Return;
		}
	}
}
