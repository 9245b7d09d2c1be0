using Engine.DataItems;
using Engine.Operations;
using Engine.Tasks.Problems;

namespace Engine.Tasks
{
    /// <summary>
    /// Moves one source item to one target item in a single step, through the source's
    /// <see cref="IMovable"/> implementation (for example a file moved within the same drive).
    /// </summary>
    public sealed class MoveTask : TaskBase, IHasSourceItem, IHasTargetItem
    {
        #region Properties

        private IZenItem sourceItem;
        /// <summary>
        /// Gets or sets the item to be moved.
        /// </summary>
        public IZenItem SourceItem { get { return sourceItem; } set { sourceItem = value; } }

        private IZenItem targetItem;
        /// <summary>
        /// Gets or sets the item the source becomes after the move.
        /// </summary>
        public IZenItem TargetItem { get { return targetItem; } set { targetItem = value; } }

        #endregion Properties

        #region Constructors

        public MoveTask()
        {
            // A move changes the target's parent container, so the parent tree is the one to
            // recheck.
            TreeAffectToCheck = TreeAffect.Parent;
        }

        public MoveTask(IZenItem sourceItem, IZenItem targetItem)
            : this()
        {
            this.sourceItem = sourceItem;
            this.targetItem = targetItem;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Only an <see cref="IMovable"/> source that accepts the target can be moved. A missing
        /// item returns false without a problem description.
        /// </summary>
        protected override bool CanDoCore(out ProblemDescription problem)
        {
            problem = null;
            if (sourceItem == null || targetItem == null)
                return false;
            IMovable movable = sourceItem as IMovable;
            if (movable != null && movable.CanMove(targetItem))
                return true;
            problem = new ProblemDescription(ProblemTypes.ItemNotSupportsThisAction, this) { RelatedItem = sourceItem };
            return false;
        }

        protected override bool TryDoCore(out ProblemDescription problem)
        {
            if (!CanDo(out problem))
                return false;

            // The item moves itself and fills in the problem when it fails; Result is set only on
            // success.
            if (((IMovable)sourceItem).Move(this, out problem))
            {
                Result = TaskResult.Successful;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies the user's answer to the problem of this task before the move is tried again.
        /// Retry tries again, Ignore skips the item, the overwrite answers delete the existing
        /// target first, RenameTarget renames it first and UseNewName moves to another name.
        /// </summary>
        public ProblemHandlingResult CheckProblems(TaskProcessContext context)
        {
            ProblemDescription problem = Problem;
            if (problem == null)
                return ProblemHandlingResult.Continue;
            // A problem nobody has answered yet keeps the task waiting.
            if (problem.AnswerAction == AnswerActions.None)
                return ProblemHandlingResult.Return;

            switch (problem.AnswerAction.ID)
            {
                case AnswerActions.RetryID:
                    return ProblemHandlingResult.Continue;

                case AnswerActions.IgnoreID:
                    problem.SetSolved();
                    SetSkipped();
                    return ProblemHandlingResult.Return;

                case AnswerActions.ForceActionID:
                    return DeleteTargetFirst(problem);

                case AnswerActions.ForceActionForOlderID:
                    var sourceHasDate = sourceItem as IHasModifiedDate;
                    var targetHasDate = targetItem as IHasModifiedDate;
                    if (sourceHasDate == null || targetHasDate == null)
                        break;
                    // Overwrite only when the source is strictly newer; otherwise the item is
                    // skipped and the answer is recorded as Ignore.
                    if (sourceHasDate.ModifiedDate <= targetHasDate.ModifiedDate)
                        return SkipForAnswer(problem);
                    return DeleteTargetFirst(problem);

                case AnswerActions.ForceActionForDifferentSizeID:
                    var sourceHasSize = sourceItem as IHasSize;
                    var targetHasSize = targetItem as IHasSize;
                    if (sourceHasSize == null || targetHasSize == null)
                        break;
                    if (sourceHasSize.Size == targetHasSize.Size)
                        return SkipForAnswer(problem);
                    return DeleteTargetFirst(problem);

                case AnswerActions.RenameTargetID:
                    var rename = problem.AnswerAction as AnswerActionWithData<string>;
                    if (rename == null)
                        break;
                    // The existing target is renamed by a subtask ahead of this task, which is
                    // retried afterwards.
                    AddSubTask(new RenameTask() { Item = targetItem, NewName = rename.Data, OriginatedProblem = problem }, TaskParentRelation.BeforeParent);
                    return ProblemHandlingResult.Return;

                case AnswerActions.UseNewNameID:
                    var newName = problem.AnswerAction as AnswerActionWithData<string>;
                    if (newName == null)
                        break;
                    targetItem = DomainService.SetNewName(targetItem, newName.Data);
                    return ProblemHandlingResult.Continue;
            }

            // An answer not handled here, or one missing its data, is reset so it must be asked
            // again.
            problem.AnswerAction = AnswerActions.None;
            return ProblemHandlingResult.Return;
        }

        private ProblemHandlingResult DeleteTargetFirst(ProblemDescription problem)
        {
            // Overwriting replaces the target for good, so it is deleted permanently by a subtask
            // that runs before this task.
            AddSubTask(new DeleteTask() { Item = targetItem, DoCheckReadOnly = false, IsPermanentDelete = true, OriginatedProblem = problem }, TaskParentRelation.BeforeParent);
            return ProblemHandlingResult.Return;
        }

        private ProblemHandlingResult SkipForAnswer(ProblemDescription problem)
        {
            problem.AnswerAction = AnswerActions.Ignore;
            problem.SetSolved();
            SetSkipped();
            return ProblemHandlingResult.Return;
        }

        #endregion Methods
    }
}
