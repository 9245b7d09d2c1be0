namespace Engine.Tasks.Problems {
    /// <summary>
    /// Represents problem which occured while moving file/folder
    /// </summary>
    public class DataMoveProblemDescription : ProblemDescription {
        /// <summary>
        /// Defines what kind of repetition information are there inside <c>TryContinuePossible</c> prop
        /// </summary>
        public enum TryContinueTypes {
            NotAllowed,
            NotPossible,
            Possible
        }

        /// <summary>
        /// Represents where the error is
        /// </summary>
        public enum ErrorInEnum {
            /// <summary>
            /// None is 0, so it is also the default value of the enum.
            /// </summary>
            None = 0,
            SourceItem,
            TargetItem,
        }

        /// <summary>
        /// NotAllowed until a caller sets it, including on problems copied by the third
        /// constructor.
        /// </summary>
        private TryContinueTypes tryContinuePossible = TryContinueTypes.NotAllowed;
        private ErrorInEnum errorIn = ErrorInEnum.None;


        /// <summary>
        /// gets or sets if this problem has on itself a possibility to continue and repeate the operation
        /// </summary>
        public TryContinueTypes TryContinuePossible {
            get {
                return this.tryContinuePossible;
            }
            set {
                // NotifyChanged fires only on a real change, so assigning the current value raises
                // nothing.
                if (this.tryContinuePossible != value) {
                    this.tryContinuePossible = value;
                    this.NotifyChanged();
                }
            }
        }

        /// <summary>
        /// Gets where the error is
        /// </summary>
        public ErrorInEnum ErrorIn {
            // Read-only. It is set only by the constructors and stays None with the first one.
            get { return this.errorIn; }
        }
        

        /// <summary>
        /// constructor of the problem
        /// </summary>
        public DataMoveProblemDescription(string problemType, TaskBase sourceTask)
            : base(problemType, sourceTask) { }

        /// <summary>
        /// constructor of the problem
        /// </summary>
        public DataMoveProblemDescription(string problemType, TaskBase sourceTask, ErrorInEnum errorIn)
            : base(problemType, sourceTask) {
            this.errorIn = errorIn;
        }


        /// <summary>
        /// creates DMPD from the original PD
        /// </summary>
        public DataMoveProblemDescription(ProblemDescription problem, ErrorInEnum errorIn)
            : base(problem.ProblemType, problem.SourceTask) {
            this.errorIn = errorIn;
            // Only RelatedItem and TreeAffect are copied from the source problem. Other state,
            // such as TryContinuePossible, starts at its defaults.
            this.RelatedItem = problem.RelatedItem;
            this.TreeAffect = problem.TreeAffect;
        }
    }
}
