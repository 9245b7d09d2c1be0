/*
 * Runs a delegate under state tracking: CallMethod passes MethodArguments to the method and
 * records Started, then Finished or Failed, keeping any thrown exception as a problem description.
 * Calling CancelMethod first turns the call into a no-op.
 */
using System;
namespace Engine.Operations
{
    public class WorkItem
    {
        private readonly WorkItemMethod method;
        private WorkItemState state = WorkItemState.Created;
        private int id;
        private object[] methodArguments;
        /// <summary>
        /// Stays null unless the method throws.
        /// </summary>
        private Tasks.Problems.ExceptionProblemDescription problem = null;
        public WorkItem(WorkItemMethod method)
        {
            if (method == null) throw new ArgumentNullException("method","A valid method must be given.");
            this.method = method;
        }
        public WorkItemState State { get { return state; } }
        public int ID { get { return id; } set { id = value; } }
        public object[] MethodArguments { get { return methodArguments; } set { methodArguments = value; } }
        public void CallMethod()
        {
            // Cancellation only takes effect if it is set before this check.
            if (state == WorkItemState.Canceled) return;
            try { state = WorkItemState.Started; method(MethodArguments); state = WorkItemState.Finished; }
            catch (Exception ex) { state = WorkItemState.Failed; problem = new Tasks.Problems.ExceptionProblemDescription(ex); }
        }
        public void CancelMethod() { state = WorkItemState.Canceled; }
    }
}
