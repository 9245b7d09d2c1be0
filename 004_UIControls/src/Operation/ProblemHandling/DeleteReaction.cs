/*
 * Chooses which answer buttons to offer when a delete task reports a problem. Delete-failure and
 * permission problems get retry, ignore and an administrator force option. Read-only items get
 * retry, ignore and a dedicated force-delete button. A null problem or any other problem type
 * falls back to the base class answers.
 */
using Engine;
using Engine.DataItems;
using Engine.Operations;
using Engine.Tasks;
using Engine.Tasks.Problems;

using Resources;
using System.Collections.Generic;
using System.Security;
using System.Windows.Forms;

namespace UIControls.Operation.ProblemHandling
{
    class DeleteReaction : ReActionInfoSource<DeleteTask> {
        ReActionButtonInfo forceDelete;
        ReActionButtonInfo ForceDelete {
            get {
                // Built on first use and then reused, so every read-only answer list from this
                // instance shares the same button object.
                if (forceDelete == null) forceDelete = new ReActionButtonInfo(AnswerActions.ForceAction, "ProblemButtons", "DeleteReadOnlyCaption", "DeleteReadOnlyText", null, true);
                return forceDelete;
            }
        }
        public override IList<ReActionButtonInfo> GetPossibleAnswers(ProblemDescription problem) {
            if (problem == null) return base.GetPossibleAnswers(problem);
            switch (problem.ProblemType) {
                case "EvteVia.OfficialProblemType.UnableToDelete":
                case "EvteVia.OfficialProblemType.NoPermissionToDelete":
                    return new ReActionButtonInfo[]
                    {
                        DefaultReActionButtonInfos.Retry, 
                        DefaultReActionButtonInfos.Ignore,
                        DefaultReActionButtonInfos.ForceActionAdmin
                    };
                case "EvteVia.OfficialProblemType.ItemReadOnly":
                    return new ReActionButtonInfo[]
                    {
                        DefaultReActionButtonInfos.Retry, 
                        DefaultReActionButtonInfos.Ignore,
                        ForceDelete
                    };
            }
            return base.GetPossibleAnswers(problem);
        }
    }
}
