using System;
using Engine.DataItems;
using Engine.Tasks;
using Engine.Tasks.Problems;

namespace Engine.Operations
{
	/// <summary>
	/// Represents a delete operation.
	/// </summary>
	public class DeleteOperation : MultiItemOperationBase
	{
		#region Properties

		public bool IsDeletePermanent
		{
			get { return isDeletePermanent; }
			set
			{
				// The delete mode is part of the tasks built once the run starts, so it is fixed
				// before the start.
				if (State != OperationState.NotStarted)
					throw new InvalidOperationException("This property cannot set after the operation is started.");
				isDeletePermanent = value;
			}
		}
		private bool isDeletePermanent = false;

		#endregion Properties

		#region Lifecycle

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public DeleteOperation()
		{
			// Delete changes items, so it runs in write mode.
			mode = OperationMode.Write;
		}

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public DeleteOperation(bool isDeletePermanent) : this()
		{
			this.isDeletePermanent = isDeletePermanent;
		}

		#endregion
	
		#region Processing

		/// <summary>
		/// Creates a view list for the operation.
		/// </summary>
		/// <returns>Created view list</returns>
		protected override MultiViewList CreateItemList()
		{
			return new MultiViewList(this);
		}

		/// <summary>
		/// Starts the operation.
		/// </summary>
		protected override void StartCore()
		{
			// Problems are set up from the initial items before anything runs, so first problems
			// have their items.
			Problems.Initialize(Items.InitialItems);
			Problems.DefaultProblemAnswer = Options.Get<DeleteOperationOptions>().DefaultProblemAnswer; 
			TaskProcessContext context = CreateContext("Engine.Operations.TaskProcessorPasses.NormalPass");

			while (!Items.DefaultEnumeration.IsReady)
			{
				PauseTrap();
				if (CheckCancelled())
					return;

				// Nothing ready yet, such as items held by a problem; loop back so pause and
				// cancel are checked again.
				if (!MoveNextItem())
					continue;

				IZenItem item = Items.DefaultEnumeration.CurrentItem;
				// Reuses the item's cached tree, so an item paused by a problem continues where it
				// stopped.
				TaskBase task = GetOrCreateTaskForItem(item);

				// Change operation state
				ChangeState(Problems.HasUnsolvedProblem() ? OperationState.WaitingForUser : OperationState.WaitingForMachine);
				itemProcessing.Name = item.FullPath;
				// Process the task tree
				ProcessTaskTree(task, context);
			}

			// Reached only when the enumeration is ready; a cancelled run returns earlier and
			// leaves the result unset.
			result = OperationResult.Successful;
		}

		#endregion Processing

		#region Task Creation

		/// <summary>
		/// Creates a delete task for the given item.
		/// </summary>
		/// <param name="item">Item</param>
		/// <returns>Created task</returns>
		protected override TaskBase CreateTaskForItemCore(IZenItem item)
		{
			DeleteTask task = new DeleteTask()
			{
				IsPermanentDelete = isDeletePermanent,
				DoCheckReadOnly = true,
				Item = item
			};
			return task;
		}

		#endregion Task Creation

		#region Task Processing

		/// <summary>
		/// Processes the main task
		/// </summary>
		/// <param name="task">Main task</param>
		/// <param name="context">Task process context</param>
		protected override void ProcessTaskMain(TaskBase task, TaskProcessContext context)
		{
			base.ProcessTaskMain(task, context);
			// After every main step the root item is marked, even when the task was held back by a
			// problem.
			Items.CheckItem(GetRootItem(task));
		}

		#endregion Task Processing
	}
}
