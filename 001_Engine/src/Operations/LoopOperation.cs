/*
 * Runs queued work items one after another on the thread that calls StartCore. It stops when told
 * to, when cancelled, or when idle for longer than the configured time. Other threads call
 * AddWorkItem, RemoveWorkItemByID and LetItDie. One lock guards the list, another guards the
 * keepAlive flag, and an AutoResetEvent wakes the loop when work arrives or it is told to stop.
 * After LetItDie the loop still drains the items already queued and then ends successfully.
 * Cancellation ends it at once and leaves queued items in the list.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Engine.Operations
{
    public class LoopOperation : OperationBase
    {
        #region variables

        private bool keepAlive = true;
        /// <summary>
        /// Becomes false as soon as LetItDie runs, even while the loop is still draining its queue.
        /// </summary>
        public bool IsAlive
        {
            get { return keepAlive && IsWorking; }
        }
        private object lockKeepAliveSet = new object();

        private object lockWorkItemListChange = new object();

        private object lockIDGenerator = new object();

        private AutoResetEvent waitHandle = new AutoResetEvent(false);

        private LinkedList<WorkItem> workitems = new LinkedList<WorkItem>();
        private int currentID = 0;
        private WorkItem currentWorkItem = null;

        #endregion

        #region constructor

        public LoopOperation()
        {
        }

        #endregion

        #region methods

        #region OperationBase

        protected override void StartCore()
        {
            // MaxValue means the loop is not yet idle. The first empty pass stamps the current
            // time, and processing an item resets it. For example, with a 5 s idle time, a queue
            // first seen empty at time t is abandoned on the first check at or after t + 5 s.
            DateTime lastActivityAt = DateTime.MaxValue;
            TimeSpan maxIdleTime = this.Options.Get<LoopOperationOptions>().MaxIdleTime;
            // A non-positive idle time, or one too large for a millisecond wait, becomes a 250 ms
            // wait, so a cancel is still seen while no work arrives.
            TimeSpan waitTime = maxIdleTime > TimeSpan.Zero && maxIdleTime.TotalMilliseconds < int.MaxValue ? maxIdleTime : TimeSpan.FromMilliseconds(250);

            while (keepAlive || workitems.Count > 0)
            {
                if (CheckCancelled())
                {
                    keepAlive = false;
                    return;
                }

                if (workitems.Count < 1)
                {
                    // idle time check
                    if (maxIdleTime > TimeSpan.Zero)
                    {
                        DateTime now = DateTime.Now;
                        if (lastActivityAt > now) lastActivityAt = now;
                        if (lastActivityAt + maxIdleTime <= now)
                        {
                            // AddWorkItem appends under this same lock and checks keepAlive inside
                            // it. Any item is therefore either seen by the recheck below and
                            // processed, or refused by AddWorkItem.
                            lock (lockKeepAliveSet)
                            {
                                // check this again because someone might have added an item between the check at the beginning and this point
                                if (workitems.Count > 0) continue;

                                keepAlive = false;
                            }
                            result = OperationResult.TimedOut;
                            return;
                        }
                    }

                    // wait until work is available, but not forever
                    State = OperationState.WaitingForWork;
                    // Woken early by AddWorkItem or LetItDie. The timeout lets the loop recheck
                    // cancellation and the idle limit.
                    WaitHandle.WaitAny(new WaitHandle[] { waitHandle }, waitTime);
                }
                else
                {
                    lastActivityAt = DateTime.MaxValue;
                    lock (lockWorkItemListChange)
                    {
                        if (workitems.Count < 1) continue; // in case another thread dequeued the last item in the meantime

                        // The item leaves the list before it runs, so RemoveWorkItemByID cannot
                        // cancel the one in progress. While it runs, status events can read it
                        // through currentWorkItem.
                        currentWorkItem = workitems.First.Value;
                        workitems.RemoveFirst();
                    }
                    State = OperationState.Working;
                    // Runs outside the list lock, so other threads can add or remove items in the
                    // meantime.
                    currentWorkItem.CallMethod();
                    currentWorkItem = null;
                }
            }
            result = OperationResult.Successful;
        }

        #endregion

        protected override object GetStatusChangedEventData()
        {
            return currentWorkItem;
        }

        #region worker thread communication

        public bool AddWorkItem(WorkItem item)
        {
            // The unlocked check is only a quick reject; the recheck under the lock decides.
            if (item == null || !keepAlive) return false;
            lock (lockKeepAliveSet)
            {
                if (!keepAlive) return false; // in case the thread died in the meantime

                lock (lockWorkItemListChange)
                {
                    workitems.AddLast(item);
                }
            }
            waitHandle.Set();
            return true;
        }

        public void RemoveWorkItemByID(int workitemID)
        {
            // Removes and cancels every queued item with this ID, not just the first. The next
            // node is saved before removal so the walk can continue.
            if (workitems.Count < 1) return;
            lock (lockWorkItemListChange)
            {
                if (workitems.Count < 1) return;
                var current = workitems.First;
                while (current != null)
                {
                    var next = current;
                    current = current.Next;
                    if (next.Value.ID == workitemID)
                    {
                        WorkItem item = next.Value;
                        workitems.Remove(next);
                        item.CancelMethod();
                    }
                }
            }
        }

        public void LetItDie()
        {
            lock (lockKeepAliveSet)
            {
                keepAlive = false;
            }
            // Signals the event so a waiting loop wakes and sees keepAlive false without waiting
            // out its timeout.
            waitHandle.Set();
        }

        #endregion

        public int GetNextID()
        {
            lock(lockIDGenerator)
            {
                currentID++;
                // IDs wrap from 2100000000 to -2100000000. When currentID is 2100000000, the
                // increment gives 2100000001, which exceeds the limit and is replaced, so the next
                // ID returned is -2100000000.
                if (currentID > 2100000000) currentID = -2100000000;

                return currentID;
            }
        }
        #endregion
    }
}
