namespace UIControls.Configuration
{
	partial class BookmarksConfigPanel
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.nudHistoryItemCountLimit = new System.Windows.Forms.NumericUpDown();
			this.cbSaveAtExit_PanelHistory = new System.Windows.Forms.CheckBox();
			this.lHistoryCountLimit = new System.Windows.Forms.Label();
			this.cbSaveAtExit_SelectionCache = new System.Windows.Forms.CheckBox();
			this.comboTimeSpans = new UIControls.Configuration.Controls.SelectionCacheComboBox();
			this.lCleanupTime = new System.Windows.Forms.Label();
			this.btnClearSelectionCache = new System.Windows.Forms.Button();
			this.splBtnCleanHistory = new UIControls.Controls.SplitButton();
			this.cmsCleanHistory = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiClearHistories = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiClearPanelHistory = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiClearCommandLineHistory = new System.Windows.Forms.ToolStripMenuItem();
			this.groupLineSelectionCache = new UIControls.Controls.GroupLine();
			this.groupLineHistoryOptions = new UIControls.Controls.GroupLine();
			((System.ComponentModel.ISupportInitialize)(this.nudHistoryItemCountLimit)).BeginInit();
			this.cmsCleanHistory.SuspendLayout();
			this.SuspendLayout();
			// 
			// nudHistoryItemCountLimit
			// 
			this.nudHistoryItemCountLimit.Location = new System.Drawing.Point(158, 41);
			this.nudHistoryItemCountLimit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudHistoryItemCountLimit.Name = "nudHistoryItemCountLimit";
			this.nudHistoryItemCountLimit.Size = new System.Drawing.Size(82, 20);
			this.nudHistoryItemCountLimit.TabIndex = 3;
			this.nudHistoryItemCountLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudHistoryItemCountLimit.Value = new decimal(new int[] { 20, 0, 0, 0 });
			this.nudHistoryItemCountLimit.ValueChanged += new System.EventHandler(this.nudHistoryItemCountLimit_ValueChanged);
			// 
			// cbSaveAtExit_PanelHistory
			// 
			this.cbSaveAtExit_PanelHistory.AutoSize = true;
			this.cbSaveAtExit_PanelHistory.Location = new System.Drawing.Point(158, 67);
			this.cbSaveAtExit_PanelHistory.Name = "cbSaveAtExit_PanelHistory";
			this.cbSaveAtExit_PanelHistory.Size = new System.Drawing.Size(219, 17);
			this.cbSaveAtExit_PanelHistory.TabIndex = 4;
			this.cbSaveAtExit_PanelHistory.Text = "Save Histories when the application exits";
			this.cbSaveAtExit_PanelHistory.UseVisualStyleBackColor = true;
			this.cbSaveAtExit_PanelHistory.CheckedChanged += new System.EventHandler(this.cbSaveAtExit_PanelHistory_CheckedChanged);
			// 
			// lHistoryCountLimit
			// 
			this.lHistoryCountLimit.Location = new System.Drawing.Point(3, 38);
			this.lHistoryCountLimit.Name = "lHistoryCountLimit";
			this.lHistoryCountLimit.Size = new System.Drawing.Size(149, 23);
			this.lHistoryCountLimit.TabIndex = 2;
			this.lHistoryCountLimit.Text = "History item count limit:";
			this.lHistoryCountLimit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbSaveAtExit_SelectionCache
			// 
			this.cbSaveAtExit_SelectionCache.AutoSize = true;
			this.cbSaveAtExit_SelectionCache.Location = new System.Drawing.Point(158, 227);
			this.cbSaveAtExit_SelectionCache.Name = "cbSaveAtExit_SelectionCache";
			this.cbSaveAtExit_SelectionCache.Size = new System.Drawing.Size(223, 17);
			this.cbSaveAtExit_SelectionCache.TabIndex = 10;
			this.cbSaveAtExit_SelectionCache.Text = "Save Selection when the application exits";
			this.cbSaveAtExit_SelectionCache.UseVisualStyleBackColor = true;
			this.cbSaveAtExit_SelectionCache.CheckedChanged += new System.EventHandler(this.cbSaveAtExit_CheckedChanged);
			// 
			// comboTimeSpans
			// 
			this.comboTimeSpans.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboTimeSpans.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboTimeSpans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTimeSpans.EmptyText = null;
			this.comboTimeSpans.FormattingEnabled = true;
			this.comboTimeSpans.ImageWidth = 0;
			this.comboTimeSpans.Location = new System.Drawing.Point(158, 200);
			this.comboTimeSpans.Name = "comboTimeSpans";
			this.comboTimeSpans.SelectedItem = System.TimeSpan.Parse("00:00:00");
			this.comboTimeSpans.Size = new System.Drawing.Size(256, 21);
			this.comboTimeSpans.TabIndex = 9;
			this.comboTimeSpans.SelectedIndexChanged += new System.EventHandler(this.comboTimeSpans_SelectedIndexChanged);
			// 
			// lCleanupTime
			// 
			this.lCleanupTime.Location = new System.Drawing.Point(3, 198);
			this.lCleanupTime.Name = "lCleanupTime";
			this.lCleanupTime.Size = new System.Drawing.Size(149, 23);
			this.lCleanupTime.TabIndex = 8;
			this.lCleanupTime.Text = "Keep items in cache for:";
			this.lCleanupTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnClearSelectionCache
			// 
			this.btnClearSelectionCache.Location = new System.Drawing.Point(158, 250);
			this.btnClearSelectionCache.Name = "btnClearSelectionCache";
			this.btnClearSelectionCache.Size = new System.Drawing.Size(143, 23);
			this.btnClearSelectionCache.TabIndex = 11;
			this.btnClearSelectionCache.Text = "Clear Selection Cache";
			this.btnClearSelectionCache.UseVisualStyleBackColor = true;
			this.btnClearSelectionCache.Click += new System.EventHandler(this.btnClearSelectionCache_Click);
			// 
			// splBtnCleanHistory
			// 
			this.splBtnCleanHistory.AlwaysShowSplitLine = true;
			this.splBtnCleanHistory.ContextMenuStrip = this.cmsCleanHistory;
			this.splBtnCleanHistory.DefaultItem = this.tsmiClearHistories;
			this.splBtnCleanHistory.IsDisplayImage = false;
			this.splBtnCleanHistory.IsDisplayText = true;
			this.splBtnCleanHistory.Location = new System.Drawing.Point(158, 90);
			this.splBtnCleanHistory.Name = "splBtnCleanHistory";
			this.splBtnCleanHistory.ShowSplit = true;
			this.splBtnCleanHistory.Size = new System.Drawing.Size(143, 23);
			this.splBtnCleanHistory.SplitMenuStrip = this.cmsCleanHistory;
			this.splBtnCleanHistory.TabIndex = 5;
			this.splBtnCleanHistory.Text = "splitButton1";
			this.splBtnCleanHistory.UseDefaultItem = true;
			this.splBtnCleanHistory.UseVisualStyleBackColor = true;
			// 
			// cmsCleanHistory
			// 
			this.cmsCleanHistory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsmiClearHistories,
				this.tsmiClearPanelHistory,
				this.tsmiClearCommandLineHistory});
			this.cmsCleanHistory.Name = "cmsCleanHistory";
			this.cmsCleanHistory.Size = new System.Drawing.Size(221, 70);
			// 
			// tsmiClearHistories
			// 
			this.tsmiClearHistories.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.tsmiClearHistories.Name = "tsmiClearHistories";
			this.tsmiClearHistories.Size = new System.Drawing.Size(220, 22);
			this.tsmiClearHistories.Text = "Clear every history";
			this.tsmiClearHistories.Click += new System.EventHandler(this.tsmiClearHistories_Click);
			// 
			// tsmiClearPanelHistory
			// 
			this.tsmiClearPanelHistory.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.tsmiClearPanelHistory.Name = "tsmiClearPanelHistory";
			this.tsmiClearPanelHistory.Size = new System.Drawing.Size(220, 22);
			this.tsmiClearPanelHistory.Text = "Clear panel history";
			// 
			// tsmiClearCommandLineHistory
			// 
			this.tsmiClearCommandLineHistory.Enabled = false;
			this.tsmiClearCommandLineHistory.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.tsmiClearCommandLineHistory.Name = "tsmiClearCommandLineHistory";
			this.tsmiClearCommandLineHistory.Size = new System.Drawing.Size(220, 22);
			this.tsmiClearCommandLineHistory.Text = "Clear command line history";
			// 
			// groupLineSelectionCache
			// 
			this.groupLineSelectionCache.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupLineSelectionCache.Location = new System.Drawing.Point(3, 174);
			this.groupLineSelectionCache.Name = "groupLineSelectionCache";
			this.groupLineSelectionCache.Size = new System.Drawing.Size(454, 14);
			this.groupLineSelectionCache.TabIndex = 29;
			this.groupLineSelectionCache.Text = "Selection Cache Settings";
			// 
			// groupLineHistoryOptions
			// 
			this.groupLineHistoryOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupLineHistoryOptions.Location = new System.Drawing.Point(3, 13);
			this.groupLineHistoryOptions.Name = "groupLineHistoryOptions";
			this.groupLineHistoryOptions.Size = new System.Drawing.Size(454, 14);
			this.groupLineHistoryOptions.TabIndex = 30;
			this.groupLineHistoryOptions.Text = "Panel History Settings";
			// 
			// BookmarksConfigPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupLineHistoryOptions);
			this.Controls.Add(this.groupLineSelectionCache);
			this.Controls.Add(this.splBtnCleanHistory);
			this.Controls.Add(this.btnClearSelectionCache);
			this.Controls.Add(this.nudHistoryItemCountLimit);
			this.Controls.Add(this.cbSaveAtExit_PanelHistory);
			this.Controls.Add(this.lHistoryCountLimit);
			this.Controls.Add(this.cbSaveAtExit_SelectionCache);
			this.Controls.Add(this.comboTimeSpans);
			this.Controls.Add(this.lCleanupTime);
			this.Name = "BookmarksConfigPanel";
			this.Size = new System.Drawing.Size(466, 317);
			((System.ComponentModel.ISupportInitialize)(this.nudHistoryItemCountLimit)).EndInit();
			this.cmsCleanHistory.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lCleanupTime;
		private UIControls.Configuration.Controls.SelectionCacheComboBox comboTimeSpans;
		private System.Windows.Forms.CheckBox cbSaveAtExit_SelectionCache;
		private System.Windows.Forms.CheckBox cbSaveAtExit_PanelHistory;
		private System.Windows.Forms.Label lHistoryCountLimit;
		private System.Windows.Forms.NumericUpDown nudHistoryItemCountLimit;
		private System.Windows.Forms.Button btnClearSelectionCache;
		private UIControls.Controls.SplitButton splBtnCleanHistory;
		private System.Windows.Forms.ContextMenuStrip cmsCleanHistory;
		private System.Windows.Forms.ToolStripMenuItem tsmiClearHistories;
		private System.Windows.Forms.ToolStripMenuItem tsmiClearPanelHistory;
		private System.Windows.Forms.ToolStripMenuItem tsmiClearCommandLineHistory;
		private UIControls.Controls.GroupLine groupLineSelectionCache;
		private UIControls.Controls.GroupLine groupLineHistoryOptions;
	}
}
