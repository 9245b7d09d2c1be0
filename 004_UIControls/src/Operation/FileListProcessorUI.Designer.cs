using System;
using System.Windows.Forms;

using UIControls.Operations.Controls;
using System.Drawing;
using UIControls.Operation.Controls;
using UIControls.Controls;
using Engine.Operations.Convert;

namespace UIControls.Operation
{
    partial class FileListProcessorUI
    {
        #region Member Variables
        // Needed by code designer to keep track of its components.
        System.ComponentModel.IContainer components = null;
        private UIControls.Operations.Controls.GroupHandlingComboBox cbGrouping;
        private System.Windows.Forms.Label lFolderInfo;
        private System.Windows.Forms.Label lIncludedFields;
        private UIControls.Operations.Controls.FileListFormatterComboBox cbFormatter;
        private System.Windows.Forms.Label lFormatterLabel;
        private UIControls.Operation.Controls.FormatterActionSplitButton btnChangeFormatters;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Label lMessageBoxLabel;
        private UIControls.Controls.BorderedPanel panelQuestion;
        private UIControls.Controls.TagSelectorComboBox comboTagSelector;
        #endregion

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
            this.cbGrouping = new UIControls.Operations.Controls.GroupHandlingComboBox();
            this.lFolderInfo = new System.Windows.Forms.Label();
            this.lIncludedFields = new System.Windows.Forms.Label();
            this.cbFormatter = new UIControls.Operations.Controls.FileListFormatterComboBox();
            this.lFormatterLabel = new System.Windows.Forms.Label();
            this.btnChangeFormatters = new UIControls.Operation.Controls.FormatterActionSplitButton();
            this.panelQuestion = new UIControls.Controls.BorderedPanel();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.lMessageBoxLabel = new System.Windows.Forms.Label();
            this.comboTagSelector = new UIControls.Controls.TagSelectorComboBox();
            this.panelQuestion.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbGrouping
            // 
            this.cbGrouping.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbGrouping.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbGrouping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrouping.EmptyText = null;
            this.cbGrouping.ImageWidth = 0;
            this.cbGrouping.IntegralHeight = false;
            this.cbGrouping.Location = new System.Drawing.Point(144, 58);
            this.cbGrouping.Name = "cbGrouping";
            this.cbGrouping.SelectedItem = Engine.Operations.Convert.GroupHandling.DontUseGrouping;
            this.cbGrouping.Size = new System.Drawing.Size(257, 21);
            this.cbGrouping.TabIndex = 11;
            this.cbGrouping.SelectedIndexChanged += new System.EventHandler(this.cbGrouping_SelectedIndexChanged);
            // 
            // lFolderInfo
            // 
            this.lFolderInfo.Location = new System.Drawing.Point(15, 56);
            this.lFolderInfo.Name = "lFolderInfo";
            this.lFolderInfo.Size = new System.Drawing.Size(123, 23);
            this.lFolderInfo.TabIndex = 9;
            this.lFolderInfo.Text = "Folder information:";
            this.lFolderInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lIncludedFields
            // 
            this.lIncludedFields.Location = new System.Drawing.Point(12, 29);
            this.lIncludedFields.Name = "lIncludedFields";
            this.lIncludedFields.Size = new System.Drawing.Size(126, 23);
            this.lIncludedFields.TabIndex = 8;
            this.lIncludedFields.Text = "Included fields:";
            this.lIncludedFields.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbFormatter
            // 
            this.cbFormatter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFormatter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbFormatter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormatter.EmptyText = "MISSING STRING GROUP";
            this.cbFormatter.ImageWidth = 0;
            this.cbFormatter.IntegralHeight = false;
            this.cbFormatter.Location = new System.Drawing.Point(144, 4);
            this.cbFormatter.Name = "cbFormatter";
            this.cbFormatter.SelectedItem = null;
            this.cbFormatter.Size = new System.Drawing.Size(150, 21);
            this.cbFormatter.TabIndex = 13;
            this.cbFormatter.SelectedIndexChanged += new System.EventHandler(this.cbFormatter_SelectedIndexChanged);
            // 
            // lFormatterLabel
            // 
            this.lFormatterLabel.Location = new System.Drawing.Point(12, 2);
            this.lFormatterLabel.Name = "lFormatterLabel";
            this.lFormatterLabel.Size = new System.Drawing.Size(126, 23);
            this.lFormatterLabel.TabIndex = 12;
            this.lFormatterLabel.Text = "Formatter:";
            this.lFormatterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnChangeFormatters
            // 
            this.btnChangeFormatters.AlwaysShowSplitLine = true;
            this.btnChangeFormatters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeFormatters.DefaultItem = null;
            this.btnChangeFormatters.IsDisplayImage = false;
            this.btnChangeFormatters.IsDisplayText = true;
            this.btnChangeFormatters.Location = new System.Drawing.Point(300, 3);
            this.btnChangeFormatters.Name = "btnChangeFormatters";
            this.btnChangeFormatters.ShowSplit = true;
            this.btnChangeFormatters.Size = new System.Drawing.Size(101, 23);
            this.btnChangeFormatters.TabIndex = 14;
            this.btnChangeFormatters.UseDefaultItem = true;
            this.btnChangeFormatters.UseVisualStyleBackColor = true;
            // 
            // panelQuestion
            // 
            this.panelQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelQuestion.BackColor = System.Drawing.Color.LavenderBlush;
            this.panelQuestion.BorderSides = UIControls.Controls.BorderSides.Horizontal;
            this.panelQuestion.BorderWidth = 3F;
            this.panelQuestion.Controls.Add(this.btnNo);
            this.panelQuestion.Controls.Add(this.btnYes);
            this.panelQuestion.Controls.Add(this.lMessageBoxLabel);
            this.panelQuestion.Location = new System.Drawing.Point(144, 35);
            this.panelQuestion.Name = "panelQuestion";
            this.panelQuestion.Size = new System.Drawing.Size(257, 70);
            this.panelQuestion.TabIndex = 15;
            this.panelQuestion.Visible = false;
            // 
            // btnNo
            // 
            this.btnNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnNo.Location = new System.Drawing.Point(131, 39);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            this.btnYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnYes.Location = new System.Drawing.Point(50, 39);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // lMessageBoxLabel
            // 
            this.lMessageBoxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lMessageBoxLabel.Location = new System.Drawing.Point(3, 4);
            this.lMessageBoxLabel.Name = "lMessageBoxLabel";
            this.lMessageBoxLabel.Size = new System.Drawing.Size(251, 32);
            this.lMessageBoxLabel.TabIndex = 0;
            this.lMessageBoxLabel.Text = "Do you really want to delete this formatter?";
            this.lMessageBoxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboTagSelector
            // 
            this.comboTagSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboTagSelector.Location = new System.Drawing.Point(144, 29);
            this.comboTagSelector.Name = "comboTagSelector";
            this.comboTagSelector.SelectedTags = new Engine.Operations.Convert.Tag[0];
            this.comboTagSelector.Size = new System.Drawing.Size(257, 23);
            this.comboTagSelector.TabIndex = 3;
            this.comboTagSelector.SelectionChanged += new System.EventHandler(this.comboTagSelector_SelectionChanged);
            // 
            // FileListProcessorUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboTagSelector);
            this.Controls.Add(this.btnChangeFormatters);
            this.Controls.Add(this.cbFormatter);
            this.Controls.Add(this.lFormatterLabel);
            this.Controls.Add(this.cbGrouping);
            this.Controls.Add(this.lFolderInfo);
            this.Controls.Add(this.lIncludedFields);
            this.Controls.Add(this.panelQuestion);
            this.Name = "FileListProcessorUI";
            this.Size = new System.Drawing.Size(422, 105);
            this.panelQuestion.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
