namespace UIControls.Bookmarks.Editors
{
    partial class HistoryItemEditorUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
						this.tbTarget = new System.Windows.Forms.TextBox();
						this.lTarget = new System.Windows.Forms.Label();
						this.pbDragAndDrop = new System.Windows.Forms.PictureBox();
						((System.ComponentModel.ISupportInitialize)(this.pbDragAndDrop)).BeginInit();
						this.SuspendLayout();
						// 
						// tbTitle
						// 
						this.tbTitle.Location = new System.Drawing.Point(54, 3);
						this.tbTitle.Size = new System.Drawing.Size(335, 20);
						// 
						// lTitle
						// 
						this.lTitle.Location = new System.Drawing.Point(3, 6);
						this.lTitle.Size = new System.Drawing.Size(51, 13);
						// 
						// tbTarget
						// 
						this.tbTarget.AllowDrop = true;
						this.tbTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																												| System.Windows.Forms.AnchorStyles.Right)));
						this.tbTarget.Enabled = false;
						this.tbTarget.Location = new System.Drawing.Point(77, 25);
						this.tbTarget.Name = "tbTarget";
						this.tbTarget.Size = new System.Drawing.Size(312, 20);
						this.tbTarget.TabIndex = 10;
						// 
						// lTarget
						// 
						this.lTarget.Location = new System.Drawing.Point(3, 28);
						this.lTarget.Name = "lTarget";
						this.lTarget.Size = new System.Drawing.Size(51, 13);
						this.lTarget.TabIndex = 9;
						this.lTarget.Text = "Target:";
						this.lTarget.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
						// 
						// pbDragAndDrop
						// 
						this.pbDragAndDrop.Enabled = false;
						this.pbDragAndDrop.Location = new System.Drawing.Point(55, 25);
						this.pbDragAndDrop.Name = "pbDragAndDrop";
						this.pbDragAndDrop.Size = new System.Drawing.Size(20, 20);
						this.pbDragAndDrop.TabIndex = 11;
						this.pbDragAndDrop.TabStop = false;
						// 
						// HistoryItemEditorUI
						// 
						this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
						this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
						this.Controls.Add(this.pbDragAndDrop);
						this.Controls.Add(this.tbTarget);
						this.Controls.Add(this.lTarget);
						this.Name = "HistoryItemEditor";
						this.Size = new System.Drawing.Size(392, 47);
						this.Controls.SetChildIndex(this.lTitle, 0);
						this.Controls.SetChildIndex(this.tbTitle, 0);
						this.Controls.SetChildIndex(this.lTarget, 0);
						this.Controls.SetChildIndex(this.tbTarget, 0);
						this.Controls.SetChildIndex(this.pbDragAndDrop, 0);
						((System.ComponentModel.ISupportInitialize)(this.pbDragAndDrop)).EndInit();
						this.ResumeLayout(false);
						this.PerformLayout();

        }

        #endregion

				private System.Windows.Forms.PictureBox pbDragAndDrop;
        private System.Windows.Forms.TextBox tbTarget;
        private System.Windows.Forms.Label lTarget;
    }
}
