/*
 * Chooses the reaction buttons shown when a rename task hits a problem. Each handled problem type
 * gets Retry and Ignore plus type-specific choices. Null problems and other types fall back to the
 * base list, which holds only Ignore.
 */
using System.Collections.Generic;
using Engine.Operations;
using Engine.Tasks;
using Engine.Tasks.Problems;
using Resources;

namespace UIControls.Operation.ProblemHandling
{
    class RenameReaction : ReActionInfoSource<RenameTask>
    {
        public override IList<ReActionButtonInfo> GetPossibleAnswers(ProblemDescription problem)
        {
            if (problem == null)
                return base.GetPossibleAnswers(problem);
            DataMoveProblemDescription dmProblem = problem as DataMoveProblemDescription;
            switch (problem.ProblemType)
            {
                case ProblemTypes.ItemNotExists:
                    return new[] {
                        DefaultReActionButtonInfos.Retry,
                        DefaultReActionButtonInfos.Ignore
                    };
                // An already-existing target offers overwrite, built here as a ForceAction button
                // that requires confirmation, plus renaming the existing target or using a new
                // name.
                case ProblemTypes.ItemAlreadyExists:
                    bool requireConfirmation = true;
                    ReActionButtonInfo overwrite = new ReActionButtonInfo(
                        AnswerActions.ForceAction, 
                        "ProblemButtons", "OverWriteCaption", "OverWriteText", 
                        Images.Reaction_Overwrite_20, @requireConfirmation);
                    
                    // Returned as a List rather than an array, in the order Retry, Ignore,
                    // overwrite, rename target, new name.
                    return new List<ReActionButtonInfo>() {
                        DefaultReActionButtonInfos.Retry,
                        DefaultReActionButtonInfos.Ignore,
                        overwrite, 
                        DefaultReActionButtonInfos.RenameTarget,
                        DefaultReActionButtonInfos.UseNewName
                    };
                // A read-only item additionally offers Force.
                case ProblemTypes.ItemReadOnly:
                    return new[] {
                        DefaultReActionButtonInfos.Retry,
                        DefaultReActionButtonInfos.Ignore,
                        DefaultReActionButtonInfos.Force
                    };
                case ProblemTypes.BadNameGiven:
                    return new[] {
                        DefaultReActionButtonInfos.Retry,
                        DefaultReActionButtonInfos.Ignore,
                        DefaultReActionButtonInfos.UseNewName
                    };
                // Missing rename permission offers ForceActionAdmin in addition to Retry and
                // Ignore.
                case ProblemTypes.NoPermissionToRename:
                    return new[] {
                        DefaultReActionButtonInfos.Retry,
                        DefaultReActionButtonInfos.Ignore,
                        DefaultReActionButtonInfos.ForceActionAdmin
                    };
            }
            return base.GetPossibleAnswers(problem);
        }
    }
}
