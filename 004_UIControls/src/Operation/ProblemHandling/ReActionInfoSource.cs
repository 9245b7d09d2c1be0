/*
 * Supplies, per task type, the reaction buttons offered when a problem occurs, along with a
 * localized message for the problem's type. The abstract base holds the task type and maps each
 * known problem type to its text. The generic subclass takes the task type from its type parameter
 * and offers only Ignore, and task-specific subclasses override GetPossibleAnswers to add more
 * choices.
 */
using System;
using System.Collections.Generic;
using Engine.Operations;
using Engine.Tasks;
using Engine.Tasks.Problems;
using Resources;

namespace UIControls.Operation.ProblemHandling
{
    public abstract class ReActionInfoSource
    {
        private readonly Type taskType;
        public Type TaskType { get { return taskType; } }

        public ReActionInfoSource(Type taskType)
        {
            this.taskType = taskType;
        }

        public abstract IList<ReActionButtonInfo> GetPossibleAnswers(ProblemDescription problem);

        /// <summary>
        /// Virtual, so a task-specific source can replace the wording for its own problems.
        /// </summary>
        public virtual String GetActualProblemText(ProblemDescription problem)
        {
            // A null problem and any problem type not listed below both yield the Unknown text.
            if (problem == null)
                return Strings.ProblemTexts.Unknown;
            switch (problem.ProblemType)
            {
                case ProblemTypes.BadNameGiven:
                    return Strings.ProblemTexts.BadNameGiven;
                case ProblemTypes.ItemAlreadyExists:
                    return Strings.ProblemTexts.ItemAlreadyExists;
                case ProblemTypes.ItemNotExists:
                    return Strings.ProblemTexts.ItemNotExists;
                case ProblemTypes.ItemNotSupportsThisAction:
                    return Strings.ProblemTexts.ItemNotSupportsThisAction;
                case ProblemTypes.ItemReadOnly:
                    return Strings.ProblemTexts.ItemReadOnly;
                case ProblemTypes.NoPermissionToDelete:
                    return Strings.ProblemTexts.NoPermissionToDelete;
                case ProblemTypes.NoPermissionToListContainer:
                    return Strings.ProblemTexts.NoPermissionToListContainer;
                case ProblemTypes.NoPermissionToMove:
                    return Strings.ProblemTexts.NoPermissionToMove;
                case ProblemTypes.NoPermissionToOpen:
                    return Strings.ProblemTexts.NoPermissionToOpen;
                case ProblemTypes.NoPermissionToCreate:
                    return Strings.ProblemTexts.NoPermissionToCreate;
                case ProblemTypes.NoPermissionToRead:
                    return Strings.ProblemTexts.NoPermissionToRead;
                case ProblemTypes.NoPermissionToRename:
                    return Strings.ProblemTexts.NoPermissionToRename;
                case ProblemTypes.NoPermissionToWrite:
                    return Strings.ProblemTexts.NoPermissionToWrite;
                case ProblemTypes.NotEnoughSpace:
                    return Strings.ProblemTexts.NotEnoughSpace;
                case ProblemTypes.OperationNotSupportsThisItem:
                    return Strings.ProblemTexts.OperationNotSupportsThisItem;
                case ProblemTypes.UnableToDelete:
                    return Strings.ProblemTexts.UnableToDelete;
                case ProblemTypes.UnableToOpenForRead:
                    return Strings.ProblemTexts.UnableToOpenForRead;
                case ProblemTypes.UnableToOpenForWrite:
                    return Strings.ProblemTexts.UnableToOpenForWrite;
            }
            return Strings.ProblemTexts.Unknown;
        }
    }

    /// <summary>
    /// T must derive from TaskBase, and typeof(T) becomes TaskType, so each task class maps to its
    /// own source type.
    /// </summary>
    public class ReActionInfoSource<T> : ReActionInfoSource where T : TaskBase
    {
        public ReActionInfoSource()
            : base(typeof(T))
        {
        }

        public override IList<ReActionButtonInfo> GetPossibleAnswers(ProblemDescription problem)
        {
            // A new one-element array is built on each call, holding just Ignore, the fallback for
            // any problem this source does not handle.
            return new[]{
                DefaultReActionButtonInfos.Ignore
            };
        }
    }
}
