using Engine.Operations;

namespace Engine.Tasks
{
    /// <summary>
    /// Carries what a task handler needs while it processes one task of an operation: the
    /// operation itself, the name of the processing pass (see <see cref="TaskProcessorPasses"/>)
    /// and the callback objects the operation offers to the tasks (progress, pause and cancel,
    /// queueing).
    /// </summary>
    public class TaskProcessContext
    {
        #region Properties

        private readonly OperationBase operation;
        /// <summary>
        /// Gets the operation the tasks are processed for.
        /// </summary>
        public OperationBase Operation
        {
            get { return operation; }
        }

        private readonly string processingPass;
        /// <summary>
        /// Gets the name of the processing pass, one of the <see cref="TaskProcessorPasses"/> values.
        /// </summary>
        public string ProcessingPass
        {
            get { return processingPass; }
        }

        private readonly InstanceSource elements = new InstanceSource();
        /// <summary>
        /// Gets the callback objects of the context; a handler finds one by its interface through
        /// Get&lt;T&gt;, which gives null when none was added.
        /// </summary>
        public InstanceSource Elements
        {
            get { return elements; }
        }

        #endregion Properties

        #region Lifecycle

        /// <summary>
        /// Creates a new context.
        /// </summary>
        /// <param name="operation">The operation the tasks are processed for</param>
        /// <param name="processingPass">Name of the processing pass</param>
        public TaskProcessContext(OperationBase operation, string processingPass)
        {
            this.operation = operation;
            this.processingPass = processingPass;
        }

        #endregion Lifecycle
    }
}
