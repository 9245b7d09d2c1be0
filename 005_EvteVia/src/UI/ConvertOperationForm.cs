/*
 * Shows the progress of a convert operation in a form built on a shared progress-form base. The
 * operation constructor stores the operation, reads its appearance options and hands it to the
 * base. Each RefreshDisplayData call then copies the operation's reading and writing item
 * percents, item counts and estimated time into the controls. Reading and writing each show one
 * ItemProgress row in their own panel. Minimizing hides the detail controls and shows a small bar
 * that carries the same value as the overall bar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Engine;
using Engine.Operations;
using UIControls;
using Resources;

namespace EvteVia.UI
{
    public class ConvertOperationForm : UIControls.OperationUI.OperationProgressFormBase
    {
        /// <summary>
        /// Null when the parameterless constructor is used alone; RefreshDisplayData then stops
        /// after the base refresh.
        /// </summary>
        private readonly ConvertOperation operation;
        /// <summary>
        /// Its UseCountInsteadSize flag decides whether both bars measure item counts or data
        /// sizes.
        /// </summary>
        private readonly UIControls.Operation.Options.ConvertOperationAppearance appearance;

        /// <summary>
        /// Rows created for each panel, searched by name in GetItemProgressPart before a row is
        /// created or reused.
        /// </summary>
        private List<UIControls.Operation.UI.ItemProgress> readingItems = new List<UIControls.Operation.UI.ItemProgress>();
        private List<UIControls.Operation.UI.ItemProgress> writingItems = new List<UIControls.Operation.UI.ItemProgress>();

        /// <summary>
        /// Builds the controls, applies translated text and attaches the two progress items; the
        /// operation constructor chains here first, so every field it sets is assigned after this
        /// has run.
        /// </summary>
        public ConvertOperationForm()
        {
            InitializeComponent();

            Translate();

            mpbMinimized.Location = new Point(140, 3);
            // Height is pinned to the minimum (312 after InitializeComponent), so the form only
            // resizes horizontally until the issues box changes the limits.
            this.MaximumSize = new Size(1920, this.MinimumSize.Height);

            // Progress items are created here rather than by the designer, so the bars show
            // nothing until these are added.
            progressAll = new UIControls.Controls.MultiProgressBar.ProgressItem();
            progressAll.TextTopPadding = -2;
            progressAll.HAlign = HorizontalAlignment.Left;
            mpbOverall.AddProgress(progressAll);

            progressMinimized = new UIControls.Controls.MultiProgressBar.ProgressItem();
            progressMinimized.TextTopPadding = -2;
            progressMinimized.HAlign = HorizontalAlignment.Left;
            mpbMinimized.AddProgress(progressMinimized);

            // Move behaviour controls
            this.AddControlToMoveBehaviour(panelReadingItems);
            this.AddControlToMoveBehaviour(panelWritingItems);
            this.AddControlToMoveBehaviour(lReadingLabel);
            this.AddControlToMoveBehaviour(labelReadingItemCount);
            this.AddControlToMoveBehaviour(lWritingLabel);
            this.AddControlToMoveBehaviour(labelWritingItemCount);
            this.AddControlToMoveBehaviour(lOverallProgressLabel);
            this.AddControlToMoveBehaviour(mpbOverall);
            this.AddControlToMoveBehaviour(lETA);
            this.AddControlToMoveBehaviour(lETALabel);
            this.AddControlToMoveBehaviour(lItemsProcessed);
            this.AddControlToMoveBehaviour(lItemsProcessedLabel);
            this.AddControlToMoveBehaviour(lItemsToProcess);
            this.AddControlToMoveBehaviour(lItemToProcessLabel);
            this.AddControlToMoveBehaviour(mpbMinimized);
        }

        public ConvertOperationForm(ConvertOperation operation)
            : this()
        {
            this.operation = operation;
            appearance = operation.Options.Get<UIControls.Operation.Options.ConvertOperationAppearance>();

            this.Operation = operation;
        }

        protected override void OnMinimizeButtonClick()
        {
            base.OnMinimizeButtonClick();

            // Read after the base handler runs, so the visibility below follows the state that
            // handler leaves.
            bool minimized = this.IsMinimized;

            lETA.Visible = lETALabel.Visible = lOverallProgressLabel.Visible = mpbOverall.Visible =
                lReadingLabel.Visible = panelReadingItems.Visible =
                lWritingLabel.Visible = panelWritingItems.Visible = lItemsProcessed.Visible =
                lItemsProcessedLabel.Visible = lItemsToProcess.Visible =
                lItemToProcessLabel.Visible = !minimized;

            mpbMinimized.Visible = minimized;
            // The state picture sits at x=117, just left of the minimized bar placed at x=140 in
            // the constructor.
            pbOperationState.Location = minimized ? new Point(117, 3) : new Point(28, 3);
        }

        protected override void RefreshDisplayData()
        {
            base.RefreshDisplayData();

            if (this.operation == null || this.appearance == null)
                return;

            UIControls.Operation.UI.ItemProgress part;

            // Reading item
            part = GetItemProgressPart(this.readingItems, this.operation.ItemReading.Name);

            // A null here means no row in the list has this name, so a row is created or the
            // panel's existing one is reused.
            if (part == null)
                part = CreateItemProgressPart(this.panelReadingItems, this.readingItems, this.operation.ItemReading.Name);

            part.CurrentValue = (long)this.operation.ItemReading.Percent;

            // Writing item
            part = GetItemProgressPart(this.writingItems, this.operation.ItemWriting.Name);

            if (part == null)
                part = CreateItemProgressPart(this.panelWritingItems, this.writingItems, this.operation.ItemWriting.Name);

            part.CurrentValue = (long)this.operation.ItemWriting.Percent;

            // Progress bars
            progressMinimized.Max = progressAll.Max =
                this.appearance.UseCountInsteadSize ? this.operation.Items.Count : operation.OperationProgress.FullSize;

            // Both bars share Max and Value; with counts, 3 of 10 items done fills 30%, otherwise
            // DoneSize is measured against FullSize.
            progressMinimized.Value = progressAll.Value =
                this.appearance.UseCountInsteadSize ? this.operation.Items.DoneItems.Count : this.operation.OperationProgress.DoneSize;

            lItemsToProcess.Text = this.operation.Items.Count.ToString();
            lItemsProcessed.Text = this.operation.Items.DoneItems.Count.ToString();

            lETA.Text = UIControls.Helper.GetFormattedTimeSpan(this.operation.EstimatedTime);
        }

        #region UI events
        /// <summary>
        /// Opening the issues box raises the fixed height from 312 to 557. Each branch changes the
        /// limits in an order that keeps the minimum at or below the maximum at every step.
        /// </summary>
        private void cgbIssues_ClosedChanged(object sender, EventArgs e)
        {
            if (cgbIssues.IsClosed)
            {
                this.MinimumSize = new Size(400, 312);
                this.MaximumSize = new Size(1920, 312);
            }
            else
            {
                this.MaximumSize = new Size(1920, 557);
                this.MinimumSize = new Size(400, 557);
            }
        }
        #endregion

        #region ItemProgress operations
        private UIControls.Operation.UI.ItemProgress GetItemProgressPart(List<UIControls.Operation.UI.ItemProgress> list, string item)
        {
            // A null list or an empty name gives null, which sends the caller to
            // CreateItemProgressPart.
            if (list == null || string.IsNullOrEmpty(item))
                return null;

            // Find item progress
            for (int i = 0; i < list.Count; i++)
            {
                // Compares against the control's Name with ordinal string equality, not against
                // the displayed Text.
                if (list[i].Name == item)
                    return list[i];
            }

            return null;
        }

        private UIControls.Operation.UI.ItemProgress CreateItemProgressPart(Panel panel, List<UIControls.Operation.UI.ItemProgress> list, string item)
        {
            UIControls.Operation.UI.ItemProgress part;

            // Each panel holds one row. An empty panel, or one whose first child is another
            // control, is cleared and given a new row docked to the top and recorded in the list.
            // Otherwise the first child is reused and is not added to the list again.
            if (panel.Controls.Count < 1 || !(panel.Controls[0] is UIControls.Operation.UI.ItemProgress))
            {
                panel.Controls.Clear();

                part = new UIControls.Operation.UI.ItemProgress();
                part.Dock = DockStyle.Top;
                panel.Controls.Add(part);

                list.Add(part);
            }
            else
            {
                part = (UIControls.Operation.UI.ItemProgress)panel.Controls[0];
            }

            // The text is set on both paths, so a reused row shows the current item name.
            part.Text = item;

            return part;
        }
        #endregion

        #region Translate
        /// <summary>
        /// Called from the constructor, so the localized strings replace the designer's default
        /// label texts before the form is shown.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            lReadingLabel.Text = Strings.OperationProgressForm.ReadingLabel;
            lWritingLabel.Text = Strings.OperationProgressForm.WritingLabel;
            lOverallProgressLabel.Text = Strings.OperationProgressForm.OverallProgressLabel;
            lETALabel.Text = Strings.OperationProgressForm.ETALabel;
            lItemToProcessLabel.Text = Strings.OperationProgressForm.ItemToProcessLabel;
            lItemsProcessedLabel.Text = Strings.OperationProgressForm.ItemsProcessedLabel;
        }
        #endregion

        #region Designer code
        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //From System.Windows.Forms.Form (designer needed)
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Setup from designer
        private void InitializeComponent()
        {
            this.lReadingLabel = new System.Windows.Forms.Label();
            this.lOverallProgressLabel = new System.Windows.Forms.Label();
            this.mpbOverall = new UIControls.Controls.MultiProgressBar();
            this.lETALabel = new System.Windows.Forms.Label();
            this.lETA = new System.Windows.Forms.Label();
            this.mpbMinimized = new UIControls.Controls.MultiProgressBar();
            this.lItemToProcessLabel = new System.Windows.Forms.Label();
            this.lItemsToProcess = new System.Windows.Forms.Label();
            this.lItemsProcessedLabel = new System.Windows.Forms.Label();
            this.lItemsProcessed = new System.Windows.Forms.Label();
            this.panelReadingItems = new System.Windows.Forms.Panel();
            this.panelWritingItems = new System.Windows.Forms.Panel();
            this.lWritingLabel = new System.Windows.Forms.Label();
            this.labelReadingItemCount = new System.Windows.Forms.Label();
            this.labelWritingItemCount = new System.Windows.Forms.Label();
            this.cgbIssues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOperationState)).BeginInit();
            this.SuspendLayout();
            // 
            // lElapsedTimeLabel
            // 
            this.lElapsedTimeLabel.Location = new System.Drawing.Point(168, 186);
            // 
            // lElapsedTime
            // 
            this.lElapsedTime.Location = new System.Drawing.Point(236, 186);
            // 
            // cgbIssues
            // 
            this.cgbIssues.BigSize = new System.Drawing.Size(376, 272);
            this.cgbIssues.Location = new System.Drawing.Point(12, 249);
            this.cgbIssues.Size = new System.Drawing.Size(376, 20);
            this.cgbIssues.SmallSize = new System.Drawing.Size(376, 20);
            this.cgbIssues.ClosedChanged += new System.EventHandler(this.cgbIssues_ClosedChanged);
            // 
            // problemHandler1
            // 
            this.problemHandler1.Location = new System.Drawing.Point(38, 22);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(10, 282);
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(151, 282);
            // 
            // btnHide
            // 
            this.btnHide.Location = new System.Drawing.Point(313, 282);
            // 
            // lReadingLabel
            // 
            this.lReadingLabel.AutoSize = true;
            this.lReadingLabel.BackColor = System.Drawing.Color.Transparent;
            this.lReadingLabel.ForeColor = System.Drawing.Color.Black;
            this.lReadingLabel.Location = new System.Drawing.Point(9, 31);
            this.lReadingLabel.Name = "lReadingLabel";
            this.lReadingLabel.Size = new System.Drawing.Size(50, 13);
            this.lReadingLabel.TabIndex = 4;
            this.lReadingLabel.Text = "Reading:";
            // 
            // lOverallProgressLabel
            // 
            this.lOverallProgressLabel.AutoSize = true;
            this.lOverallProgressLabel.BackColor = System.Drawing.Color.Transparent;
            this.lOverallProgressLabel.ForeColor = System.Drawing.Color.Black;
            this.lOverallProgressLabel.Location = new System.Drawing.Point(12, 186);
            this.lOverallProgressLabel.Name = "lOverallProgressLabel";
            this.lOverallProgressLabel.Size = new System.Drawing.Size(86, 13);
            this.lOverallProgressLabel.TabIndex = 8;
            this.lOverallProgressLabel.Text = "Overall progress:";
            // 
            // mpbOverall
            // 
            this.mpbOverall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.mpbOverall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mpbOverall.Location = new System.Drawing.Point(12, 202);
            this.mpbOverall.Name = "mpbOverall";
            this.mpbOverall.Size = new System.Drawing.Size(376, 20);
            this.mpbOverall.TabIndex = 1;
            // 
            // lETALabel
            // 
            this.lETALabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lETALabel.AutoSize = true;
            this.lETALabel.BackColor = System.Drawing.Color.Transparent;
            this.lETALabel.ForeColor = System.Drawing.Color.Black;
            this.lETALabel.Location = new System.Drawing.Point(309, 186);
            this.lETALabel.Name = "lETALabel";
            this.lETALabel.Size = new System.Drawing.Size(31, 13);
            this.lETALabel.TabIndex = 14;
            this.lETALabel.Text = "ETA:";
            // 
            // lETA
            // 
            this.lETA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lETA.AutoSize = true;
            this.lETA.BackColor = System.Drawing.Color.Transparent;
            this.lETA.ForeColor = System.Drawing.Color.Black;
            this.lETA.Location = new System.Drawing.Point(339, 186);
            this.lETA.Name = "lETA";
            this.lETA.Size = new System.Drawing.Size(49, 13);
            this.lETA.TabIndex = 15;
            this.lETA.Text = "00:00:00";
            // 
            // mpbMinimized
            // 
            this.mpbMinimized.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mpbMinimized.Location = new System.Drawing.Point(295, 31);
            this.mpbMinimized.Name = "mpbMinimized";
            this.mpbMinimized.Size = new System.Drawing.Size(100, 20);
            this.mpbMinimized.TabIndex = 16;
            this.mpbMinimized.Visible = false;
            // 
            // lItemToProcessLabel
            // 
            this.lItemToProcessLabel.AutoSize = true;
            this.lItemToProcessLabel.BackColor = System.Drawing.Color.Transparent;
            this.lItemToProcessLabel.ForeColor = System.Drawing.Color.Black;
            this.lItemToProcessLabel.Location = new System.Drawing.Point(12, 225);
            this.lItemToProcessLabel.Name = "lItemToProcessLabel";
            this.lItemToProcessLabel.Size = new System.Drawing.Size(87, 13);
            this.lItemToProcessLabel.TabIndex = 19;
            this.lItemToProcessLabel.Text = "Items to process:";
            // 
            // lItemsToProcess
            // 
            this.lItemsToProcess.AutoSize = true;
            this.lItemsToProcess.BackColor = System.Drawing.Color.Transparent;
            this.lItemsToProcess.ForeColor = System.Drawing.Color.Black;
            this.lItemsToProcess.Location = new System.Drawing.Point(99, 225);
            this.lItemsToProcess.Name = "lItemsToProcess";
            this.lItemsToProcess.Size = new System.Drawing.Size(13, 13);
            this.lItemsToProcess.TabIndex = 20;
            this.lItemsToProcess.Text = "0";
            // 
            // lItemsProcessedLabel
            // 
            this.lItemsProcessedLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lItemsProcessedLabel.AutoSize = true;
            this.lItemsProcessedLabel.BackColor = System.Drawing.Color.Transparent;
            this.lItemsProcessedLabel.ForeColor = System.Drawing.Color.Black;
            this.lItemsProcessedLabel.Location = new System.Drawing.Point(258, 225);
            this.lItemsProcessedLabel.Name = "lItemsProcessedLabel";
            this.lItemsProcessedLabel.Size = new System.Drawing.Size(87, 13);
            this.lItemsProcessedLabel.TabIndex = 21;
            this.lItemsProcessedLabel.Text = "Items processed:";
            // 
            // lItemsProcessed
            // 
            this.lItemsProcessed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lItemsProcessed.AutoSize = true;
            this.lItemsProcessed.BackColor = System.Drawing.Color.Transparent;
            this.lItemsProcessed.ForeColor = System.Drawing.Color.Black;
            this.lItemsProcessed.Location = new System.Drawing.Point(345, 225);
            this.lItemsProcessed.Name = "lItemsProcessed";
            this.lItemsProcessed.Size = new System.Drawing.Size(13, 13);
            this.lItemsProcessed.TabIndex = 22;
            this.lItemsProcessed.Text = "0";
            // 
            // panelReadingItems
            // 
            this.panelReadingItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.panelReadingItems.AutoScroll = true;
            this.panelReadingItems.BackColor = System.Drawing.Color.Transparent;
            this.panelReadingItems.Location = new System.Drawing.Point(12, 47);
            this.panelReadingItems.Name = "panelReadingItems";
            this.panelReadingItems.Size = new System.Drawing.Size(376, 52);
            this.panelReadingItems.TabIndex = 24;
            // 
            // panelWritingItems
            // 
            this.panelWritingItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.panelWritingItems.AutoScroll = true;
            this.panelWritingItems.BackColor = System.Drawing.Color.Transparent;
            this.panelWritingItems.Location = new System.Drawing.Point(12, 122);
            this.panelWritingItems.Name = "panelWritingItems";
            this.panelWritingItems.Size = new System.Drawing.Size(376, 52);
            this.panelWritingItems.TabIndex = 25;
            // 
            // lWritingLabel
            // 
            this.lWritingLabel.AutoSize = true;
            this.lWritingLabel.BackColor = System.Drawing.Color.Transparent;
            this.lWritingLabel.ForeColor = System.Drawing.Color.Black;
            this.lWritingLabel.Location = new System.Drawing.Point(12, 106);
            this.lWritingLabel.Name = "lWritingLabel";
            this.lWritingLabel.Size = new System.Drawing.Size(43, 13);
            this.lWritingLabel.TabIndex = 26;
            this.lWritingLabel.Text = "Writing:";
            // 
            // labelReadingItemCount
            // 
            this.labelReadingItemCount.AutoSize = true;
            this.labelReadingItemCount.Location = new System.Drawing.Point(87, 31);
            this.labelReadingItemCount.Name = "labelReadingItemCount";
            this.labelReadingItemCount.Size = new System.Drawing.Size(46, 13);
            this.labelReadingItemCount.TabIndex = 27;
            this.labelReadingItemCount.Text = "1 item(s)";
            // 
            // labelWritingItemCount
            // 
            this.labelWritingItemCount.AutoSize = true;
            this.labelWritingItemCount.Location = new System.Drawing.Point(87, 106);
            this.labelWritingItemCount.Name = "labelWritingItemCount";
            this.labelWritingItemCount.Size = new System.Drawing.Size(46, 13);
            this.labelWritingItemCount.TabIndex = 28;
            this.labelWritingItemCount.Text = "1 item(s)";
            // 
            // ConvertOperationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 312);
            this.Controls.Add(this.panelReadingItems);
            this.Controls.Add(this.labelWritingItemCount);
            this.Controls.Add(this.labelReadingItemCount);
            this.Controls.Add(this.lWritingLabel);
            this.Controls.Add(this.panelWritingItems);
            this.Controls.Add(this.mpbMinimized);
            this.Controls.Add(this.lItemsProcessed);
            this.Controls.Add(this.lItemsProcessedLabel);
            this.Controls.Add(this.lItemsToProcess);
            this.Controls.Add(this.lItemToProcessLabel);
            this.Controls.Add(this.lETA);
            this.Controls.Add(this.lETALabel);
            this.Controls.Add(this.lOverallProgressLabel);
            this.Controls.Add(this.lReadingLabel);
            this.Controls.Add(this.mpbOverall);
            this.MaximumSize = new System.Drawing.Size(0, 0);
            this.MinimizedSize = new System.Drawing.Size(340, 26);
            this.MinimumSize = new System.Drawing.Size(400, 312);
            this.Name = "ConvertOperationForm";
            this.Opacity = 0.1D;
            this.Text = "ConvertProgressForm";
            this.Controls.SetChildIndex(this.btnPauseMinimized, 0);
            this.Controls.SetChildIndex(this.btnHide, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnPause, 0);
            this.Controls.SetChildIndex(this.mpbOverall, 0);
            this.Controls.SetChildIndex(this.lReadingLabel, 0);
            this.Controls.SetChildIndex(this.lOverallProgressLabel, 0);
            this.Controls.SetChildIndex(this.lETALabel, 0);
            this.Controls.SetChildIndex(this.lETA, 0);
            this.Controls.SetChildIndex(this.lElapsedTimeLabel, 0);
            this.Controls.SetChildIndex(this.lElapsedTime, 0);
            this.Controls.SetChildIndex(this.lItemToProcessLabel, 0);
            this.Controls.SetChildIndex(this.lItemsToProcess, 0);
            this.Controls.SetChildIndex(this.lItemsProcessedLabel, 0);
            this.Controls.SetChildIndex(this.lItemsProcessed, 0);
            this.Controls.SetChildIndex(this.cgbIssues, 0);
            this.Controls.SetChildIndex(this.pbOperationState, 0);
            this.Controls.SetChildIndex(this.mpbMinimized, 0);
            this.Controls.SetChildIndex(this.panelWritingItems, 0);
            this.Controls.SetChildIndex(this.lWritingLabel, 0);
            this.Controls.SetChildIndex(this.labelReadingItemCount, 0);
            this.Controls.SetChildIndex(this.labelWritingItemCount, 0);
            this.Controls.SetChildIndex(this.panelReadingItems, 0);
            this.cgbIssues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOperationState)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Shown when the form is not minimized and holds progressAll.
        /// </summary>
        private UIControls.Controls.MultiProgressBar mpbOverall;

        private Label lReadingLabel;
        private Label lOverallProgressLabel;

        private Label lETALabel;
        private Label lETA;

        /// <summary>
        /// Hidden by the designer and made visible only while minimized; holds progressMinimized.
        /// </summary>
        private UIControls.Controls.MultiProgressBar mpbMinimized;

        private Label lItemToProcessLabel;
        private Label lItemsToProcess;
        private Label lItemsProcessedLabel;
        private Label lItemsProcessed;

        /// <summary>
        /// Both get identical Max and Value on every refresh.
        /// </summary>
        private UIControls.Controls.MultiProgressBar.ProgressItem progressMinimized;
        private UIControls.Controls.MultiProgressBar.ProgressItem progressAll;

        /// <summary>
        /// Each panel scrolls automatically and holds the single row from CreateItemProgressPart.
        /// </summary>
        private Panel panelReadingItems;
        private Panel panelWritingItems;

        private Label lWritingLabel;
        private Label labelReadingItemCount;
        private Label labelWritingItemCount;
        #endregion
    }
}
