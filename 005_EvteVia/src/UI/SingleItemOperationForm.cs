/*
 * Progress window for an operation that works on one target item, built on the shared progress
 * form base. Its overrides add the item's path label to the base refresh, final-result, minimize
 * and translate behaviour. The window keeps a fixed height of 145 until the issues group opens, at
 * which point the height follows the group's bottom.
 */
using System;
using System.Windows.Forms;
using Engine.Operations;
using UIControls.OperationUI;
using static Resources.Strings;

namespace EvteVia.UI
{
    public partial class SingleItemOperationForm : OperationProgressFormBase
    {
        /// <summary>
        /// Null when the parameterless constructor is used; RefreshDisplayData then shows only the
        /// base data.
        /// </summary>
        private readonly SingleItemOperationBase operation;

        public SingleItemOperationForm()
        {
            InitializeComponent();

            AddControlToMoveBehaviour(this.lReadingLabel);
            AddControlToMoveBehaviour(this.lCurrentlyReadingFile);
        }

        /// <summary>
        /// Calls the layout constructor first, then binds the operation and translates the labels.
        /// </summary>
        public SingleItemOperationForm(SingleItemOperationBase operation) : this()
        {
            this.operation = operation;

            Operation = operation;
            Translate();
        }

        protected override void RefreshDisplayData()
        {
            base.RefreshDisplayData();

            if (operation == null)
                return;

            // Shows the full path instead of a name, with the label's ellipsis trimming long
            // paths.
            lCurrentlyReadingFile.Text = operation.TargetItem.FullPath;
        }

        protected override void SetFinalResult()
        {
            // Must be set before the base call; 31 is the processing label's row, which is hidden
            // below.
            finalResultLabelTop = 31;

            base.SetFinalResult();

            lCurrentlyReadingFile.Visible = lReadingLabel.Visible = false;
        }

        protected override void OnMinimizeButtonClick()
        {
            base.OnMinimizeButtonClick();

            bool minimized = IsMinimized;
            bool finished = operation != null && operation.State == OperationState.Finished;

            // The path stays hidden after finishing, so restoring does not bring back a stale
            // item.
            lCurrentlyReadingFile.Visible = lReadingLabel.Visible = !minimized && !finished;
            // This form has no compact bar, so the minimized state icon moves to x 140.
            pbOperationState.Location = minimized ? new System.Drawing.Point(140, 3) : new System.Drawing.Point(28, 3);
        }

        private void cgbIssues_ClosedChanged(object sender, EventArgs e)
        {
            if (IsMinimized)
                return;

            if (cgbIssues.IsClosed)
            {
                // Back to the designer's fixed 145-pixel height once the group closes.
                MinimumSize = new System.Drawing.Size(340, 145);
                MaximumSize = new System.Drawing.Size(1920, 145);
            }
            else
            {
                // Header room of 20 pixels above the handler, then 40 pixels below the group for
                // the buttons.
                cgbIssues.BigSize = new System.Drawing.Size(cgbIssues.Width, problemHandler1.Height + 20);
                MaximumSize = new System.Drawing.Size(1920, cgbIssues.Bottom + 40);
                MinimumSize = new System.Drawing.Size(340, cgbIssues.Bottom + 40);
                Location = EnsureWindowIsInScreen(Location);
            }
        }

        private void problemHandler1_Resize(object sender, EventArgs e)
        {
            // Kept current even while minimized so that a later expansion sizes the group
            // correctly.
            cgbIssues.BigSize = new System.Drawing.Size(cgbIssues.Width, problemHandler1.Height + 20);
            if (IsMinimized)
                return;

            if (!cgbIssues.IsClosed)
            {
                MaximumSize = new System.Drawing.Size(1920, cgbIssues.Bottom + 40);
                MinimumSize = new System.Drawing.Size(340, cgbIssues.Bottom + 40);
            }
        }

        public override void Translate()
        {
            base.Translate();

            lReadingLabel.Text = OperationProgressForm.ProcessingLabel;
        }
    }
}
