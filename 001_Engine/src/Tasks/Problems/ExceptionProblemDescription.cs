using System;

using Engine.DomainSystem;
using Engine.Tasks.Problems;


namespace Engine.Tasks.Problems
{
    /// <summary>
    /// Wraps an exception as a task problem of the unknown-problem type.
    /// </summary>
    public class ExceptionProblemDescription : ProblemDescription
    {
        private readonly Exception exception;

        /// <summary>
        /// Gets the exception
        /// </summary>
        public Exception Exception
        {
            get { return exception; }
        }

        /// <summary>
        /// Creates an instance of <see cref="ExceptionProblemDescription"/>
        /// </summary>
        /// <param name="exception"></param>
        public ExceptionProblemDescription(Exception exception)
            : this(exception, null)
        {
        }

        /// <summary>
        /// Creates an instance of <see cref="ExceptionProblemDescription"/>
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="sourceTask"></param>
        public ExceptionProblemDescription(Exception exception, TaskBase sourceTask)
            : base("EvteVia.OfficialProblemType.UnknownProblem", sourceTask)
        {
            // Kept as given; a null exception is not rejected.
            this.exception = exception;
        }
    }
}
