using System.Drawing;
using System.Windows.Forms;
using UIControls;
using UIControls.Controls;

namespace EvteVia.UI
{
    partial class MkDirStartForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lFolderToCreateLabel = new System.Windows.Forms.Label();
            this.tbTargetPath = new System.Windows.Forms.TextBox();
            this.cgbOptions = new UIControls.Controls.CollapsibleGroupbox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpErrorHandling = new System.Windows.Forms.TabPage();
            this.lErrorBehaviorLabel = new System.Windows.Forms.Label();
            this.rbAsk = new System.Windows.Forms.RadioButton();
            this.rbSkipAll = new System.Windows.Forms.RadioButton();
            this.tpAppearance = new System.Windows.Forms.TabPage();
            this.cbDisplayProgressForm = new System.Windows.Forms.CheckBox();
            this.cbPinProgressForm = new System.Windows.Forms.CheckBox();
            this.cbSaveAsDefault = new System.Windows.Forms.CheckBox();
            this.cbDisplayDetailedForm = new System.Windows.Forms.CheckBox();
            this.cgbOptions.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpErrorHandling.SuspendLayout();
            this.tpAppearance.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(337, 154);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Location = new System.Drawing.Point(234, 154);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(97, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lFolderToCreateLabel
            // 
            this.lFolderToCreateLabel.AutoSize = true;
            this.lFolderToCreateLabel.BackColor = Color.Transparent;
            this.lFolderToCreateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFolderToCreateLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lFolderToCreateLabel.Location = new System.Drawing.Point(14, 67);
            this.lFolderToCreateLabel.Name = "lFolderToCreateLabel";
            this.lFolderToCreateLabel.Size = new System.Drawing.Size(105, 20);
            this.lFolderToCreateLabel.TabIndex = 0;
            this.lFolderToCreateLabel.Text = "Folder to create:";
            // 
            // tbTargetPath
            // 
            this.tbTargetPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTargetPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTargetPath.Location = new System.Drawing.Point(17, 91);
            this.tbTargetPath.Name = "tbTargetPath";
            this.tbTargetPath.Size = new System.Drawing.Size(415, 26);
            this.tbTargetPath.TabIndex = 1;
            this.tbTargetPath.TextChanged += new System.EventHandler(this.tbTargetPath_TextChanged);
            // 
            // cgbOptions
            // 
            this.cgbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cgbOptions.BackColor = System.Drawing.Color.Transparent;
            this.cgbOptions.BigSize = new System.Drawing.Size(417, 190);
            this.cgbOptions.Controls.Add(this.tabControl1);
            this.cgbOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cgbOptions.IsClosed = true;
            this.cgbOptions.Location = new System.Drawing.Point(16, 123);
            this.cgbOptions.Margin = new System.Windows.Forms.Padding(4);
            this.cgbOptions.Name = "cgbOptions";
            this.cgbOptions.Size = new System.Drawing.Size(417, 20);
            this.cgbOptions.SmallSize = new System.Drawing.Size(417, 20);
            this.cgbOptions.TabIndex = 2;
            this.cgbOptions.Text = "Options";
            this.cgbOptions.ClosedChanged += new System.EventHandler(this.cgbOptions_ClosedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpErrorHandling);
            this.tabControl1.Controls.Add(this.tpAppearance);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(3, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(411, 164);
            this.tabControl1.TabIndex = 0;
            // 
            // tpErrorHandling
            // 
            this.tpErrorHandling.Controls.Add(this.lErrorBehaviorLabel);
            this.tpErrorHandling.Controls.Add(this.rbAsk);
            this.tpErrorHandling.Controls.Add(this.rbSkipAll);
            this.tpErrorHandling.Location = new System.Drawing.Point(4, 25);
            this.tpErrorHandling.Name = "tpErrorHandling";
            this.tpErrorHandling.Padding = new System.Windows.Forms.Padding(3);
            this.tpErrorHandling.Size = new System.Drawing.Size(403, 135);
            this.tpErrorHandling.TabIndex = 0;
            this.tpErrorHandling.Text = "Error handling";
            this.tpErrorHandling.UseVisualStyleBackColor = true;
            // 
            // lErrorBehaviorLabel
            // 
            this.lErrorBehaviorLabel.AutoSize = true;
            this.lErrorBehaviorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lErrorBehaviorLabel.Location = new System.Drawing.Point(8, 15);
            this.lErrorBehaviorLabel.Name = "lErrorBehaviorLabel";
            this.lErrorBehaviorLabel.Size = new System.Drawing.Size(279, 13);
            this.lErrorBehaviorLabel.TabIndex = 0;
            this.lErrorBehaviorLabel.Text = "In case of any error happened during the process, do this:";
            // 
            // rbAsk
            // 
            this.rbAsk.AutoSize = true;
            this.rbAsk.Checked = true;
            this.rbAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAsk.Location = new System.Drawing.Point(35, 37);
            this.rbAsk.Name = "rbAsk";
            this.rbAsk.Size = new System.Drawing.Size(144, 17);
            this.rbAsk.TabIndex = 1;
            this.rbAsk.TabStop = true;
            this.rbAsk.Text = "Report the failed creation";
            this.rbAsk.UseVisualStyleBackColor = true;
            // 
            // rbSkipAll
            // 
            this.rbSkipAll.AutoSize = true;
            this.rbSkipAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSkipAll.Location = new System.Drawing.Point(35, 63);
            this.rbSkipAll.Name = "rbSkipAll";
            this.rbSkipAll.Size = new System.Drawing.Size(126, 17);
            this.rbSkipAll.TabIndex = 2;
            this.rbSkipAll.Text = "Don\'t report anything.";
            this.rbSkipAll.UseVisualStyleBackColor = true;
            // 
            // tpAppearance
            // 
            this.tpAppearance.Controls.Add(this.cbDisplayProgressForm);
            this.tpAppearance.Controls.Add(this.cbPinProgressForm);
            this.tpAppearance.Controls.Add(this.cbSaveAsDefault);
            this.tpAppearance.Controls.Add(this.cbDisplayDetailedForm);
            this.tpAppearance.Location = new System.Drawing.Point(4, 25);
            this.tpAppearance.Name = "tpAppearance";
            this.tpAppearance.Padding = new System.Windows.Forms.Padding(3);
            this.tpAppearance.Size = new System.Drawing.Size(403, 135);
            this.tpAppearance.TabIndex = 2;
            this.tpAppearance.Text = "Appearance";
            this.tpAppearance.UseVisualStyleBackColor = true;
            // 
            // cbDisplayProgressForm
            // 
            this.cbDisplayProgressForm.AutoSize = true;
            this.cbDisplayProgressForm.Checked = true;
            this.cbDisplayProgressForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDisplayProgressForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayProgressForm.Location = new System.Drawing.Point(10, 15);
            this.cbDisplayProgressForm.Name = "cbDisplayProgressForm";
            this.cbDisplayProgressForm.Size = new System.Drawing.Size(126, 17);
            this.cbDisplayProgressForm.TabIndex = 0;
            this.cbDisplayProgressForm.Text = "Display progress form";
            this.cbDisplayProgressForm.UseVisualStyleBackColor = true;
            this.cbDisplayProgressForm.CheckedChanged += new System.EventHandler(this.cbDisplayProgressForm_CheckedChanged);
            // 
            // cbPinProgressForm
            // 
            this.cbPinProgressForm.AutoSize = true;
            this.cbPinProgressForm.Checked = true;
            this.cbPinProgressForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPinProgressForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPinProgressForm.Location = new System.Drawing.Point(34, 67);
            this.cbPinProgressForm.Name = "cbPinProgressForm";
            this.cbPinProgressForm.Size = new System.Drawing.Size(125, 17);
            this.cbPinProgressForm.TabIndex = 2;
            this.cbPinProgressForm.Text = "Pin the progress form";
            this.cbPinProgressForm.UseVisualStyleBackColor = true;
            this.cbPinProgressForm.CheckedChanged += new System.EventHandler(this.cbPinProgressForm_CheckedChanged);
            // 
            // cbSaveAsDefault
            // 
            this.cbSaveAsDefault.AutoSize = true;
            this.cbSaveAsDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSaveAsDefault.Location = new System.Drawing.Point(10, 111);
            this.cbSaveAsDefault.Name = "cbSaveAsDefault";
            this.cbSaveAsDefault.Size = new System.Drawing.Size(168, 17);
            this.cbSaveAsDefault.TabIndex = 3;
            this.cbSaveAsDefault.Text = "Save these settings as default";
            this.cbSaveAsDefault.UseVisualStyleBackColor = true;
            // 
            // cbDisplayDetailedForm
            // 
            this.cbDisplayDetailedForm.AutoSize = true;
            this.cbDisplayDetailedForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayDetailedForm.Location = new System.Drawing.Point(34, 41);
            this.cbDisplayDetailedForm.Name = "cbDisplayDetailedForm";
            this.cbDisplayDetailedForm.Size = new System.Drawing.Size(166, 17);
            this.cbDisplayDetailedForm.TabIndex = 1;
            this.cbDisplayDetailedForm.Text = "Display detailed progress form";
            this.cbDisplayDetailedForm.UseVisualStyleBackColor = true;
            this.cbDisplayDetailedForm.CheckedChanged += new System.EventHandler(this.cbDisplayDetailedForm_CheckedChanged);
            // 
            // MkDirStartForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(450, 198);
            this.ControlBox = false;
            this.Controls.Add(this.cgbOptions);
            this.Controls.Add(this.lFolderToCreateLabel);
            this.Controls.Add(this.tbTargetPath);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(395, 198);
            this.Name = "MkDirStartForm";
            this.ShowIcon = false;
            this.Text = "Create folder";
            this.cgbOptions.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpErrorHandling.ResumeLayout(false);
            this.tpErrorHandling.PerformLayout();
            this.tpAppearance.ResumeLayout(false);
            this.tpAppearance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button btnCancel;
        private Button btnOK;
        private Label lFolderToCreateLabel;
        private TextBox tbTargetPath;
        private CollapsibleGroupbox cgbOptions;
        private TabControl tabControl1;
        private TabPage tpErrorHandling;
        private Label lErrorBehaviorLabel;
        private RadioButton rbAsk;
        private RadioButton rbSkipAll;
        private TabPage tpAppearance;
        private CheckBox cbDisplayProgressForm;
        private CheckBox cbPinProgressForm;
        private CheckBox cbSaveAsDefault;
        private CheckBox cbDisplayDetailedForm;
    }
}
