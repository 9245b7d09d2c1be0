using System.Threading;

using Engine.DataItems;
using Engine.Tasks;

namespace Engine.Operations
{
  /// <summary>
  /// Defines the base class for all the single item data transfer operations like copy, move and delete.
  /// </summary>
  public abstract class SingleItemOperationBase : TaskOperation
  {
    /// <summary>
    /// The root task descriptor of the operation.
    /// </summary>
    private Tasks.TaskBase task;

    /// <summary>
    /// Holds the target item.
    /// </summary>
    private IZenItem targetItem = null;

    /// <summary>
    /// Gets or sets the target item for the operation.
    /// </summary>
    public IZenItem TargetItem
    {
      get
      {
        return this.targetItem;
      }
      set
      {
        this.targetItem = value;
      }
    }

    #region Constructors
    /// <summary>
    /// Creates a new instance of a single item operation.
    /// </summary>
    public SingleItemOperationBase() : base() { }

    /// <summary>
    /// Creates a new instace of a single item operation with a target item.
    /// </summary>
    /// <param name="targetItem">Reference to the target item.</param>
    public SingleItemOperationBase(IZenItem targetItem) : this(-1, targetItem) { }

    /// <summary>
    /// Creates a new instance of a single item operation with a maximum run time limit.
    /// </summary>
    /// <param name="maxRunTime">Maximum run time limit.</param>
    public SingleItemOperationBase(int maxRunTime) : base(maxRunTime) { }

    /// <summary>
    /// Creates a new instance of a single item operation with a target and a maximum run time limit.
    /// </summary>
    /// <param name="maxRunTime">Maximum runtime limit.</param>
    /// <param name="targetItem">Target item.</param>
    public SingleItemOperationBase(int maxRunTime, IZenItem targetItem) : base(maxRunTime) { this.targetItem = targetItem;}
    #endregion

    /// <summary>
    /// Runs the routine of the operation.
    /// </summary>
    protected override void StartCore()
    {
      // Push the default problem answer of the options into the operation's problems.
      this.Problems.DefaultProblemAnswer = this.Options.Get<OperationOptionsBase>().DefaultProblemAnswer;

      // Built before the target check, so it is created even for runs that fail at once.
      TaskProcessContext context = new TaskProcessContext(this, "Engine.Operations.TaskProcessorPasses.NormalPass");
      this.InitializeContext(context);

      // Target item has to have been set
      if (this.TargetItem == null)
      {
        // result is the field reported through OperationResultEventArgs when the operation
        // finishes.
        result = OperationResult.Failed;
        return;
      }

      // Let the concrete operation class create the tasks it want to accomplish,
      // and register the returning routine node
      task = GetOrCreateTaskForItem();
      if (task == null)
      {
        result = OperationResult.Failed;
        return;
      }

      // Each pass reprocesses the same task tree; the loop ends only on success, skip or
      // cancellation, so a tree that ends in neither state keeps this thread spinning.
      while (true)
      {
        PauseTrap();

        if (CheckCancelled())
          return;

        // Roll program control if the current task tree requires to stop until user makes a problem answer for it.
        if (this.Problems.HasProblem)
        {
          // Waits only while no problem has an answer and at least one is open; once any answer
          // arrives the tree is processed again.
          if ((!this.Problems.HasAnsweredProblem()) && this.Problems.HasUnansweredProblem())
          {
            this.ChangeState(OperationState.WaitingForUser);
            // A 200 ms poll keeps the waiting thread from spinning while the user decides.
            Thread.Sleep(200);
            continue;
          }
        }

        this.ChangeState(OperationState.Working);
        this.ProcessTaskTree(task, context);

        if (task.IsSuccessful)
        {
          result = OperationResult.Successful;
          return;
        }
        else if (task.IsSkipped)
        {
          result = OperationResult.Failed;
          return;
        } 
      }
    }

    /// <summary>
    /// Creates a new task or gets an already created task object.
    /// </summary>
    /// <returns>The created task.</returns>
    protected Tasks.TaskBase GetOrCreateTaskForItem()
    {
      // The task is created once per operation and then reused, so later calls return the same
      // root even if TargetItem changes.
      return task = task ?? CreateTaskForItemCore(this.targetItem);
    }

  }
}
