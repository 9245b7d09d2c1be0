namespace EvteVia.UI
{
	partial class SingleItemOperationForm {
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
			this.lCurrentlyReadingFile = new System.Windows.Forms.Label();
			this.lReadingLabel = new System.Windows.Forms.Label();
			this.cgbIssues.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbOperationState)).BeginInit();
			this.SuspendLayout();
			// 
			// cgbIssues
			// 
			this.cgbIssues.Location = new System.Drawing.Point(12, 82);
			this.cgbIssues.ClosedChanged += new System.EventHandler(this.cgbIssues_ClosedChanged);
			// 
			// problemHandler1
			// 
			this.problemHandler1.Resize += new System.EventHandler(this.problemHandler1_Resize);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(10, 115);
			// 
			// btnPause
			// 
			this.btnPause.Location = new System.Drawing.Point(151, 115);
			// 
			// btnHide
			// 
			this.btnHide.Location = new System.Drawing.Point(253, 115);
			// 
			// lCurrentlyReadingFile
			// 
			this.lCurrentlyReadingFile.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right);
			this.lCurrentlyReadingFile.AutoEllipsis = true;
			this.lCurrentlyReadingFile.BackColor = System.Drawing.Color.Transparent;
			this.lCurrentlyReadingFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lCurrentlyReadingFile.ForeColor = System.Drawing.Color.Black;
			this.lCurrentlyReadingFile.Location = new System.Drawing.Point(12, 50);
			this.lCurrentlyReadingFile.Name = "lCurrentlyReadingFile";
			this.lCurrentlyReadingFile.Size = new System.Drawing.Size(316, 28);
			this.lCurrentlyReadingFile.TabIndex = 3;
			this.lCurrentlyReadingFile.Text = "c:\\blahh\\blahh.txt";
			this.lCurrentlyReadingFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lReadingLabel
			// 
			this.lReadingLabel.AutoSize = true;
			this.lReadingLabel.BackColor = System.Drawing.Color.Transparent;
			this.lReadingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lReadingLabel.ForeColor = System.Drawing.Color.Black;
			this.lReadingLabel.Location = new System.Drawing.Point(12, 31);
			this.lReadingLabel.Name = "lReadingLabel";
			this.lReadingLabel.Size = new System.Drawing.Size(79, 16);
			this.lReadingLabel.TabIndex = 0;
			this.lReadingLabel.Text = "Processing:";
			// 
			// SingleItemOperationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(340, 145);
			this.Controls.Add(this.lCurrentlyReadingFile);
			this.Controls.Add(this.lReadingLabel);
			this.MaximumSize = new System.Drawing.Size(1920, 145);
			this.MinimumSize = new System.Drawing.Size(340, 145);
			this.Name = "SingleItemOperationForm";
			this.Opacity = 0.9;
			this.Text = "SingleItemOperationForm";
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnPause, 0);
			this.Controls.SetChildIndex(this.btnHide, 0);
			this.Controls.SetChildIndex(this.btnPauseMinimized, 0);
			this.Controls.SetChildIndex(this.lReadingLabel, 0);
			this.Controls.SetChildIndex(this.lCurrentlyReadingFile, 0);
			this.Controls.SetChildIndex(this.lElapsedTimeLabel, 0);
			this.Controls.SetChildIndex(this.lElapsedTime, 0);
			this.Controls.SetChildIndex(this.cgbIssues, 0);
			this.Controls.SetChildIndex(this.pbOperationState, 0);
			this.cgbIssues.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbOperationState)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label lCurrentlyReadingFile;
		private System.Windows.Forms.Label lReadingLabel;
		
		#endregion
	}
}
