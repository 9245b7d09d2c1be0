using Engine.DataItems;
using Engine.Tasks.Problems;

namespace Engine.Tasks
{
    /// <summary>
    /// This class deletes the item itself.
    /// </summary>
    public sealed class DeleteTask : TaskBase, IHasItem
    {
        //------------------------------------------------------------[ Properties ]

        private IZenItem item = null;
        /// <summary>
        /// Gets or sets the item that will be deleted.
        /// </summary>
        public IZenItem Item
        {
            get
            {
                return item;
            }
            set
            {
                item = value;
            }
        }

        private bool isPermanentDelete = false;
        /// <summary>
        /// Gets or sets whether the delete will be permanent (possibly no way of undo).
        /// </summary>
        public bool IsPermanentDelete
        {
            get
            {
                return isPermanentDelete;
            }
            set
            {
                isPermanentDelete = value;
            }
        }

        private bool doCheckReadOnly = false;
        /// <summary>
        /// Gets or sets whether the item (and its children) shoud be checked for any read-only files (or folders) before delete.
        /// </summary>
        public bool DoCheckReadOnly
        {
            get
            {
                return doCheckReadOnly;
            }
            set
            {
                doCheckReadOnly = value;
            }
        }



        //------------------------------------------------------------[ Constructors ]

        public DeleteTask()
        {
            // Only the item's children are checked before the delete runs, not its parent or
            // siblings.
            TreeAffectToCheck = TreeAffect.Children;
        }
        public DeleteTask(IZenItem item)
            : this()
        {
            this.item = item;
            
        }



        //------------------------------------------------------------[ Methods ]

        protected override bool CanDoCore(out ProblemDescription problem)
        {
            problem = null;
            // A missing item fails without a problem description, so callers get false with a null
            // problem.
            if (item == null)
                return false;

            // Only items that implement IDeletable can be deleted; any other item reports an
            // unsupported-action problem aimed at its parent.
            IDeletable deletable = item as IDeletable;
            if (deletable == null)
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.ItemNotSupportsThisAction", this)
                {
                    RelatedItem = item,
                    TreeAffect = TreeAffect.Parent,
                };
                return false;
            }

            return true;
        }
        protected override bool TryDoCore(out ProblemDescription problem)
        {
            // CanDo is run again here so that the IDeletable cast below is never null.
            if (!CanDo(out problem))
                return false;

            IDeletable deletable = item as IDeletable;
            // The item does the delete itself and fills in the problem when it fails; Result is
            // set only on success.
            if (deletable.Delete(this, out problem))
            {
                Result = Tasks.TaskResult.Successful;

                return true;
            }
            else
                return false;
        }
    }
}
