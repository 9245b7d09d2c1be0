namespace EvteVia.UI
{
	partial class MultiItemOperationForm {
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			this.mpbOverall = new UIControls.Controls.MultiProgressBar();
			this.lCurrentlyReadingFile = new System.Windows.Forms.Label();
			this.lReadingLabel = new System.Windows.Forms.Label();
			this.lOverallProgressLabel = new System.Windows.Forms.Label();
			this.lETALabel = new System.Windows.Forms.Label();
			this.lETA = new System.Windows.Forms.Label();
			this.mpbMinimized = new UIControls.Controls.MultiProgressBar();
			this.lItemToProcessLabel = new System.Windows.Forms.Label();
			this.lItemsToProcess = new System.Windows.Forms.Label();
			this.lItemsProcessedLabel = new System.Windows.Forms.Label();
			this.lItemsProcessed = new System.Windows.Forms.Label();
			this.cgbIssues.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbOperationState)).BeginInit();
			this.SuspendLayout();
			// 
			// lElapsedTimeLabel
			// 
			this.lElapsedTimeLabel.Location = new System.Drawing.Point(168, 72);
			// 
			// lElapsedTime
			// 
			this.lElapsedTime.Location = new System.Drawing.Point(236, 72);
			// 
			// cgbIssues
			// 
			this.cgbIssues.BigSize = new System.Drawing.Size(376, 259);
			this.cgbIssues.Location = new System.Drawing.Point(12, 128);
			this.cgbIssues.Size = new System.Drawing.Size(376, 20);
			this.cgbIssues.SmallSize = new System.Drawing.Size(376, 20);
			this.cgbIssues.ClosedChanged += new System.EventHandler(this.cgbIssues_ClosedChanged);
			// 
			// problemHandler1
			// 
			this.problemHandler1.Size = new System.Drawing.Size(376, 238);
			this.problemHandler1.Resize += new System.EventHandler(this.problemHandler1_Resize);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(10, 160);
			// 
			// btnPause
			// 
			this.btnPause.Location = new System.Drawing.Point(151, 160);
			// 
			// btnHide
			// 
			this.btnHide.Location = new System.Drawing.Point(313, 160);
			// 
			// mpbOverall
			// 
			this.mpbOverall.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right);
			this.mpbOverall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mpbOverall.Location = new System.Drawing.Point(12, 88);
			this.mpbOverall.Name = "mpbOverall";
			this.mpbOverall.Size = new System.Drawing.Size(376, 20);
			this.mpbOverall.TabIndex = 1;
			// 
			// lCurrentlyReadingFile
			// 
			this.lCurrentlyReadingFile.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right);
			this.lCurrentlyReadingFile.AutoEllipsis = true;
			this.lCurrentlyReadingFile.BackColor = System.Drawing.Color.Transparent;
			this.lCurrentlyReadingFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lCurrentlyReadingFile.ForeColor = System.Drawing.Color.Black;
			this.lCurrentlyReadingFile.Location = new System.Drawing.Point(12, 50);
			this.lCurrentlyReadingFile.Name = "lCurrentlyReadingFile";
			this.lCurrentlyReadingFile.Size = new System.Drawing.Size(376, 16);
			this.lCurrentlyReadingFile.TabIndex = 5;
			this.lCurrentlyReadingFile.Text = "c:\\blahh\\blahh.txt";
			// 
			// lReadingLabel
			// 
			this.lReadingLabel.AutoSize = true;
			this.lReadingLabel.BackColor = System.Drawing.Color.Transparent;
			this.lReadingLabel.ForeColor = System.Drawing.Color.Black;
			this.lReadingLabel.Location = new System.Drawing.Point(12, 31);
			this.lReadingLabel.Name = "lReadingLabel";
			this.lReadingLabel.Size = new System.Drawing.Size(62, 13);
			this.lReadingLabel.TabIndex = 4;
			this.lReadingLabel.Text = "Processing:";
			// 
			// lOverallProgressLabel
			// 
			this.lOverallProgressLabel.AutoSize = true;
			this.lOverallProgressLabel.BackColor = System.Drawing.Color.Transparent;
			this.lOverallProgressLabel.ForeColor = System.Drawing.Color.Black;
			this.lOverallProgressLabel.Location = new System.Drawing.Point(12, 72);
			this.lOverallProgressLabel.Name = "lOverallProgressLabel";
			this.lOverallProgressLabel.Size = new System.Drawing.Size(86, 13);
			this.lOverallProgressLabel.TabIndex = 8;
			this.lOverallProgressLabel.Text = "Overall progress:";
			// 
			// lETALabel
			// 
			this.lETALabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lETALabel.AutoSize = true;
			this.lETALabel.BackColor = System.Drawing.Color.Transparent;
			this.lETALabel.ForeColor = System.Drawing.Color.Black;
			this.lETALabel.Location = new System.Drawing.Point(309, 72);
			this.lETALabel.Name = "lETALabel";
			this.lETALabel.Size = new System.Drawing.Size(31, 13);
			this.lETALabel.TabIndex = 14;
			this.lETALabel.Text = "ETA:";
			// 
			// lETA
			// 
			this.lETA.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lETA.AutoSize = true;
			this.lETA.BackColor = System.Drawing.Color.Transparent;
			this.lETA.ForeColor = System.Drawing.Color.Black;
			this.lETA.Location = new System.Drawing.Point(339, 72);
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
			this.lItemToProcessLabel.Location = new System.Drawing.Point(12, 111);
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
			this.lItemsToProcess.Location = new System.Drawing.Point(99, 111);
			this.lItemsToProcess.Name = "lItemsToProcess";
			this.lItemsToProcess.Size = new System.Drawing.Size(13, 13);
			this.lItemsToProcess.TabIndex = 20;
			this.lItemsToProcess.Text = "0";
			// 
			// lItemsProcessedLabel
			// 
			this.lItemsProcessedLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lItemsProcessedLabel.AutoSize = true;
			this.lItemsProcessedLabel.BackColor = System.Drawing.Color.Transparent;
			this.lItemsProcessedLabel.ForeColor = System.Drawing.Color.Black;
			this.lItemsProcessedLabel.Location = new System.Drawing.Point(258, 111);
			this.lItemsProcessedLabel.Name = "lItemsProcessedLabel";
			this.lItemsProcessedLabel.Size = new System.Drawing.Size(87, 13);
			this.lItemsProcessedLabel.TabIndex = 21;
			this.lItemsProcessedLabel.Text = "Items processed:";
			// 
			// lItemsProcessed
			// 
			this.lItemsProcessed.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lItemsProcessed.AutoSize = true;
			this.lItemsProcessed.BackColor = System.Drawing.Color.Transparent;
			this.lItemsProcessed.ForeColor = System.Drawing.Color.Black;
			this.lItemsProcessed.Location = new System.Drawing.Point(345, 111);
			this.lItemsProcessed.Name = "lItemsProcessed";
			this.lItemsProcessed.Size = new System.Drawing.Size(13, 13);
			this.lItemsProcessed.TabIndex = 22;
			this.lItemsProcessed.Text = "0";
			// 
			// MultiItemOperationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(400, 190);
			this.Controls.Add(this.mpbMinimized);
			this.Controls.Add(this.lItemsProcessed);
			this.Controls.Add(this.lItemsProcessedLabel);
			this.Controls.Add(this.lItemsToProcess);
			this.Controls.Add(this.lItemToProcessLabel);
			this.Controls.Add(this.lETA);
			this.Controls.Add(this.lETALabel);
			this.Controls.Add(this.lOverallProgressLabel);
			this.Controls.Add(this.lCurrentlyReadingFile);
			this.Controls.Add(this.lReadingLabel);
			this.Controls.Add(this.mpbOverall);
			this.MaximumSize = new System.Drawing.Size(1920, 190);
			this.MinimizedSize = new System.Drawing.Size(340, 26);
			this.MinimumSize = new System.Drawing.Size(340, 190);
			this.Name = "MultiItemOperationForm";
			this.Opacity = 0.1;
			this.Text = "OperationProgressForm2";
			this.Controls.SetChildIndex(this.btnPauseMinimized, 0);
			this.Controls.SetChildIndex(this.btnHide, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnPause, 0);
			this.Controls.SetChildIndex(this.mpbOverall, 0);
			this.Controls.SetChildIndex(this.lReadingLabel, 0);
			this.Controls.SetChildIndex(this.lCurrentlyReadingFile, 0);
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
			this.cgbIssues.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbOperationState)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private UIControls.Controls.MultiProgressBar mpbOverall;
		private System.Windows.Forms.Label lCurrentlyReadingFile;
		private System.Windows.Forms.Label lReadingLabel;
		private System.Windows.Forms.Label lOverallProgressLabel;
		private System.Windows.Forms.Label lETALabel;
		private System.Windows.Forms.Label lETA;
		private UIControls.Controls.MultiProgressBar mpbMinimized;
		private System.Windows.Forms.Label lItemToProcessLabel;
		private System.Windows.Forms.Label lItemsToProcess;
		private System.Windows.Forms.Label lItemsProcessedLabel;
		private System.Windows.Forms.Label lItemsProcessed;
		
		#endregion
	}
}
