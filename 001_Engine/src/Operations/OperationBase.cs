using System;
using System.Threading;
using Engine.Tasks.Problems;
using Engine.Operations;

namespace Engine.Operations
{
	/// <summary>
	/// Represents a unit of work which can be worked on.  This unit of work can be worked on immediately, later on, done by another team,
	/// participated by people, or all at once by a machine, or a combination of these.
	/// </summary>
	public abstract class OperationBase
	{
		private OperationState state = OperationState.NotStarted;
		/// <summary>
		/// Gets the current state of the operation.
		/// </summary>
		public OperationState State
		{
			get { return state; }
			protected set
			{
				// Assigned before the event so handlers read the new state.
				state = value;
				FireStateChanged();
			}
		}

		/// <summary>
		/// Changes the state of the operation if the current state is different than the newState.
		/// </summary>
		/// <param name="newState">The new state this operation should be in.</param>
		/// <remarks>Use changeState instead of setting State if you want FireStateChanged not to propagate multiple times.  This method automatically checks to see if it needs to make a change</remarks>
		protected void ChangeState(OperationState newState)
		{
			// Skips the assignment when the state is unchanged, so StateChanged is not raised for
			// a repeated state.
			if (state != newState)
				State = newState;
		}

		protected OperationResult result = OperationResult.Unknown;
		/// <summary>
		/// Gets the result of running this instance.
		/// </summary>
		public OperationResult Result
		{
			get { return result; }
		}

		/// <summary>
		/// Gets a value indicating whether work is being done on this operation.
		/// </summary>
		public bool IsWorking
		{
			// Paused and all waiting states count as working.
			get { return state != OperationState.NotStarted && state != OperationState.Finished; }
		}
		/// <summary>
		/// Gets a value indicating whether this instance is waiting on something to continue its work.
		/// </summary>
		public bool IsWaiting
		{
			get { return state == OperationState.WaitingForMachine || state == OperationState.WaitingForUser || state == OperationState.WaitingForWork || state == OperationState.Paused; }
		}

		protected OperationMode mode = OperationMode.Unknown;
		/// <summary>
		/// The flow this operation is designated for.
		/// </summary>
		public OperationMode Mode
		{
			get { return mode; }
		}
		protected bool cancellable = true;
		/// <summary>
		/// Gets a value indicating whether a request to cancel will be honored.
		/// </summary>
		public bool IsCancellable
		{
			get { return cancellable; }
		}
		protected bool isCancelled = false;
		/// <summary>
		/// Gets a value indicating whether a request to cancel this instance has been made.
		/// </summary>
		public bool IsCancelled
		{
			get { return isCancelled; }
		}

		/// <summary>
		/// Side effect cancels the operation.
		/// </summary>
		/// <remarks>SideEffect</remarks>
		public void Cancel() { if (cancellable) isCancelled = true; }

		/// <summary>
		/// Checks the isCancelled value and sets the result.
		/// </summary>
		/// <returns>True if the operation has been cancelled else false.</returns>
		/// <remarks>SideEffect - Sets result</remarks>
		protected bool CheckCancelled()
		{
			// Sets the result only; the state is left as it is.
			if (IsCancelled)
			{
				result = OperationResult.Canceled;
				return true;
			}
			return false;
		}

		protected bool pausable = true;

		/// <summary>
		/// Gets a value indicating whether a request to Pause is allowed.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is pausable; otherwise, <c>false</c>.
		/// </value>
		public bool IsPausable
		{
			get { return pausable; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is paused.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is paused; otherwise, <c>false</c>.
		/// </value>
		public bool IsPaused
		{
			get { return State == OperationState.Paused; }
		}
		/// <summary>
		/// Sets a value indicating whether this instance is paused.
		/// </summary>
		/// <param name="isPause">if set to <c>true</c> [is pause].</param>
		/// <remarks>Side effects.</remarks>
		public void SetPause(bool isPause)
		{
			// This check comes before the pausable check, so a repeated request raises no event
			// and does not restart the pause clock.
			if (IsPaused == isPause)
				return;

			if (!pausable)
				return;

			// StateChanged fires here, before the pause bookkeeping below. A handler that reads
			// PauseTime on resume sees the total without the pause that is just ending. Resuming
			// always gives Working, whatever state came before the pause.
			State = isPause ? OperationState.Paused : OperationState.Working;

			if (isPause)
				lastPauseTime = DateTime.Now;
			else
			{
				// lastPauseTime stays MaxValue if Paused was reached through State rather than
				// SetPause, and this check keeps a negative span out of the total. For example,
				// pausing at 10:00:00 and resuming at 10:00:30 adds 30 seconds.
				if(lastPauseTime < DateTime.Now)
					pauseTime = pauseTime.Add(DateTime.Now.Subtract(lastPauseTime));
				// MaxValue marks that no pause is in progress.
				lastPauseTime = DateTime.MaxValue;
			}
		}

		/// <summary>
		/// Puts the calling thread into a loop sleeping for 250 milliseconds until IsPaused is false.
		/// </summary>
		/// <remarks>Blocks the calling thread until pause is completed.</remarks>
		protected void PauseTrap()
		{
			// Cancellation is checked only after each 250 ms sleep, so a cancel can take that long
			// to release the thread. On cancel the method returns with the operation still paused.
			while (IsPaused)
			{
				Thread.Sleep(250);

				if(IsCancelled)
					return;
			}
		}

		/// <summary>
		/// Milliseconds; -1 means no limit. Nothing in this class compares it with ElapsedTime.
		/// </summary>
		protected readonly int maxRunTime = -1;
		/// <summary>
		/// Gets the maximum run time in milliseconds, after this amount of time has passed, this operation will be stopped with whatever
		/// state it was in at the moment.
		/// </summary>
		/// <value>The maximum run time.</value>
		/// <remarks>Units is milliseconds.</remarks>
		public int MaxRunTime
		{
			get { return maxRunTime; }
		}

		/// <summary>
		/// Gets a value indicating whether this operation is time boxed.  A time boxed operation runs for a predetermined amount
		/// of time then timeouts.  The run time of the operation cannot exceed this amount.
		/// </summary>
		/// <value><c>true</c> if this instance is time boxed; otherwise, <c>false</c>.</value>
		public bool IsTimeBoxed
		{
			// Zero and negative limits both mean no limit.
			get { return maxRunTime > 0; }
		}

		/// <summary>
		/// MaxValue marks an operation that has not started; Start replaces it.
		/// </summary>
		private DateTime startTime = DateTime.MaxValue;

		/// <summary>
		/// When this instance is started.  If the instance hasn't been started yet, this will have a value of DateTime.MaxValue
		/// </summary>
		public DateTime StartTime
		{
			get { return startTime; }
		}

		private DateTime finishTime = DateTime.MaxValue;
		/// <summary>
		/// When this instance finished.  If the instnace hasn't finished, this will have a value of DateTime.MaxValue
		/// </summary>
		public DateTime FinishTime
		{
			get { return finishTime; }
		}
		/// <summary>
		/// Gets the total working time for this instance
		/// </summary>
		public TimeSpan ElapsedTime
		{
			get
			{
				// This is wall-clock time and includes pauses; subtract PauseTime for the time
				// actually worked. Starting at 10:00 and finishing at 10:05 with one minute paused
				// still gives five minutes.
				if (state == OperationState.NotStarted)
					return TimeSpan.Zero;
				else if (state == OperationState.Finished)
					return finishTime - startTime;
				else
					return DateTime.Now - startTime;
			}
		}
		/// <summary>
		/// Gets the estimated time this Operation Instance will take
		/// </summary>
		public virtual TimeSpan EstimatedTime
		{
			// MaxValue means no estimate is available.
			get { return TimeSpan.MaxValue; }
		}
		DateTime lastPauseTime = DateTime.MaxValue;
		TimeSpan pauseTime = TimeSpan.Zero;
		/// <summary>
		/// Gets the total pause time for this instance.
		/// </summary>
		public TimeSpan PauseTime
		{
			get
			{
				// Now is read once and lastPauseTime is copied, so the check and the subtraction
				// use the same values while SetPause may run on another thread. With 30 seconds
				// already banked and a pause that began 20 seconds ago, this gives 50 seconds.
				DateTime now = DateTime.Now;
				DateTime theLastPauseTime = lastPauseTime;
				if (IsPaused && theLastPauseTime < now)
					return pauseTime.Add(now.Subtract(theLastPauseTime));
				return pauseTime;
			}
		}

		ProblemManager problemManager = null;
		/// <summary>
		/// Gets or sets the <see cref="Engine.Tasks.Problems.ProblemManager"/> for this instance.
		/// </summary>
		/// <value>A <see cref="Engine.Tasks.Problems.ProblemManager"/> object.</value>
		/// <remarks>Problem manager manages any issues this instance might have.</remarks>
		public Engine.Tasks.Problems.ProblemManager Problems
		{
			get
			{
				// Created on first read. A null stored through the setter is replaced on the next
				// read.
				if (problemManager == null)
					problemManager = new ProblemManager();
				return problemManager;
			}
			protected set { problemManager = value; }
		}

		/// <summary>
		/// Gets the <see cref="Engine.Settings.InstanceSource"/> for this .
		/// </summary>
		/// <value>The <see cref="Engine.Settings.InstanceSource"/> object.</value>
		/// <remarks>This gets all the default options for this Operation.</remarks>
		public virtual InstanceSource Options
		{
			get
			{
				// The options are cached only when non-null. Without a registered OperationService
				// this returns null and looks again on every read.
				if (options == null)
				{
					// GetType gives the runtime type, so each derived operation gets its own
					// defaults.
					OperationService service = Services.Get<IOperationService>() as OperationService;
					if (service != null)
						options = service.GetAllDefaultOptionsFor(this.GetType());
				}
				return options;
			}
		}
		InstanceSource options;

		protected OperationBase()
		{}

		/// <summary>
		/// This constructor should be used when this operation should stop within a certain period of time.  
		/// A '-1' value for maxRunTime means it will run until it finishes.
		/// </summary>
		/// <param name="maxRunTime">The maximum run time.</param>
		/// <remarks>This has no effect if the boolean value timeBoxed is false.</remarks>
		protected OperationBase(int maxRunTime)
		{
			this.maxRunTime = maxRunTime;	
		}
		/// <summary>
		/// Starts this instance.
		/// </summary>
		public void Start()
		{
			// State is assigned directly, so starting raises Started but no StateChanged. Start
			// runs synchronously; if StartCore throws, cleanup, the Finished state and the
			// Finished event still happen before the exception propagates.
			startTime = DateTime.Now;
			state = OperationState.Working;

			FireStarted();

			try
			{
				StartCore();
			}
			finally
			{
				CleanupCore();

				// Finished is also set without raising StateChanged. Result is not set here; it stays
				// Unknown unless derived code or CheckCancelled set it.
				state = OperationState.Finished;
				finishTime = DateTime.Now;
			
				FireFinished();
			}
		}

		/// <summary>
		/// When overriden, this method implements cleanup after the operation is finished.
		/// </summary>
		protected virtual void CleanupCore()
		{}

		/// <summary>
		/// When overriden in a derived class, it begins performing this instance's work.
		/// </summary>
		/// <remarks>Implements actual Work for Instance</remarks>
		protected abstract void StartCore();

		/// <summary>
		/// Cleans up instance as if executed until max time, which means it has been timed out.
		/// </summary>
		/// <remarks>Used by Queue Flow to clean up time box.</remarks>
		internal void DoTimeoutCleanup()
		{
			// Derived cleanup runs first. The result is then forced to TimedOut, overwriting
			// anything the cleanup set, so Finished handlers always see TimedOut and Finished.
			DoTimeoutCleanupCore();
			DoTimeoutCleanupResultsSetup();
			FireFinished();
		}

		private void DoTimeoutCleanupResultsSetup()
		{
			result = OperationResult.TimedOut;
			state = OperationState.Finished;
			finishTime = DateTime.Now;
		}

		/// <summary>
		/// When overriden, cleans up operation if time out has elapsed before finishing its long term task.
		/// </summary>
		protected virtual void DoTimeoutCleanupCore()
		{}

		#region Events

		/// <summary>
		/// Occurs when this instance is started.
		/// </summary>
		public event OperationResultEventHandler Started;

		/// <summary>
		/// Fires the OperationStarted event, passes all parameters to delegates registered in OperationStarted.
		/// </summary>
		private void FireStarted()
		{
			if (Started != null)
				Started(this, new OperationResultEventArgs(result, state));
		}

		/// <summary>
		/// Occurs when this instance has a state change.
		/// </summary>
		public event OperationResultEventHandler StateChanged;

		/// <summary>
		/// Fires the OperationStateChanged event, passes all parameters to delegates registered in OperationStateChanged.
		/// </summary>
		private void FireStateChanged()
		{
			if (StateChanged != null)
				StateChanged(this, new OperationResultEventArgs(result, state, GetStatusChangedEventData()));
		}

		/// <summary>
		/// When overriden in derived class, allows the addition of implementation specific data to the Status changed event args.
		/// </summary>
		/// <returns>Data to pass into the status changed event args object when this instance status changes.</returns>
		protected virtual object GetStatusChangedEventData()
		{
			return null;
		}

		/// <summary>
		/// Occurs when this instance is finished.
		/// </summary>
		public event OperationResultEventHandler Finished;

		/// <summary>
		/// Fires the OperationFinished event, passes all parameters to delegates registered in OperationFinished.
		/// </summary>
		private void FireFinished()
		{
			if (Finished != null)
				Finished(this, new OperationResultEventArgs(result, state));
		}

		#endregion
	}
}
