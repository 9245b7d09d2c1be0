/*
 * Wraps the rename of one item as a task. CanDoCore accepts only items that implement IRenameable.
 * TryDoCore passes the task itself to the item's Rename and marks the task Successful when Rename
 * returns true. TargetItem asks the domain service for the item under NewName.
 */
using System;
using Engine.DataItems;
using Engine.DomainSystem;
using Engine.Tasks.Problems;

namespace Engine.Tasks
{
    public sealed class RenameTask : TaskBase, IHasItem, IHasSourceItem, IHasTargetItem
    {
        private IZenItem item;
        private string newName;

        public IZenItem Item { get { return item; } set { item = value; } }
        public string NewName { get { return newName; } set { newName = value; } }
        public IZenItem SourceItem { get { return item; } }

        /// <summary>
        /// Computed on every read from the current item and NewName; nothing is cached here.
        /// </summary>
        public IZenItem TargetItem { get { return DomainService.SetNewName(item, newName); } }

        protected override bool CanDoCore(out ProblemDescription problem)
        {
            problem = null;

            // A null item also ends up here, because as yields null.
            IRenameable renameable = item as IRenameable;
            if (renameable == null)
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.ItemNotSupportsThisAction", this) { RelatedItem = item };
                return false;
            }
            return true;
        }

        protected override bool TryDoCore(out ProblemDescription problem)
        {
            if (item == null)
                throw new InvalidOperationException("Item is not set.");

            problem = null;

            IRenameable renameable = item as IRenameable;

            if (renameable.Rename(this, out problem))
            {
                // Setting Result marks the status dirty, so the base class can move on from
                // Running.
                Result = TaskResult.Successful;
                return true;
            }
            else
                return false;
        }
    }
}
