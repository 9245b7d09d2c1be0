/*
 * Runs caller-supplied delegates as a task. An optional check delegate decides CanDo and a work
 * delegate does the work; both receive ArgumentData and can report a ProblemDescription.
 */
using Engine.Tasks.Problems;

namespace Engine.Tasks
{
    public class FunctionTask : TaskBase
    {
        public delegate bool FuncionDelegate(object arg, out ProblemDescription problem);

        private readonly FuncionDelegate task;
        private readonly FuncionDelegate canDoTask;
        private object argumentData;

        public object ArgumentData 
        {
            get => argumentData;
            set => argumentData = value;
        }

        public FunctionTask(FuncionDelegate task)
        {
            this.task = task;
        }

        public FunctionTask(FuncionDelegate task, FuncionDelegate canDoTask)
        {
            this.task = task;
            this.canDoTask = canDoTask;
        }

        protected override bool CanDoCore(out ProblemDescription problem)
        {
            problem = null;
            // With no check delegate, the task can always run.
            return canDoTask == null || canDoTask(ArgumentData, out problem);
        }

        /// <summary>
        /// Without a work delegate, the task is marked skipped and false is returned with no
        /// problem. Result becomes Successful only when the delegate returns true.
        /// </summary>
        protected override bool TryDoCore(out ProblemDescription problem)
        {
            problem = null;
            bool result = false;
            if (task != null)
                result = task(ArgumentData, out problem);
            else
                SetSkipped();

            if (result)
                Result = TaskResult.Successful;
            return result;
        }
    }
}
