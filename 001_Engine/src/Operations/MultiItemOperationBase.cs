using System;
using System.Collections.Generic;
using System.Threading;
using Engine.DataItems;
using Engine.Tasks;
using Engine.Tasks.Problems;
using Engine.Tasks.TaskHandlers;

namespace Engine.Operations
{
	/// <summary>
	/// Base calss for task based and multi item target operations.
	/// </summary>
	public abstract class MultiItemOperationBase : TaskOperation
	{
		#region Fields

		/// <summary>
		/// List of the items to be processed
		/// </summary>
		private MultiViewList items;

		/// <summary>
		/// Progress information of the operation
		/// </summary>
		private MultiItemOperationProgress operationProgress;

		/// <summary>
		/// Item progress object that holds the progress data used when current item (file) is copied
		/// </summary>
		protected ItemProgress itemProcessing = new ItemProgress();

		#endregion Fields

		#region Properties
	
		/// <summary>
		/// List of the items to be processed
		/// </summary>
		public MultiViewList Items
		{
			get
			{
				if (items == null)
					items = CreateItemList();
				return items;
			}
		}

		/// <summary>
		/// Progress information of the operation
		/// </summary>
		public MultiItemOperationProgress OperationProgress
		{
			get
			{
				if (operationProgress == null)
				{
					operationProgress = CreateOperationProgress();
				}
				return operationProgress;
			}
		}

		/// <summary>
		/// Creates the progress information object of the operation.
		/// </summary>
		/// <returns>Created progress object</returns>
		protected virtual MultiItemOperationProgress CreateOperationProgress()
		{
			// Passes the Items property, so the list is created when the progress is read first.
			return new MultiItemOperationProgress(Items);
		}

		/// <summary>
		/// Gives information about actual item that is currently processed
		/// </summary>
		public IItemProgress ItemProcessing
		{
			get { return itemProcessing; }
		}

		/// <summary>
		/// Gets the estimated time
		/// </summary>
		public override TimeSpan EstimatedTime
		{
			get
			{
				// If the operation is not started begin, then return the predefined set value.
				if (StartTime > DateTime.Now)
					return base.EstimatedTime;

				if (State == OperationState.Finished)
					return TimeSpan.MinValue;

				// Adds the bytes of the item in progress so the estimate moves during a large
				// single file.
				long doneSum = OperationProgress.DoneSize + (itemProcessing == null ? 0 : itemProcessing.SizeReady);
				// Nothing done in either bytes or items gives no rate, so the estimate is treated
				// as unbounded.
				if (doneSum < 1 && items.DoneItems.Count < 1)
					return TimeSpan.MaxValue;
				if (doneSum < 1)
					return TimeSpan.FromMilliseconds((ElapsedTime.TotalMilliseconds - PauseTime.TotalMilliseconds) * items.Count / items.DoneItems.Count);
				// Active time is elapsed minus paused, scaled by total over done bytes: 6 s with
				// 30 of 90 MB done gives 18 s total.
				return TimeSpan.FromMilliseconds((ElapsedTime.TotalMilliseconds - PauseTime.TotalMilliseconds) * OperationProgress.FullSize / doneSum);
			}
		}

		#endregion Properties

		#region Lifecycle

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public MultiItemOperationBase() : base()
		{
			// Subscribes in the constructor so problems added from the very start update item and
			// task state.
			Problems.CollectionChanged += new EventHandler<ProblemsChangedEventArgs>(ProblemCollectionChanged);
			Problems.ProblemItemChanged += new EventHandler<ProblemChangedEventArgs>(ProblemDataChanged);
		}

		#endregion Lifecycle

		#region Item Enumeration

		/// <summary>
		/// Creates the view list
		/// </summary>
		/// <returns>Created view list</returns>
		protected abstract MultiViewList CreateItemList();

		/// <summary>
		/// Moves to the next item.
		/// </summary>
		/// <returns>True, if moves successfully, eles false</returns>
		protected virtual bool MoveNextItem()
		{
			return MoveNextItem(Items.DefaultEnumeration);
		}

		/// <summary>
		/// Moves to the next item.
		/// </summary>
		/// <param name="enumeration">Enumeration wihch should be moved</param>
		/// <returns>True, if moves successfully, eles false</returns>
		protected virtual bool MoveNextItem(IViewEnumeration enumeration)
		{
			if (!enumeration.MoveNext())
			{
				// Wait some time before check for items if there is no item to be processed.
				if (Problems.HasUnansweredProblem())
				{
					// An unanswered problem may be holding items back, so the loop polls slowly in
					// a waiting for user state.
					Wait(OperationState.WaitingForUser, 200);
				}
				else
				{
					Wait(OperationState.WaitingForMachine, 10);
				}

				// False does not mean the end of the list; callers loop and try again until the
				// enumeration reports ready.
				return false;
			}

			return true;
		}

		/// <summary>
		/// Changes the operation state to the given one and waits for the given interval.
		/// </summary>
		/// <param name="state">State to be set</param>
		/// <param name="interval">Interval</param>
		protected virtual void Wait(OperationState state, int interval)
		{
			ChangeState(state);
			Thread.Sleep(interval);
		}

		/// <summary>
		/// Sets the state of the progress object and waits for the given time.
		/// </summary>
		/// <param name="progress">Progress object</param>
		/// <param name="state">State of the progress object</param>
		/// <param name="interval">Time to wait</param>
		protected virtual void WaitItem(ItemProgress progress, OperationState state, int interval)
		{
			// Only assigns on a real change, so the state is not set again with the same value on
			// every poll.
			if (progress.State != state)
				progress.State = state;
			Thread.Sleep(interval);
		}

		#endregion Item Enumeration

		#region Task Processing

		/// <summary>
		/// Determines whether the given task is related with a problem, that is waiting
		/// an answer, or already answered to ignore.
		/// </summary>
		/// <param name="task">Task</param>
		/// <returns>True, if process of this task should be skipped, ease false</returns>
		protected override bool IsTaskTreeAffected(TaskBase task)
		{
			IZenItem item = null;
			
			// Gets the related item
			IHasItem t1 = task as IHasItem;
			// A task with an Item is preferred; only without one is TargetItem used, and with
			// neither the tree counts as not affected.
			if (t1 == null)
			{
				IHasTargetItem t2 = task as IHasTargetItem;
				if (t2 == null)
					return false;
				item = t2.TargetItem;
			}
			else
			{
				item = t1.Item;
			}

			// Get the affection state of the task's tree
			AffectedTreeState treeState = Problems.GetAffectedTreeState(item);
			// The item's affected state is stored on every check, so the list reflects it even
			// when the task goes on to run.
			Items.SetItemAffectedTreeState(item, treeState);
		
			// Check for whether the children are affected
			if (task.TreeAffectToCheck == TreeAffect.Children || task.TreeAffectToCheck == TreeAffect.Both)
			{
				if (treeState == AffectedTreeState.ChildWaitingAnswer)
				{
					// A child problem still waiting for an answer holds this task back without
					// changing it, so it runs on a later pass.
					return true;
				}
				else if (treeState == AffectedTreeState.ChildIgnored)
				{
					ProblemDescription problem = task.Problem;
					if (problem != null)
					{
						// An ignored tree resolves this task's own problem as ignored and skips
						// the task, so it no longer waits.
						problem.AnswerAction = AnswerActions.Ignore;
						problem.SetSolved();
						task.SetSkipped();
					}

					return true;
				}
			}

			// Check for whether the parent is affected
				if (task.TreeAffectToCheck == TreeAffect.Parent || task.TreeAffectToCheck == TreeAffect.Both)
			{
				if (treeState == AffectedTreeState.ParentWaitingAnswer)
				{
					return true;
				}
				else if (treeState == AffectedTreeState.ParentIgnored)
				{
					ProblemDescription problem = task.Problem;
					if (problem != null)
					{
						problem.AnswerAction = AnswerActions.Ignore;
						problem.SetSolved();
						task.SetSkipped();
					}

					return true;
				}
			}

			return false;
		}

		#endregion Task Processing

		#region Problems Management

		/// <summary>
		/// Handles the changes on the problem collection
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected virtual void ProblemCollectionChanged(object sender, ProblemsChangedEventArgs args)
		{
			ProblemDescription problem = args.Problem;
			if (problem == null)
				return;

			IZenItem item = problem.RelatedItem;
			IZenItem rootItem = GetRootItem(problem.SourceTask);
			// Ignores problems from trees that are not among this operation's items.
			if (item == null || rootItem == null || !Items.Contains(rootItem))
				return;

			if (args.ChangeType == CollectionChangedType.Added)
			{
				// Links the problem back to its source task, so the task sees problems added
				// outside SetProblemOnTask too.
				problem.SourceTask.Problem = problem;
				// A solved problem here stands for an ignored one, so the root item is marked
				// checked and the loop can move on.
				if (problem.IsSolved)  // means ignored
					items.CheckItem(rootItem);
			}
		}

		/// <summary>
		/// Handles the changes on the problem collection items
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected virtual void ProblemDataChanged(object sender, ProblemChangedEventArgs args)
		{
			ProblemDescription problem = args.Problem;
			if (problem == null)
				return;

			IZenItem item = problem.RelatedItem;
			IZenItem rootItem = GetRootItem(problem.SourceTask);
			if (item == null || rootItem == null || !Items.Contains(rootItem))
				return;

			if (problem.IsSolved)  // means ignored
				items.CheckItem(rootItem);
		}

		#endregion Problems

		#region Task Tree Creation

		/// <summary>
		/// Gets the task tree of the given item
		/// </summary>
		/// <param name="item">Item</param>
		/// <returns>Task related with the given item</returns>
		protected TaskBase GetOrCreateTaskForItem(IZenItem item)
		{
			TaskBase task = Items.GetItemTask(item);
			if (task == null)
			{
				task = CreateTaskForItemCore(item);
				if (task != null)
					Items.SetItemTask(item, task);
			}

			return task;
		}

		/// <summary>
		/// Gets the item that is set on the top of the tree as the base of the all items in the tree.
		/// </summary>
		/// <param name="task">A task that is located in a tree.</param>
		/// <returns>The main item of the given task's tree.</returns>
		protected override IZenItem GetRootItem(TaskBase task)
		{
			// Uses the list's task map, not the tree's top task, so only tasks registered through
			// SetItemTask resolve.
			return items.FindItemByTask(task);
		}

		#endregion Task Tree Creation

		#region Task Processing

		/// <summary>
		/// Initializes the given context parameters
		/// </summary>
		/// <param name="context">TaskProcess context</param>
		protected override void InitializeContext(TaskProcessContext context)
		{
			base.InitializeContext(context);
			if (context != null)
				context.Elements.Add(new ProgressTaskCallbackRouter(this));
		}

		/// <summary>
		/// A class that implements the IProgressTaskCallback interface and calls
		/// assocated operation's mathods.
		/// </summary>
		private class ProgressTaskCallbackRouter: IProgressTaskCallback
		{
			private readonly MultiItemOperationBase owner;

			public ProgressTaskCallbackRouter(MultiItemOperationBase owner)
			{
				this.owner = owner;
			}

			public void UpdateItemProgress(IItemProgress progress, TaskProcessContext context)
			{
				owner.UpdateItemProgress(progress, context);
			}

			public void UpdateOperationProgress_Set(IMultiTargetOperationProgressConsumable progress, TaskProcessContext context)
			{
				owner.UpdateOperationProgress_Set(progress, context);
			}

			public void UpdateOperationProgress_Consume(IMultiTargetOperationProgressConsumable progress, TaskProcessContext context)
			{
				owner.UpdateOperationProgress_Consume(progress, context);
			}

			public void CheckItem(IZenItem item, TaskProcessContext context)
			{
				owner.CheckItem(item, context);
			}
		}

		/// <summary>
		/// Updates the operation's related part of the progress object. The operation can
		/// update the set part only, the consume part will be automatically moved after the
		/// task is finished.
		/// </summary>
		/// <param name="progress">Item progress object</param>
		/// <param name="context">Task process context</param>
		protected virtual void UpdateItemProgress(IItemProgress progress, TaskProcessContext context)
		{
			if (progress != null)
				itemProcessing.CopyFrom(progress);
		}

		/// <summary>
		/// Updates the set part of the progress object.
		/// </summary>
		/// <param name="progress">Progress object to be updated</param>
		/// <param name="context">Task process context</param>
		protected virtual void UpdateOperationProgress_Set(IMultiTargetOperationProgressConsumable progress, TaskProcessContext context)
		{
			// Currently nothing to do.
		}

		/// <summary>
		/// Updates the consume part of the progress object.
		/// </summary>
		/// <param name="progress">Progress object to be updated</param>
		/// <param name="context">Task process context</param>
		protected virtual void UpdateOperationProgress_Consume(IMultiTargetOperationProgressConsumable progress, TaskProcessContext context)
		{
			// Currently nothing to do.
		}

		/// <summary>
		/// Updates the check state of the item.
		/// </summary>
		/// <param name="item">Item to be checked</param>
		/// <param name="context">Task process context</param>
		protected virtual void CheckItem(IZenItem item, TaskProcessContext context)
		{
			if (item != null)
				Items.CheckItem(item);
		}

		#endregion Task Processing
	}
}
