using System;
using System.Collections.Generic;
using System.Threading;

using Engine.DataItems;

namespace Engine.Operations
{
  /// <summary>
  /// Responsible for the execution, control and progress measurement of operations which can be done by Engine.
  /// </summary>
  /// <remarks>
  /// It supplies operations to interested parties which can change the operation's state and get status information about them.
  /// </remarks>
  internal class OperationService : IOperationService
  {
    /// <summary>
    /// Locking object to prevent desynchronization in thread context.
    /// </summary>
    private object lockObject = new object();

    /// <summary>
    /// Holds references to the background threads of the operations.
    /// </summary>
    private Dictionary<OperationBase, Thread> operationThreads = new Dictionary<OperationBase, Thread>();

    /// <summary>
    /// Holds references to the individual consumer objects of the operations.
    /// </summary>
    private Dictionary<OperationBase, List<IOperationConsumer>> operations = new Dictionary<OperationBase, List<IOperationConsumer>>();

    /// <summary>
    /// Holds operation references which finished and shall be killed, but were inside an event handler at
    /// the moment they ended, so they were still alive into the later loop.
    /// </summary>
    /// <remarks>
    /// <para>
    /// We must give those items a bit of life in order to start dying. The long-life items will be killed
    /// lated on, when we call the KillOperation() method in the cleanup loop.
    /// </para>
    /// </remarks>
    private Dictionary<OperationBase, DateTime> killQueue = new Dictionary<OperationBase, DateTime>();

    /// <summary>
    /// Default options to be used when an operation is executed.
    /// </summary>
    private Dictionary<Type, InstanceSource> defaultOptions = new Dictionary<Type, InstanceSource>();

    internal OperationService() : base() { }

    #region IOperationService interface

    /// <summary>
    /// Registers new general operation into the framework's operation pool.
    /// Also automatically starts its execution.
    /// </summary>
    /// <param name="operation">General operation to handle by the framework.</param>
    /// <returns><b>True</b> if operation successfully started, false if not.</returns>
    public bool StartOperation(OperationBase operation)
    {
      // The consumer-less overload; consumers can still be attached later through AddConsumer
      // while the operation is registered.
      return this.StartOperation(operation, null);
    }

    /// <summary>
    /// Registers new general operation into the framework's operation pool and directly adds one consumer object
    /// to its list. Do not add consumer twice!
    /// Also automatically starts its execution.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This method must be called from outside  of the operation's start, because this takes its locks inside.
    /// </para>
    /// <para>
    /// Consumer reference is optional, may be <b>null</b>.
    /// </para>
    /// </remarks>
    /// <param name="operation">General operation to handle by the framework.</param>
    /// <param name="consumer">Reference to an IOperationConsumer objectimplementation for monitoring operation progress info.</param>
    /// <returns><b>True</b> if operation successfully started, false if not.</returns>
    public bool StartOperation(OperationBase operation, IOperationConsumer consumer)
    {
      if (operation == null) return false;
      // Read without the lock, so two threads starting the same operation at once can both pass
      // this check; the later Add under the lock then throws on the duplicate key.
      if (operations.ContainsKey(operation)) return false;

      var consumers = new List<IOperationConsumer>();
      if (consumer != null)
        consumers.Add(consumer);
      
      // Handlers are attached before the thread starts so the Started event raised from inside
      // operation.Start is never missed.
      operation.Started += this.operation_Started;
      operation.StateChanged += this.operation_StateChanged;
      operation.Finished += this.operation_Finished;

      var t = new Thread(operation.Start);
      t.Name = "OperationThread";
      // Lowest priority keeps file work from starving the UI thread of a Windows Forms
      // application.
      t.Priority = ThreadPriority.Lowest;

      // Both maps are filled under one lock so readers never see an operation in one dictionary
      // and not the other.
      lock (lockObject)
      {
        this.operations.Add(operation, consumers);
        this.operationThreads.Add(operation, t);
      }
      // The thread starts only after registration, so the event forwarders already find the
      // consumer list when the first event fires.
      t.Start();
      return true;
    }

    /// <summary>
    /// Add new consumer to an operation.
    /// </summary>
    /// <param name="operation">Operation to which the new consumer has to be added.</param>
    /// <param name="newConsumer">New consumer object.</param>
    public bool AddConsumer(OperationBase operation, IOperationConsumer newConsumer)
    {
      if (operation == null || newConsumer == null) return false;

      lock (lockObject)
      {
        // Returns false for an operation that was never started or has already been killed; the
        // same consumer can be added twice and will then be notified twice.
        if (operations.ContainsKey(operation))
          operations[operation].Add(newConsumer);
        else
          return false;
      }
      return true;
    }

    /// <summary>
    /// Removes a consumer from an operation.
    /// </summary>
    /// <param name="operation">Target operation.</param>
    /// <param name="consumer">Consumer to remove.</param>
    public bool RemoveConsumer(OperationBase operation, IOperationConsumer consumer)
    {
      if (operation == null || consumer == null) return false;

      lock (lockObject)
      {
        // Returns true even when the operation is unknown or the consumer was not in the list.
        if (operations.ContainsKey(operation))
          operations[operation].Remove(consumer);
      }
      return true;
    }

    /// <summary>
    /// Remove all consumers from an operation.
    /// </summary>
    /// <param name="operation">Target operation.</param>
    public void ClearConsumers(OperationBase operation)
    {
      if (operation == null) return;

      lock (lockObject)
      {
        if (operations.ContainsKey(operation))
          operations[operation].Clear();
      }
    }

    /// <summary>
    /// Retrieves the enumeration of the currently running or suspended operations.
    /// </summary>
    /// <returns>Operations which didn't reach the "Finished" state.</returns>
    public OperationBase[] GetActiveOperations()
    {
      var result = new List<OperationBase>();
      lock (lockObject)
      {
        // Iterates operationThreads rather than operations, so an operation whose thread entry has
        // been removed during a kill is no longer reported even if it is still in the operations
        // map.
        foreach (OperationBase op in operationThreads.Keys)
          if (op.State != OperationState.Finished) result.Add(op);
      }
      return result.ToArray();
    }

    /// <summary>
    /// Kills an operation directly without informing the consumers or complicating the progress process.
    /// Actually the operation must be registered before killing it.
    /// 
    /// The method tries to pass the control to the operation context if it can. 
    /// If the operation currently running in a continuable method, the cancel signal will stop it
    /// with a transport of execution to the operation context.
    /// When the method itself returns, the engine consumer may take control
    /// of it again and unregister it finally, if we cannot pass context to the operation itself.
    /// </summary>
    private void KillOperationCore(OperationBase operation)
    {
      if (operation == null) return;

      // Precondition: callers hold lockObject; every path in this class that reaches here does.
      if (this.operationThreads.ContainsKey(operation))
      {
        Thread oldThread = this.operationThreads[operation];
        // A kill requested from the operation's own thread, such as from one of its event
        // handlers, leaves it fully registered, because Join on the current thread would only wait
        // out the timeout and the thread would be discarded while still running.
        if (oldThread == Thread.CurrentThread) return;
        this.operationThreads.Remove(operation);

        if (oldThread.IsAlive)
        {
          // A thread that is alive but not yet started into the operation body has nothing to
          // cancel or wait for.
          if (operation.State != OperationState.NotStarted)
          {
            if (operation.IsCancellable && !operation.IsCancelled)
              operation.Cancel();

            // Try to get context back for ~100ms, if the operation implements cancelling.
            // If not, we will just remove it from collections, and it will operate on until reaches first Yield.
            oldThread.Join(100);
          }
        }
      }
      // Unsubscribing last means events raised during the Join above are still forwarded, but find
      // no consumers once the entry is removed.
      if (this.operations.ContainsKey(operation))
      {
        this.operations.Remove(operation);

        operation.Started -= this.operation_Started;
        operation.StateChanged -= this.operation_StateChanged;
        operation.Finished -= this.operation_Finished;
      }
    }

    /// <summary>
    /// Kills an operation directly without informing the consumers or complicating the progress process.
    /// Actually the operation must be registered before killing it.
    /// </summary>
    /// <param name="operation">Operation to kill.</param>
    public void KillOperation(OperationBase operation)
    {
      if (operation == null) return;
      lock (this.lockObject)
      {
        this.KillOperationCore(operation);
      }
    }

    /// <summary>
    /// Kills all operation.
    /// </summary>
    public void KillAllOperation()
    {

      // The keys are copied under the lock and killed one by one outside it, because KillOperation
      // takes the lock itself and the dictionary must not change while being enumerated.
      OperationBase[] ops = null;
      lock (this.lockObject)
      {
        ops = new OperationBase[operations.Keys.Count];
        operations.Keys.CopyTo(ops, 0);
      }
      foreach (OperationBase operation in ops)
        KillOperation(operation);
    }

    /// <summary>
    /// Implements time-trap for timeboxed operations.
    /// Removes all operations which reached the Finished state.
    /// </summary>
    public void Cleanup()
    {
      // Meant to be called periodically; an operation is killed only on a later call that is at
      // least one minute after it entered the kill queue.
      lock (this.lockObject)
      {
        // Pick all the operations with running threads and put the ones,
        // which reached Finished state or are expired in the kill queue.
        foreach (OperationBase operation in this.operations.Keys)
        {
          // If it is already registered, don't put again.
          if (killQueue.ContainsKey(operation))
            continue;

          // Finished and cancelled operations also wait the full minute, which gives any event
          // handler still running on that operation's thread time to return before it is
          // unregistered.
          if ((operation.State == OperationState.Finished || operation.IsCancelled))
          {
            // If it finished or it has been cancelled we will kill it.
            killQueue.Add(operation, DateTime.Now);
            continue;
          }
          else if (operation.IsTimeBoxed && operation.StartTime.AddMilliseconds(operation.MaxRunTime) < DateTime.Now)
          {
            // If we are over its limit, we do a preliminary killMark and
            // wait for a minute to watch if the operations ends by itself.
            killQueue.Add(operation, DateTime.Now);
            // Called once per operation, because the queue check above skips operations already
            // queued.
            operation.DoTimeoutCleanup();
          }
        }

        int i = 0;
        // The keys are snapshotted so entries can be removed from killQueue inside the loop.
        OperationBase[] operationsInQueue = new OperationBase[killQueue.Count];
        killQueue.Keys.CopyTo(operationsInQueue, 0);
        while (i < operationsInQueue.Length)
        {
          OperationBase operation = operationsInQueue[i];
          i++;
          // If we residing on more time in the killQueue than 1 minute,
          // we'll be killing those operations, because they can be hazardous for the performance.
          if (killQueue[operation].AddMinutes(1) >= DateTime.Now)
          {
            continue;
          }

          // If KillOperationCore returned early because it runs on the operation's own thread, the
          // queue entry is still removed and the operation stays registered.
          this.KillOperationCore(operation);
          this.killQueue.Remove(operation);
        }
      }
    }

    #endregion

    #region Event forwarders

    /// <summary>
    /// Catches the Started event from an operation.
    /// </summary>
    /// <remarks>
    /// Forwards the events to all registered consumers using their advanced interface members.
    /// </remarks>
    /// <param name="operation">Operation.</param>
    /// <param name="arg">Event arguments.</param>
    private void operation_Started(OperationBase operation, OperationResultEventArgs arg)
    {
      IOperationConsumer[] consumersCopy = null;
      lock (lockObject)
      {
        // The consumer list is copied under the lock and invoked outside it, so a consumer may
        // call AddConsumer or KillOperation from its handler without deadlocking or invalidating
        // the enumeration.
        if(operations.ContainsKey(operation))
          consumersCopy = operations[operation].ToArray();
      }

      if (consumersCopy != null)
      {
        foreach (IOperationConsumer consumer in consumersCopy)
          consumer.Started(operation, arg);
      }
      // Service-level listeners are notified even when the operation is no longer registered.
      this.FireStarted(operation);
    }

    /// <summary>
    /// Catches the StateChanged event from an operation.
    /// </summary>
    /// <remarks>
    /// Forwards the events to all registered consumers using their advanced interface members.
    /// </remarks>
    /// <param name="operation">Operation.</param>
    /// <param name="arg">Event arguments.</param>
    private void operation_StateChanged(OperationBase operation, OperationResultEventArgs arg)
    {
      IOperationConsumer[] consumersCopy = null;
      lock (lockObject)
      {
        if(operations.ContainsKey(operation))
          consumersCopy = operations[operation].ToArray();
      }

      if (consumersCopy != null)
      {
        foreach (IOperationConsumer consumer in consumersCopy)
          consumer.StateChanged(operation, arg);
      }
      this.FireStateChanged(operation);
    }

    /// <summary>
    /// Catches the Finished event from an operation.
    /// </summary>
    /// <remarks>
    /// Forwards the events to all registered consumers using their general interface members.
    /// </remarks>
    /// <param name="operation">Operation.</param>
    /// <param name="arg">Event arguments.</param>
    private void operation_Finished(OperationBase operation, OperationResultEventArgs arg)
    {
      IOperationConsumer[] consumersCopy = null;
      lock (lockObject)
      {
        if(operations.ContainsKey(operation))
          consumersCopy = operations[operation].ToArray();
      }

      if (consumersCopy != null)
      {
        foreach (IOperationConsumer consumer in consumersCopy)
          consumer.Finished(operation, arg);
      }
      this.FireFinished(operation);
    }
    #endregion

    #region Event members

    /// <summary>
    /// Occurs immediately after the execution of the operation started.
    /// </summary>
    public event OperationResultEventHandler Started;

    /// <summary>
    /// Invokes the started event notifier outside from the subclass.
    /// </summary>
    private void FireStarted(OperationBase operation)
    {
      // The check and the call read the event field separately, so a listener removed on another
      // thread in between can make the call hit null.
      if(this.Started != null)
        Started(operation, new OperationResultEventArgs(operation.Result, operation.State));
    }

    /// <summary>
    /// Occurs when the operation changes its state. Only applies to explicit change
    /// method calls, and not interpreted as "progress".
    /// </summary>
    public event OperationResultEventHandler StateChanged;

    /// <summary>
    /// Invokes the state change event notifier outside from the subclass.
    /// </summary>
    protected void FireStateChanged(OperationBase operation)
    {
      if(this.StateChanged != null)
        this.StateChanged(operation, new OperationResultEventArgs(operation.Result, operation.State));
    }

    /// <summary>
    /// Occurs when the operation's execution has been finished, because it was wholly performed
    /// or exited with critical error.
    /// </summary>
    public event OperationResultEventHandler Finished;

    /// <summary>
    /// Invokes the finish event notifier outside from the subclass.
    /// </summary>
    private void FireFinished(OperationBase operation)
    {
      if(this.Finished != null)
        Finished(operation, new OperationResultEventArgs(operation.Result, operation.State));
    }
    #endregion

    #region Default option registry methods

    /// <summary>
    /// Gets all the default option instances for specified operation type,
    /// including those are inherited.
    /// </summary>
    /// <returns>Default option instances assigned for this operation type.</returns>
    internal InstanceSource GetAllDefaultOptionsFor<T>() where T : OperationBase
    {
      return this.GetAllDefaultOptionsFor(typeof(T));
    }

    /// <summary>
    /// Gets all the default option instances for specified operation type,
    /// including those are inherited.
    /// </summary>
    /// <returns>Default option instances assigned for this operation type.</returns>
    internal InstanceSource GetAllDefaultOptionsFor(Type t)
    {
      // Each call builds a new InstanceSource, so callers may change the result without touching
      // the registry.
      var result = new InstanceSource();

      // An unknown type gets an empty entry registered, and that same empty instance is returned,
      // so later AddDefaultOptionsFor calls for this type add into it.
      if (defaultOptions.ContainsKey(t) == false)
        this.defaultOptions[t] = result;
      else
      {
        var options = this.defaultOptions[t];

        foreach (var opt in options)
        {
          // Entries implementing IPrivateOptionSource hand out their own instance on each call;
          // all other entries are shared by reference between every operation.
          var provider = opt as Options.IPrivateOptionSource;

          // Only options registered for exactly this type are collected; despite the summary, base
          // types are not searched.
          if (provider == null)
            result.Add(opt);
          else
            result.Add(provider.GetInstance());
        }
      }
      return result;
    }

    /// <summary>
    /// Adds the default option instance registration for specified operation type.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The required object type for this kind of options is defined by the operation.
    ///  By principle, this method has to be called from framework-boot code context.
    ///  This method will not allow setting and overriding options on the fly!
    /// </para>
    /// </remarks>
    /// <param name="newOptions">The new default options instance. Can be an IOptionsSet instance as well.</param>
    public void AddDefaultOptionsFor<T>(object newOptions) where T : OperationBase
    {
      if (newOptions == null)
        return;

      // The key is the exact generic argument, so registering for a base class does not affect its
      // subclasses.
      Type t = typeof(T);

      InstanceSource instanceList;
      // Calling again for the same type appends another instance instead of replacing the earlier
      // one.
      if (this.defaultOptions.ContainsKey(t))
        instanceList = this.defaultOptions[t];
      else 
      {
        instanceList = new InstanceSource();
        this.defaultOptions[t] = instanceList;
      }

      instanceList.Add(newOptions);
    }

    /// <summary>
    /// Resets registry entry for a given operation type so its options will be rebuild with
    /// new instances on the next try to get back the defaults.
    /// Defaults will not be lost, because they come from config source.
    /// 
    /// <note type="implementnotes">
    /// Be careful in usage! It may result total option loss causing
    /// different (or buggy) behavior during the operations.
    /// Deprived from the configuration system like an amnesia, the operations won't be able to
    /// finish their job properly and save operation outcomes into the configuration.
    /// </note>
    /// </summary>
    public void RemoveOptionsFor<T>() where T : OperationBase
    {
      Type t = typeof(T);
      if(defaultOptions.ContainsKey(t))
        defaultOptions.Remove(t);
    }

    #endregion
  }
}
