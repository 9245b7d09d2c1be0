using System.Collections.Generic;

using Engine.Tasks;
using Engine.Tasks.Problems;
using Engine.Operations;
using Resources;

namespace UIControls.Operation.ProblemHandling {
    /// <summary>
    /// The copy problem reaction info source. The problem types are taken from  
    /// the <see cref="DataMoveProblemDescription"/> class.
    /// </summary>
    /// <seealso cref="DataMoveProblemDescription"/>
    /// <seealso cref="ReActionInfoSource{T}"/>
    internal class CopyReaction: ReActionInfoSource<CopyTask> {
        /// <summary>
        /// Private.
        /// Contains the 'over write' reaction item.
        /// </summary>
        ReActionButtonInfo overWrite;
        /// <summary>
        /// Private.
        /// Contains the 'continue' reaction item.
        /// </summary>
        ReActionButtonInfo continueReaction;
        /// <summary>
        /// Readonly Private.
        /// Gets the 'over write' item. If the item has been initialized, the stored instance
        /// is returned. Otherwise creates a new instance using the image
        /// <see cref="Resources.Images.Reaction_Overwrite_20"/>, and the subitems initialized with
        /// <see cref="Engine.Tasks.Problems.AnswerActions.ForceActionForDifferentSize"/> and
        /// <see cref="Engine.Tasks.Problems.AnswerActions.ForceActionForOlder"/>.
        /// </summary>
        /// <value>
        /// The <see cref="ReActionButtonInfo"/> instance, which contains the associated values
        /// to the 'over write' behavior.
        /// </value>
        ReActionButtonInfo OverWrite {
            get {
                // Built lazily once and reused, so each answer list shares the same overwrite
                // button instance with its two sub-choices.
                if (overWrite == null) {
                    ReActionButtonInfo[] subButtons = new ReActionButtonInfo[]{
                        new ReActionButtonInfo(AnswerActions.ForceActionForDifferentSize, "ProblemButtons", 
                            "OverWriteDiffSizeCaption", "OverWriteDiffSizeText", null, true),
                        new ReActionButtonInfo(AnswerActions.ForceActionForOlder, "ProblemButtons", 
                            "OverWriteOlderCaption", "OverWriteOlderText", null, true)
                    };
                    overWrite = new ReActionButtonInfo(AnswerActions.ForceAction, "ProblemButtons", 
                        "OverWriteCaption", "OverWriteText", Images.Reaction_Overwrite_20, true, subButtons);
                }
                return overWrite;
            }
        }
        /// <summary>
        /// Readonly Private.
        /// Gets the 'continue' item. If the item has been initialized, the stored instance
        /// is returned. Otherwise creates a new instance using the image
        /// <see cref="Resources.Images.Reaction_Continue_20"/>, and the target property
        /// initialized with <see cref="Engine.Tasks.Problems.AnswerActions.ContinueTarget"/>.
        /// </summary>
        /// <value>
        /// The <see cref="ReActionButtonInfo"/> instance, which contains the associated values
        /// to the 'continue' behavior.
        /// </value>
        ReActionButtonInfo ContinueReaction {
            get {
                // Created on first use and then shared, like the overwrite button.
                if (continueReaction == null) {
                    continueReaction = new ReActionButtonInfo(AnswerActions.ContinueTarget, "ProblemButtons", 
                        "ContinueCaption", "ContinueText", Images.Reaction_Continue_20, true);
                }
                return continueReaction;
            }
        }
        /// <summary>
        /// Overrides to return the possible reactions for the copy related problem types.
        /// For an already existing item the Continue item (when possible), the Retry, Ignore, Overwrite,
        /// Append, RenameTarget and UseNewName items are returned. Unknown problem types are
        /// handled by the default method.
        /// </summary>
        /// <param name="problem">The problem description values.</param>
        /// <returns>The list of the possible reactions.</returns>
        public override IList<ReActionButtonInfo> GetPossibleAnswers(ProblemDescription problem) {
            // A null problem is passed to the base, which decides the default answers.
            if (problem == null) return base.GetPossibleAnswers(problem);

            DataMoveProblemDescription dmp = problem as DataMoveProblemDescription;
            switch (problem.ProblemType) {
                case "EvteVia.OfficialProblemType.ItemNotExists":
                    return new ReActionButtonInfo[] {
                        DefaultReActionButtonInfos.Retry, 
                        DefaultReActionButtonInfos.Ignore
                    };
                case "EvteVia.OfficialProblemType.ItemAlreadyExists":
                    List<ReActionButtonInfo> itemAlreadyList = new List<ReActionButtonInfo>();

                    // Continue is offered only when the problem is a data-move description whose
                    // TryContinuePossible equals Possible; any other description type gets no
                    // Continue button.
                    bool continueIsAlreadyAdd = dmp != null
                        ? dmp.TryContinuePossible != DataMoveProblemDescription.TryContinueTypes.Possible : true;
                    // Continue goes first so it leads the offered answers; the order of the Add
                    // calls below is the order shown to the user.
                    if (!continueIsAlreadyAdd) itemAlreadyList.Add(ContinueReaction);
                    
                    itemAlreadyList.Add(DefaultReActionButtonInfos.Retry);
                    itemAlreadyList.Add(DefaultReActionButtonInfos.Ignore);
                    itemAlreadyList.Add(OverWrite);

                    itemAlreadyList.Add(DefaultReActionButtonInfos.Append);

                    itemAlreadyList.Add(DefaultReActionButtonInfos.RenameTarget);
                    itemAlreadyList.Add(DefaultReActionButtonInfos.UseNewName);

                    return itemAlreadyList;
                case "EvteVia.OfficialProblemType.NoPermissionToRead":
                case "EvteVia.OfficialProblemType.NoPermissionToCreate":
                case "EvteVia.OfficialProblemType.NoPermissionToWrite":
                case "EvteVia.OfficialProblemType.NoPermissionToOpen":
                    return new ReActionButtonInfo[] {
                        DefaultReActionButtonInfos.Retry, 
                        DefaultReActionButtonInfos.Ignore, 
                        DefaultReActionButtonInfos.ForceActionAdmin
                    };
                case "EvteVia.OfficialProblemType.NotEnoughSpace":
                    return new ReActionButtonInfo[] {
                        DefaultReActionButtonInfos.Retry, 
                        DefaultReActionButtonInfos.Ignore
                    };
                case "EvteVia.OfficialProblemType.UnableToOpenForRead":
                case "EvteVia.OfficialProblemType.UnableToOpenForWrite":
                case "EvteVia.OfficialProblemType.UnableToCreate":
                    return new ReActionButtonInfo[] {
                        DefaultReActionButtonInfos.Retry, 
                        DefaultReActionButtonInfos.Ignore
                    };
                // Problem types not listed here get the base answers rather than an empty list.
                default:
                    break;
            }
            return base.GetPossibleAnswers(problem);
        }
    }
}
