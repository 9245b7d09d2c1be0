/*
 * Progress window for an operation that works through a list of items, built on the shared
 * progress form base. The base class drives it: the RefreshDisplayData, SetFinalResult,
 * OnMinimizeButtonClick and Translate overrides add this form's bars and labels to the base
 * behaviour. The overall and minimized bars always show the same maximum and value, counted either
 * in items or in size depending on the operation's appearance options. The window is fixed in
 * height and free in width, and its height limits follow the issues group as it opens, closes or
 * resizes.
 */
using System;
using System.Windows.Forms;
using Engine.Operations;
using static Resources.Strings;
using UIControls;
using UIControls.Controls;
using UIControls.Operation.Options;
using UIControls.OperationUI;

namespace EvteVia.UI
{
    public partial class MultiItemOperationForm : OperationProgressFormBase
    {
        /// <summary>
        /// Null when the parameterless constructor is used, so every override checks it before
        /// reading progress.
        /// </summary>
        private readonly MultiItemOperationBase operation;
        private readonly MultiItemOperationAppearance appearance;
        /// <summary>
        /// Bar segment for the compact bar that is visible only while minimized; it mirrors
        /// progressAll.
        /// </summary>
        private MultiProgressBar.ProgressItem progressMinimized;
        private MultiProgressBar.ProgressItem progressAll;

        /// <summary>
        /// Only builds the layout; the form shows no operation data until the operation constructor
        /// sets the fields.
        /// </summary>
        public MultiItemOperationForm()
        {
            InitializeComponent();

            // Moves the compact bar into the top strip, which is all that the 26-pixel minimized
            // height leaves visible.
            this.mpbMinimized.Location = new System.Drawing.Point(140, 3);
            // Pins the maximum height to the minimum height so that only the width can be resized.
            this.MaximumSize = new System.Drawing.Size(1920, this.MinimumSize.Height);
            this.progressAll = new UIControls.Controls.MultiProgressBar.ProgressItem();
            this.progressAll.TextTopPadding = -2;
            this.progressAll.HAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.mpbOverall.AddProgress(this.progressAll);
            this.progressMinimized = new UIControls.Controls.MultiProgressBar.ProgressItem();
            this.progressMinimized.TextTopPadding = -2;
            this.progressMinimized.HAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.mpbMinimized.AddProgress(this.progressMinimized);

            AddControlToMoveBehaviour(this.lReadingLabel);
            AddControlToMoveBehaviour(this.lCurrentlyReadingFile);
            AddControlToMoveBehaviour(this.lOverallProgressLabel);
            AddControlToMoveBehaviour(this.mpbOverall);
            AddControlToMoveBehaviour(this.lETA);
            AddControlToMoveBehaviour(this.lETALabel);
            AddControlToMoveBehaviour(this.lItemsProcessed);
            AddControlToMoveBehaviour(this.lItemsProcessedLabel);
            AddControlToMoveBehaviour(this.lItemsToProcess);
            AddControlToMoveBehaviour(this.lItemToProcessLabel);
            AddControlToMoveBehaviour(this.mpbMinimized);
        }

        /// <summary>
        /// Chains to the layout constructor first, so the controls exist before the base Operation
        /// property is set and the labels are translated.
        /// </summary>
        public MultiItemOperationForm(MultiItemOperationBase operation) : this()
        {
            this.operation = operation;
            // Read once here; a null result leaves RefreshDisplayData updating only the base
            // display.
            this.appearance = operation.Options.Get<MultiItemOperationAppearance>();

            Operation = operation;
            Translate();
        }

        protected override void RefreshDisplayData()
        {
            base.RefreshDisplayData();

            if (operation == null || appearance == null)
                return;

            // With UseCountInsteadSize and 10 items of which 4 are done, both bars show 4 of 10;
            // otherwise they use the progress's DoneSize against its FullSize.
            progressMinimized.Max = progressAll.Max = appearance.UseCountInsteadSize ? operation.Items.Count : operation.OperationProgress.FullSize;
            progressMinimized.Value = progressAll.Value = appearance.UseCountInsteadSize ? operation.Items.DoneItems.Count : operation.OperationProgress.DoneSize;

            lItemsToProcess.Text = operation.Items.Count.ToString();
            lItemsProcessed.Text = operation.Items.DoneItems.Count.ToString();
            lCurrentlyReadingFile.Text = operation.ItemProcessing.Name;
            lETA.Text = UIControls.Helper.GetFormattedTimeSpan(operation.EstimatedTime);
        }

        protected override void SetFinalResult()
        {
            // Set before the base call so the base uses it; 31 is the processing label's row,
            // which the result replaces once that label is hidden below.
            finalResultLabelTop = 31;

            base.SetFinalResult();

            lReadingLabel.Visible = lCurrentlyReadingFile.Visible = false;
        }

        protected override void OnMinimizeButtonClick()
        {
            base.OnMinimizeButtonClick();

            bool minimized = IsMinimized;
            bool finished = operation != null && operation.State == OperationState.Finished;

            // The current-item label stays hidden after the operation finishes, even when
            // restored; the overall bar and ETA depend only on the minimized state.
            lCurrentlyReadingFile.Visible = lReadingLabel.Visible = !minimized && !finished;
            lETA.Visible = lETALabel.Visible = lOverallProgressLabel.Visible = mpbOverall.Visible = !minimized;
            mpbMinimized.Visible = minimized;
            // While minimized, the state icon sits just left of the compact bar at x 140.
            pbOperationState.Location = minimized ? new System.Drawing.Point(117, 3) : new System.Drawing.Point(28, 3);
        }

        /// <summary>
        /// Changes nothing while minimized, so the minimized height is not overridden.
        /// </summary>
        private void cgbIssues_ClosedChanged(object sender, EventArgs e)
        {
            if (IsMinimized)
                return;

            if (cgbIssues.IsClosed)
            {
                MinimumSize = new System.Drawing.Size(340, 190);
                MaximumSize = new System.Drawing.Size(1920, 190);
            }
            else
            {
                // The extra 20 pixels above the problem handler's height leave room for the
                // group's own header.
                cgbIssues.BigSize = new System.Drawing.Size(cgbIssues.Width, problemHandler1.Height + 20);
                // The 40 pixels below the group keep the buttons visible; for example, a group
                // bottom of 387 gives a fixed height of 427.
                MaximumSize = new System.Drawing.Size(1920, cgbIssues.Bottom + 40);
                MinimumSize = new System.Drawing.Size(340, cgbIssues.Bottom + 40);
                // The taller window may now extend past the screen, so its location goes through
                // the base helper.
                Location = EnsureWindowIsInScreen(Location);
            }
        }

        private void problemHandler1_Resize(object sender, EventArgs e)
        {
            // Updated even while minimized, so the next expansion uses the handler's current
            // height.
            cgbIssues.BigSize = new System.Drawing.Size(cgbIssues.Width, problemHandler1.Height + 20);
            if (IsMinimized)
                return;

            if (!cgbIssues.IsClosed)
            {
                MaximumSize = new System.Drawing.Size(1920, cgbIssues.Bottom + 40);
                MinimumSize = new System.Drawing.Size(340, cgbIssues.Bottom + 40);
            }
        }

        /// <summary>
        /// Runs from the operation constructor and adds this form's own label texts to those set by
        /// the base.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            lReadingLabel.Text = OperationProgressForm.ProcessingLabel;
            lOverallProgressLabel.Text = OperationProgressForm.OverallProgressLabel;
            lETALabel.Text = OperationProgressForm.ETALabel;
            lItemToProcessLabel.Text = OperationProgressForm.ItemToProcessLabel;
            lItemsProcessedLabel.Text = OperationProgressForm.ItemsProcessedLabel;
        }
    }
}
