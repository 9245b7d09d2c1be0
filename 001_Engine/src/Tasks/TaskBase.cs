/*
 * Base class for tasks arranged in a tree, where each subtask runs either before its parent
 * (BeforeParent) or after it (AfterParent). Status is recomputed lazily rather than kept current.
 * Any change to the children, the result or the status sets a volatile dirty flag. The next
 * CheckStatusSafe then recomputes the status through CheckStatusCore and, if it changed, marks the
 * parent dirty. TryDo runs TryDoCore only when that recomputed status is ReadyToRun. Three guards
 * are used: syncObj for the child list, statusSync for status recomputation, and a thread-owned
 * flag taken under lock(this) for AcquireLock.
 */
using System;
using System.Threading;
using Engine.DataItems;
using Engine.DomainSystem;
using Engine.Tasks.Problems;
using System.Collections.Generic;
using System.Linq;

namespace Engine.Tasks
{
    public abstract class TaskBase
    {
        /// <summary>
        /// Written only by a parent's AddSubTask and RemoveSubTask, never by the task itself.
        /// </summary>
        private TaskBase parent = null;
        private TaskParentRelation parentRelation = TaskParentRelation.NoParent;
        private List<TaskBase> subTasks;
        private object syncObj = new object();

        public TaskBase Parent { get { return parent; } }
        /// <summary>
        /// Follows parent links recursively; a task with no parent is its own top.
        /// </summary>
        public TaskBase TopParent { get { return parent == null ? this : parent.TopParent; } }
        public TaskParentRelation ParentRelation { get { return parentRelation; } }

        /// <summary>
        /// set the parent task
        /// </summary>
        public void AddSubTask(TaskBase task,
            TaskParentRelation parentRelation = TaskParentRelation.AfterParent)
        {
            // A null task is ignored. NoParent becomes AfterParent, so every attached child counts
            // as either a before child or an after child.
            if (task == null)
                return;
            if (parentRelation == TaskParentRelation.NoParent)
                parentRelation = TaskParentRelation.AfterParent;

            lock (syncObj)
            {
                if (subTasks == null)
                    subTasks = new List<TaskBase>();

                // The child is pointed at this task, and the list is created on first use.
                task.parent = this;
                task.parentRelation = parentRelation;
                subTasks.Add(task);

                // A new child can change this task's status. For example, an unfinished
                // BeforeParent child moves a ReadyToRun task back to WaitingForBeforeChild.
                SetStatusDirty();
            }
        }

        /// <summary>
        /// removes the parent task if it sets
        /// </summary>
        public void RemoveSubTask(TaskBase task)
        {
            if (task == null)
                return;

            lock (syncObj)
            {
                if (subTasks == null)
                    return;

                // Removing a task that is not a child leaves both tasks unchanged.
                if (subTasks.Contains(task))
                {
                    subTasks.Remove(task);
                    task.parent = null;
                    task.parentRelation = TaskParentRelation.NoParent;

                    SetStatusDirty();
                }

                // Dropping the empty list keeps null meaning "no children" for the null checks
                // elsewhere.
                if (subTasks.Count == 0)
                    subTasks = null;
            }
        }

        public TaskBase[] SubTasks
        {
            get
            {
                // Returns a copy, so callers can iterate without holding syncObj.
                lock (syncObj)
                    return subTasks == null ? new TaskBase[0] : subTasks.ToArray();
            }
        }

        protected TaskResult GetBeforeSubTaskResult()
        {
            return GetSubTasksResult(t => t.parentRelation == TaskParentRelation.BeforeParent);
        }

        protected TaskResult GetAfterSubTaskResult()
        {
            return GetSubTasksResult(t => t.parentRelation == TaskParentRelation.AfterParent);
        }

        /// <summary>
        /// Scans children in insertion order and returns the first non-Successful result among
        /// those the filter accepts. No children, or no matching child, yields Successful. Example:
        /// after children with results Successful, None, Skipped give None.
        /// </summary>
        private TaskResult GetSubTasksResult(Func<TaskBase, bool> filter)
        {
            lock (syncObj)
            {
                if (subTasks == null)
                    return TaskResult.Successful;

                for (int i = 0; i < subTasks.Count; i++)
                {
                    var t = subTasks[i];
                    if (filter(t) && t.Result != TaskResult.Successful)
                        return t.Result;
                }
            }

            return TaskResult.Successful;
        }

        public TaskBase[] BeforeTasks
        {
            // Lists only the children that are not yet Finished.
            get { return GetFilteredTasks(t => t.parentRelation == TaskParentRelation.BeforeParent && t.status != TaskStatus.Finished); }
        }

        public TaskBase[] AfterTasks
        {
            get { return GetFilteredTasks(t => t.parentRelation == TaskParentRelation.AfterParent && t.status != TaskStatus.Finished); }
        }

        private TaskBase[] GetFilteredTasks(Func<TaskBase, bool> filter)
        {
            List<TaskBase> result = new List<TaskBase>();

            lock (syncObj)
            {
                if (subTasks != null)
                {
                    for (int i = 0; i < subTasks.Count; i++)
                    {
                        TaskBase t = subTasks[i];
                        if (filter(t))
                            result.Add(t);
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Status and result both start as None, so a new task's first check takes the before-child
        /// branch of CheckStatusCore.
        /// </summary>
        private object statusSync = new object();
        private TaskStatus status = TaskStatus.None;
        private TaskResult result = TaskResult.None;

        private TreeAffect treeAffectToCheck = TreeAffect.None;

        public TaskBase()
        {
        }

        public bool CanDo(out ProblemDescription problem)
        {
            return CanDoCore(out problem);
        }

        protected abstract bool CanDoCore(out ProblemDescription problem);

        /// <summary>
        /// tries to do its job
        /// </summary>
        public bool TryDo(out ProblemDescription problem)
        {
            // The status is recomputed first. If it is anything but ReadyToRun (waiting for
            // children, running or finished), nothing runs and true is returned.
            problem = null;

            CheckStatusSafe();
            if (status == TaskStatus.ReadyToRun)
            {
                TrySetStatusSafe(100, TaskStatus.Running);
                // TryDoCore runs outside every lock. While the status is Running, a recompute
                // keeps it Running, so another TryDo will not start the work again.
                bool result = TryDoCore(out problem);
                if (!result)
                {
                    // On failure the task goes back to ReadyToRun so it can be retried. False is
                    // returned only when TryDoCore reported a problem.
                    TrySetStatusSafe(100, TaskStatus.ReadyToRun);
                    return problem == null;
                }

                // Recomputing here lets a successful run move on to WaitingForAfterChild or
                // Finished before the originating problem is marked solved.
                CheckStatusSafe();
                if (originatedProblem != null)
                   originatedProblem.SetSolved();
            }
            return true;
        }

        #region Lock

        private Thread lockingThread = null;

        private volatile bool isLocked = false;
        public bool IsLocked { get { return isLocked; } }

        /// <summary>
        /// Re-entrant for the owning thread: a second call from that thread returns true, while any
        /// other thread gets false until ReleaseLock.
        /// </summary>
        public bool AcquireLock()
        {
            lock (this)
            {
                if (isLocked)
                    return object.ReferenceEquals(lockingThread, Thread.CurrentThread);
                else
                {
                    if (!isLocked)
                    {
                        isLocked = true;
                        lockingThread = Thread.CurrentThread;
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Polls AcquireLock up to tryCount times, sleeping 1 ms between tries. A tryCount of zero
        /// or less fails at once.
        /// </summary>
        public bool AcquireLock(int tryCount)
        {
            while (tryCount > 0)
            {
                if (AcquireLock())
                    return true;
                Thread.Sleep(1);
                tryCount--;
            }
            return false;
        }

        public void ReleaseLock()
        {
            lock (this)
            {
                lockingThread = null;
                isLocked = false;
            }
        }
        #endregion

        #region "Status"
        /// <summary>
        /// Starts true, so the first status read always runs CheckStatusCore.
        /// </summary>
        protected volatile bool isStatusDirty = true;

        public bool TryGetStatusSafe(out TaskStatus currentStatus)
        {
            return TryGetStatusSafe(100, out currentStatus);
        }

        /// <summary>
        /// Returns false, with the status left as None, if the lock is not taken within count
        /// tries. The other overload uses 100 tries.
        /// </summary>
        public bool TryGetStatusSafe(int count, out TaskStatus currentStatus)
        {
            currentStatus = TaskStatus.None;

            if (!AcquireLock(count))
                return false;

            CheckStatusSafe();

            currentStatus = status;

            ReleaseLock();
            return true;
        }

        /// <summary>
        /// A real change marks both this task and its parent dirty, so the next check of either
        /// works from the new value.
        /// </summary>
        protected bool TrySetStatusSafe(int count, TaskStatus newStatus)
        {
            if (!AcquireLock(count))
                return false;

            lock (statusSync)
            {
                if (status != newStatus)
                {
                    status = newStatus;
                    SetStatusDirty();

                    if (parent != null)
                        parent.SetStatusDirty();
                }
            }

            ReleaseLock();
            return true;
        }

        private ProblemDescription problem;

        public ProblemDescription Problem
        {
            get { return problem; }
            set { problem = value; }
        }

        private ProblemDescription originatedProblem;

        public ProblemDescription OriginatedProblem
        {
            get { return originatedProblem; }
            set { originatedProblem = value; }
        }

        public void SetStatusDirty()
        {
            // No lock: the flag is volatile and CheckStatus clears it before recomputing, so a set
            // made meanwhile is kept. Taking statusSync here while AddSubTask or RemoveSubTask hold
            // syncObj would deadlock with CheckStatusCore, which takes syncObj under statusSync.
            isStatusDirty = true;
        }

        protected TaskStatus StatusInternal { get { return status; } }

        /// <summary>
        /// Testing the flag before locking avoids the lock when nothing changed; CheckStatus tests
        /// it again under the lock.
        /// </summary>
        private void CheckStatusSafe()
        {
            if (isStatusDirty)
                lock (statusSync)
                    CheckStatus();
        }

        public TaskResult Result
        {
            get { return result; }
            protected set
            {
                // Only a real change dirties the status, so setting the same result again causes
                // no recompute.
                if (result != value)
                {
                    result = value;
                    SetStatusDirty();
                }
            }
        }

        /// <summary>
        /// Combines results in run order: the task's own Skipped wins, then the first failing
        /// before child, then the task's own result, then the first failing after child. Example:
        /// before children Successful, own result Successful and one after child None give None.
        /// </summary>
        public TaskResult TreeResult
        {
            get
            {
                if (result == TaskResult.Skipped)
                    return TaskResult.Skipped;

                TaskResult beforeResult = GetBeforeSubTaskResult();
                if (beforeResult != TaskResult.Successful)
                    return beforeResult;

                if (result != TaskResult.Successful)
                    return result;

                TaskResult afterResult = GetAfterSubTaskResult();
                if (afterResult != TaskResult.Successful)
                    return afterResult;

                return TaskResult.Successful;
            }
        }

        public TreeAffect TreeAffectToCheck
        {
            get { return treeAffectToCheck; }
            protected set { treeAffectToCheck = value; }
        }

        protected abstract bool TryDoCore(out ProblemDescription problem);

        private void CheckStatus()
        {
            if (isStatusDirty)
            {
                // The flag is cleared first. A SetStatusDirty made during CheckStatusCore is
                // therefore kept.
                isStatusDirty = false;
                TaskStatus newStatus = CheckStatusCore();
                // Only an actual change is passed up, which avoids needless recomputes higher in
                // the tree.
                if (newStatus != status)
                {
                    status = newStatus;
                    if (parent != null)
                        parent.SetStatusDirty();
                }
            }
        }

        /// <summary>
        /// Trace: a new task with one BeforeParent child whose result is None becomes
        /// WaitingForBeforeChild. Once that child is Successful, the task becomes ReadyToRun. TryDo
        /// then sets Running, and once Result is Successful the next check gives
        /// WaitingForAfterChild while an AfterParent child is still None, otherwise Finished.
        /// </summary>
        protected virtual TaskStatus CheckStatusCore()
        {
            if (result == TaskResult.Skipped)
                return TaskStatus.Finished;

            if (status == TaskStatus.None ||
                status == TaskStatus.WaitingForBeforeChild ||
                status == TaskStatus.ReadyToRun)
            {
                TaskResult beforeResult = GetBeforeSubTaskResult();

                if (beforeResult == TaskResult.None)
                    return TaskStatus.WaitingForBeforeChild;

                // A skipped before child skips this task as well, so its own work never runs.
                if (beforeResult == TaskResult.Skipped)
                {
                    SetSkipped();
                    return TaskStatus.Finished;
                }

                return TaskStatus.ReadyToRun;
            }
            else
            {
                TaskResult afterResult = GetAfterSubTaskResult();

                // Running with any result other than Successful falls to the else branch and stays
                // Running.
                if ((status == TaskStatus.Running && Result == TaskResult.Successful) ||
                    status == TaskStatus.WaitingForAfterChild ||
                    status == TaskStatus.Finished)
                {
                    if (afterResult == TaskResult.None)
                        return TaskStatus.WaitingForAfterChild;

                    // A skipped after child marks this task skipped too, but the task still
                    // finishes.
                    if (afterResult == TaskResult.Skipped)
                        SetSkipped();

                    return TaskStatus.Finished;
                }
                else
                    return status;
            }
        }

        /// <summary>
        /// Writes the field directly instead of going through Result, and tells the originating
        /// problem to be ignored.
        /// </summary>
        public void SetSkipped()
        {
            result = TaskResult.Skipped;
            if (originatedProblem != null)
                originatedProblem.AnswerAction = AnswerActions.Ignore;
            SetStatusDirty();
        }

        public bool IsSuccessful { get { return TreeResult == TaskResult.Successful; } }
        public bool IsSkipped { get { return TreeResult == TaskResult.Skipped; } }
        #endregion

        private static IDomainService domainService;
        /// <summary>
        /// Looked up from Services on first use and kept in a static field shared by all task
        /// types.
        /// </summary>
        protected static IDomainService DomainService
        {
            get
            {
                if (domainService == null)
                    domainService = Services.Get<IDomainService>();
                return domainService;
            }
        }
    }
}
