/*
 * Event data for an edited answer that adds a read-only new name. The answer action and the
 * optional apply-for-similar flag are passed to the base class.
 */
using Engine.Tasks.Problems;

namespace UIControls.Operation.ProblemHandling {
    public class EditedAnswerEventArgs : AnswerEventArgs {
        private readonly string newName;

        public string NewName {
            get { return newName; }
        }

        public EditedAnswerEventArgs(AnswerAction answer, string newName) : base(answer) {
            this.newName = newName;
        }
        public EditedAnswerEventArgs(AnswerAction answer, bool setApplyForSimilar, string newName)
            : base(answer, setApplyForSimilar) {
            this.newName = newName;
        }
    }
}
