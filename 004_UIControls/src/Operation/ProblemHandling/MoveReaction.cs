/*
 * Picks the reaction buttons offered to the user when a move task hits a problem, choosing them by
 * the problem's type string. The overwrite and continue buttons are built lazily on first use and
 * then reused. Every other button comes from DefaultReActionButtonInfos. A null problem or an
 * unlisted problem type falls back to the base class answers.
 */
using System;
using System.Collections.Generic;

using Engine.Tasks.Problems;
using Resources;

using Engine.Tasks;

namespace UIControls.Operation.ProblemHandling
{
    #region internal class MoveReaction
    /// <summary>
    /// Move task reaction info implementation
    /// </summary>
    internal class MoveReaction : ReActionInfoSource<MoveTask>
    {
        #region private fields
        /// <summary>
        /// The overwrite action button info.
        /// </summary>
        private ReActionButtonInfo overWrite;

        /// <summary>
        /// The onlycontinue action button info.
        /// </summary>
        private ReActionButtonInfo continueReaction;
        #endregion private fields

        #region private properties

        /// <summary>
        /// Overwrite actions
        /// </summary>
        private ReActionButtonInfo OverWrite
        {
            get
            {
                // Built only on the first read. Later reads return the same instance, so every
                // answer list holding OverWrite shares one object.
                if (overWrite == null)
                {
                    // A ForceAction button with two child buttons: one overwrites only when sizes
                    // differ, one only when the target is older. The string arguments are the
                    // resource group and key names for caption and text.
                    overWrite = new ReActionButtonInfo(AnswerActions.ForceAction,
                        "ProblemButtons", "OverWriteCaption", "OverWriteText", Images.Reaction_Overwrite_20, true,
                        new ReActionButtonInfo[]
                            { 
                                new ReActionButtonInfo(AnswerActions.ForceActionForDifferentSize,                                                                            
                                    "ProblemButtons", "OverWriteDiffSizeCaption", "OverWriteDiffSizeText", null, true),
                                new ReActionButtonInfo(AnswerActions.ForceActionForOlder,
                                    "ProblemButtons", "OverWriteOlderCaption", "OverWriteOlderText", null, true)
                            }
                    );
                }

                return overWrite;
            }
        }

        /// <summary>
        /// Continue reaction
        /// </summary>
        private ReActionButtonInfo ContinueReaction
        {
            get
            {
                // Built lazily like OverWrite and reused afterwards.
                if (continueReaction == null)
                {
                    // Maps the continue button to AnswerActions.ContinueTarget.
                    continueReaction = new ReActionButtonInfo(AnswerActions.ContinueTarget,
                        "ProblemButtons", "ContinueCaption", "ContinueText", Images.Reaction_Continue_20, true);
                }

                return continueReaction;
            }
        }
        #endregion private properties

        #region public override methods
        /// <summary>
        /// Gets an array of possible answers based on the problem.
        /// </summary>
        /// <param name="problem">The problem to check against</param>
        /// <returns>Array of ReActionButtonInfo objects defining the possible reactions</returns>
        public override IList<ReActionButtonInfo> GetPossibleAnswers(ProblemDescription problem)
        {
            // A null problem has no type to inspect, so the base class gets it unchanged.
            if (problem == null) return base.GetPossibleAnswers(problem);

            string problemType = problem.ProblemType;

            // A missing item can only be retried or skipped.
            if (problemType == "EvteVia.OfficialProblemType.ItemNotExists")
            {
                return new ReActionButtonInfo[] { DefaultReActionButtonInfos.Retry, DefaultReActionButtonInfos.Ignore };
            }

            if (problemType == "EvteVia.OfficialProblemType.ItemAlreadyExists")
            {
                // The as-cast yields null for any other description type, and then the continue
                // button is left out.
                DataMoveProblemDescription dmpd = problem as DataMoveProblemDescription;
                List<ReActionButtonInfo> actions = new List<ReActionButtonInfo>();

                // The continue option is offered only for move problems whose TryContinuePossible
                // is Possible. The other buttons always follow in the same fixed order.
                if (dmpd != null && dmpd.TryContinuePossible == DataMoveProblemDescription.TryContinueTypes.Possible)
                    actions.Add(ContinueReaction);

                // For example, with TryContinuePossible equal to Possible the list has six
                // entries, with Continue first. Otherwise it has five, starting with Retry.
                actions.Add(DefaultReActionButtonInfos.Retry);
                actions.Add(DefaultReActionButtonInfos.Ignore);
                actions.Add(OverWrite);
                actions.Add(DefaultReActionButtonInfos.RenameTarget);
                actions.Add(DefaultReActionButtonInfos.UseNewName);

                return actions;
            }

            // These four write, move and open permission problems share one answer set. It is
            // retry, ignore or ForceActionAdmin, in that order.
            if (problemType == "EvteVia.OfficialProblemType.UnableToOpenForWrite"
                || problemType == "EvteVia.OfficialProblemType.NoPermissionToWrite"
                || problemType == "EvteVia.OfficialProblemType.NoPermissionToMove"
                || problemType == "EvteVia.OfficialProblemType.NoPermissionToOpen")
            {
                return new ReActionButtonInfo[] { DefaultReActionButtonInfos.Retry, DefaultReActionButtonInfos.Ignore, 
                    DefaultReActionButtonInfos.ForceActionAdmin };
            }

            // Any other problem type gets the base class answers.
            return base.GetPossibleAnswers(problem);
        }
        #endregion public overrides
    }
    #endregion
}
