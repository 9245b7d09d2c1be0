using System.Diagnostics;
using Engine.Tasks;
using Engine.DataItems;
using Engine.Tasks.Problems;
using Engine.Tasks.TaskHandlers;

namespace Engine.Operations
{
	/// <summary>
	/// Base class for task based operations.
	/// </summary>
	public abstract class TaskOperation : OperationBase
	{
		#region Fields

		/// <summary>
		/// The task service.
		/// </summary>
		private ITaskService taskService;

		#endregion Fields
		#region Properties

		/// <summary>
		/// Determines whether the task tree should be checked for a problema
		/// related with the tree state just before handling a task.
		/// </summary>
		public bool ShouldCheckTreeAffection
		{
			get { return shouldCheckTreeAffection; }
			protected set { this.shouldCheckTreeAffection = value; }
		}
		private bool shouldCheckTreeAffection = false;

		#endregion Properties

		#region Lifecycle

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		protected TaskOperation()
			: base()
		{
			Initialize();
		}

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="maxRunTime">Maximum run time</param>
		protected TaskOperation(int maxRunTime)
			: base(maxRunTime)
		{
			Initialize();
		}

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		private void Initialize()
		{
			taskService = Services.Get<ITaskService>();
		}

		#endregion Lifecycle

		#region Task Tree Creation

		/// <summary>
		/// Gets the item that is set on the top of the tree as the base of the all items in the tree.
		/// </summary>
		/// <param name="task">A task that is located in a tree.</param>
		/// <returns>The main item of the given task's tree.</returns>
		protected virtual IZenItem GetRootItem(TaskBase task)
		{
			if (task == null)
				return null;
			// Walks up to the tree's top task, so any task of a tree resolves to the same root
			// item; a null task yields null.
			TaskBase top = task.TopParent; 
			// A source item takes priority over a plain item when the top task exposes both.
			IHasSourceItem t1 = top as IHasSourceItem;
			if (t1 != null)
				return t1.SourceItem;
			IHasItem t2 = top as IHasItem;
			if (t2 != null)
				return t2.Item;
			return null;
		}

		/// <summary>
		/// Creates the task tree for the given item.
		/// </summary>
		/// <param name="item">Item</param>
		/// <returns>Created task tree</returns>
		protected virtual TaskBase CreateTaskForItemCore(IZenItem item)
		{
			// Returns no tree by default; GetOrCreateTaskForItem caches nothing when this is null,
			// so derived operations must override it.
			return null;
		}

		#endregion

		#region Task Processing

		/// <summary>
		/// Processes the whole task tree.
		/// </summary>
		/// <param name="task">Task that is the tree's root</param>
		/// <param name="context">Task process context</param>
		protected virtual void ProcessTaskTree(TaskBase task, TaskProcessContext context)
		{
			TaskStatus status;
			// Status is read with a 100 ms limit; if it cannot be read, the tree is left as is and
			// is tried again on a later pass.
			if (!task.TryGetStatusSafe(100, out status))
				return;

			// If the task is finished, then we don't need to process it or its children again.
			if (status == TaskStatus.Finished || status == TaskStatus.Running)
				return;

			// Process the task's before child tasks, if the task's status is WaitingForBeforeChild.
			if (status == TaskStatus.WaitingForBeforeChild)
			{
				TaskBase[] beforeTasks = task.BeforeTasks;
				for (int i = 0; i < beforeTasks.Length; i++)
				{
					TaskBase beforeTask = beforeTasks[i];
					ProcessTaskTree(beforeTask, context);
				}

				// Status is re-read after the before children because handling them may move this
				// task on to ReadyToRun.
				if (!task.TryGetStatusSafe(100, out status))
					return;
			}
			
			// Process the main task, if the task's status is ReadyToRun.
			if (status == TaskStatus.ReadyToRun)
			{
				ProcessTaskMain(task, context);

				// The main step may leave the task in any state; only WaitingForAfterChild lets
				// the after children run in this same call.
				if (!task.TryGetStatusSafe(100, out status))
					return;
			}

			// Process the task's after child tasks, if the task's status is WaitingForAfterChild.
			if (status == TaskStatus.WaitingForAfterChild)
			{
				TaskBase[] afterTasks = task.AfterTasks;
				for (int i = 0; i < afterTasks.Length; i++)
				{
					TaskBase afterTask = afterTasks[i];
					ProcessTaskTree(afterTask, context);
				}

				if (!task.TryGetStatusSafe(100, out status))
					return;
			}
		}

		/// <summary>
		/// Processes the main task.
		/// </summary>
		/// <param name="task">Task to be prcessed</param>
		/// <param name="context">Task process context</param>
		protected virtual void ProcessTaskMain(TaskBase task, TaskProcessContext context)
		{
			// If the task's tree is affected by a problem, then finish with this task.
			if (IsTaskTreeAffected(task))
				return;

			// A task no registered handler accepts is marked skipped rather than left pending, so
			// the tree can still advance.
			if (taskService.CanHandle(task))
				taskService.Handle(task, context);
			else
				task.SetSkipped();
		}

		/// <summary>
		/// Determines whether the given task is related with a problem, that is waiting
		/// an answer, or already answered to ignore.
		/// </summary>
		/// <param name="task">Task</param>
		/// <returns>True, if process of this task should be skipped, ease false</returns>
		protected virtual bool IsTaskTreeAffected(TaskBase task)
		{
			return false;
		}

		#endregion Task Processing

		#region Problems

		/// <summary>
		/// Sets the given problem to the given task, and register the problem to the problem
		/// manager.
		/// </summary>
		/// <param name="task">Task</param>
		/// <param name="problem">Problem</param>
		protected virtual void SetProblemOnTask(TaskBase task, ProblemDescription problem)
		{
			if (task == null || problem == null)
				return;
			// The task gets its problem before the manager hears about it, so change handlers that
			// look at the task already see it.
			task.Problem = problem;
			Problems.AddProblem(problem);
		}

		#endregion Problems

		#region Context Management

		/// <summary>
		/// Creates a new context.
		/// </summary>
		/// <param name="processorPass">Task process pass name</param>
		/// <returns>Created context</returns>
		protected TaskProcessContext CreateContext(string processorPass = "Engine.Operations.TaskProcessorPasses.NormalPass")
		{
			TaskProcessContext context = new TaskProcessContext(this, processorPass);
			InitializeContext(context);
			return context;
		}

		/// <summary>
		/// Initializes the given context.
		/// </summary>
		/// <param name="context">Context to be initialized</param>
		protected virtual void InitializeContext(TaskProcessContext context)
		{
			if (context != null)
				context.Elements.Add(new LongRunningTaskCallbackRouter(this));
		}

		#endregion Context Management

		/// <summary>
		/// A class that implements the ILongRunningTaskCallback interface and calls
		/// assocated operation's mathods.
		/// </summary>
		private class LongRunningTaskCallbackRouter : ILongRunningTaskCallback
		{
			private readonly TaskOperation owner;

			public LongRunningTaskCallbackRouter(TaskOperation owner)
			{
				this.owner = owner;
			}

			public void PauseTrap()
			{
				owner.PauseTrap();
			}

			public bool CheckCancelled()
			{
				return owner.CheckCancelled();
			}
		}
	}
}
