/*
 * Runs the tasks queued through AddTask, polling the task list until its enumerator reports ready
 * and processing each task tree with a normal-pass context, then releases this operation's buffers
 * on cleanup.
 */
using System.Threading;
using Engine;
using Engine.Operations;
using Engine.Operations.SingleItem;
using Engine.Tasks;
using Engine.Tasks.Problems;

namespace Engine.Operations.SingleItem
{
	public class AdHocOperation : TaskOperation
	{
		readonly TaskList tasks = new TaskList();
		protected override void StartCore()
		{
			AdHocOperationOptions options = Options.Get<AdHocOperationOptions>();
			Problems.DefaultProblemAnswer = options.DefaultProblemAnswer;

			TaskProcessContext context = CreateContext("Engine.Operations.TaskProcessorPasses.NormalPass");

			TaskList.IEnumerator enumerator = tasks.DefaultEnumerator;
			while(!enumerator.IsReady)
			{
				TaskBase task = null;
				bool enumerated = enumerator.TryGetNextTask(out task);
				if(enumerated)
				{
					if(this.State != OperationState.Working) this.State = OperationState.Working;

					ProcessTaskTree(task, context);
				}
				else
				{
					// When no task is available yet, the state changes to waiting and the loop
					// sleeps 10 ms before polling again; the state is only assigned when it
					// differs.
					if(this.State != OperationState.WaitingForMachine) this.State = OperationState.WaitingForMachine;
					Thread.Sleep(10);
				}
			}
		}


		protected override void CleanupCore()
		{
			// delete buffers
			IBufferService buffers = Services.Get<IBufferService>();
			buffers.ReleaseBuffer(this);
		}


		public void AddTask(TaskBase task)
		{
			// Null tasks are dropped without notice.
			if(task != null) tasks.Add(task);
		}
	}
}
