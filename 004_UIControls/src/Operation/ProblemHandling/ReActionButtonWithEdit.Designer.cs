namespace UIControls.Operation.ProblemHandling
{
    public partial class ReActionButtonWithEdit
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
            this.lNewName = new System.Windows.Forms.Label();
            this.tbNewName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbApplyForAll = new System.Windows.Forms.CheckBox();
            this.reActionButton1 = new UIControls.Controls.ReActionButton();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // lNewName
            // 
            this.lNewName.AutoSize = true;
            this.lNewName.Location = new System.Drawing.Point(3, 9);
            this.lNewName.Name = "lNewName";
            this.lNewName.Size = new System.Drawing.Size(61, 13);
            this.lNewName.TabIndex = 1;
            this.lNewName.Text = "New name:";
            // 
            // tbNewName
            // 
            this.tbNewName.AcceptsReturn = true;
            this.tbNewName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNewName.Location = new System.Drawing.Point(3, 25);
            this.tbNewName.Name = "tbNewName";
            this.tbNewName.Size = new System.Drawing.Size(294, 20);
            this.tbNewName.TabIndex = 2;
            this.tbNewName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbNewName_KeyUp);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(141, 49);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(222, 49);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbApplyForAll
            // 
            this.cbApplyForAll.AutoSize = true;
            this.cbApplyForAll.Location = new System.Drawing.Point(6, 51);
            this.cbApplyForAll.Name = "cbApplyForAll";
            this.cbApplyForAll.Size = new System.Drawing.Size(98, 17);
            this.cbApplyForAll.TabIndex = 5;
            this.cbApplyForAll.Text = "Apply for similar";
            this.cbApplyForAll.UseVisualStyleBackColor = true;
            // 
            // reActionButton1
            // 
            this.reActionButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reActionButton1.ApplyForSimilarColor = System.Drawing.Color.LimeGreen;
            this.reActionButton1.ApplyForSimilarWidth = 45;
            this.reActionButton1.BackColor = System.Drawing.SystemColors.Control;
            this.reActionButton1.Caption = null;
            this.reActionButton1.CaptionMargin = new System.Windows.Forms.Padding(3, 5, 3, 2);
            this.reActionButton1.Image = null;
            this.reActionButton1.ImageMargin = new System.Windows.Forms.Padding(5);
            this.reActionButton1.Location = new System.Drawing.Point(0, 0);
            this.reActionButton1.Margin = new System.Windows.Forms.Padding(0);
            this.reActionButton1.MouseOverBGColor = System.Drawing.Color.LightSteelBlue;
            this.reActionButton1.Name = "reActionButton1";
            this.reActionButton1.Size = new System.Drawing.Size(300, 45);
            this.reActionButton1.SubItemsColor = System.Drawing.Color.LightSteelBlue;
            this.reActionButton1.SubItemsWidth = 20;
            this.reActionButton1.TabIndex = 0;
            this.reActionButton1.Text = "reActionButton1";
            this.reActionButton1.TextMargin = new System.Windows.Forms.Padding(3, 2, 3, 5);
            this.reActionButton1.Click += new System.EventHandler(this.reActionButton1_Click);
            this.reActionButton1.Resize += new System.EventHandler(this.reActionButton1_Resize);
            // 
            // panelEdit
            // 
            this.panelEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEdit.Controls.Add(this.tbNewName);
            this.panelEdit.Controls.Add(this.cbApplyForAll);
            this.panelEdit.Controls.Add(this.lNewName);
            this.panelEdit.Controls.Add(this.btnCancel);
            this.panelEdit.Controls.Add(this.btnOK);
            this.panelEdit.Location = new System.Drawing.Point(0, 45);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(300, 76);
            this.panelEdit.TabIndex = 6;
            this.panelEdit.Visible = false;
            // 
            // ReActionButtonWithEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.reActionButton1);
            this.Name = "ReActionButtonWithEdit";
            this.Size = new System.Drawing.Size(300, 45);
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
