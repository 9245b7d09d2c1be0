using System;
using System.Windows.Forms;
using System.Drawing;
using UIControls.Controls;

namespace UIControls.Bookmarks.Editors
{
    partial class AssociationItemEditorUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
                components.Dispose();
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lApplication = new System.Windows.Forms.Label();
            this.lCommand = new System.Windows.Forms.Label();
            this.tbApplication = new System.Windows.Forms.TextBox();
            this.tbCommand = new System.Windows.Forms.TextBox();
            this.lbItemFilter = new UIControls.Controls.ListBoxEx();
            this.lItemFilter = new System.Windows.Forms.Label();
            this.lOrder = new System.Windows.Forms.Label();
            this.nudFilterOrder = new System.Windows.Forms.NumericUpDown();
            this.lFilter = new System.Windows.Forms.Label();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.btnAddFilter = new System.Windows.Forms.Button();
            this.pbDragAndDrop = new System.Windows.Forms.PictureBox();
            this.btnDelFilter = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilterOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDragAndDrop)).BeginInit();
            this.SuspendLayout();
            // 
            // tbTitle
            // 
            this.tbTitle.Location = new System.Drawing.Point(63, 3);
            this.tbTitle.Size = new System.Drawing.Size(238, 20);
            // 
            // lTitle
            // 
            this.lTitle.Location = new System.Drawing.Point(4, 6);
            this.lTitle.Size = new System.Drawing.Size(58, 13);
            // 
            // lApplication
            // 
            this.lApplication.Location = new System.Drawing.Point(1, 32);
            this.lApplication.Name = "lApplication";
            this.lApplication.Size = new System.Drawing.Size(62, 13);
            this.lApplication.TabIndex = 4;
            this.lApplication.Text = "Application:";
            this.lApplication.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lCommand
            // 
            this.lCommand.Location = new System.Drawing.Point(4, 58);
            this.lCommand.Name = "lCommand";
            this.lCommand.Size = new System.Drawing.Size(59, 13);
            this.lCommand.TabIndex = 5;
            this.lCommand.Text = "Command:";
            this.lCommand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbApplication
            // 
            this.tbApplication.AllowDrop = true;
            this.tbApplication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbApplication.Location = new System.Drawing.Point(89, 29);
            this.tbApplication.Name = "tbApplication";
            this.tbApplication.Size = new System.Drawing.Size(212, 20);
            this.tbApplication.TabIndex = 6;
            this.tbApplication.TextChanged += new System.EventHandler(this.tbApplication_TextChanged);
            this.tbApplication.DragDrop += new System.Windows.Forms.DragEventHandler(this.tbApplication_DragDrop);
            this.tbApplication.DragEnter += new System.Windows.Forms.DragEventHandler(this.tbApplication_DragEnter);
            this.tbApplication.DragOver += new System.Windows.Forms.DragEventHandler(this.tbApplication_DragOver);
            // 
            // tbCommand
            // 
            this.tbCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCommand.Location = new System.Drawing.Point(63, 55);
            this.tbCommand.Name = "tbCommand";
            this.tbCommand.Size = new System.Drawing.Size(238, 20);
            this.tbCommand.TabIndex = 7;
            this.tbCommand.TextChanged += new System.EventHandler(this.tbCommand_TextChanged);
            // 
            // lbItemFilter
            // 
            this.lbItemFilter.FormattingEnabled = true;
            this.lbItemFilter.Location = new System.Drawing.Point(8, 101);
            this.lbItemFilter.Name = "lbItemFilter";
            this.lbItemFilter.Size = new System.Drawing.Size(118, 69);
            this.lbItemFilter.TabIndex = 13;
            this.lbItemFilter.SelectedIndexChanged += new System.EventHandler(this.lbItemFilter_SelectedIndexChanged);
            // 
            // lItemFilter
            // 
            this.lItemFilter.AutoSize = true;
            this.lItemFilter.Location = new System.Drawing.Point(5, 85);
            this.lItemFilter.Name = "lItemFilter";
            this.lItemFilter.Size = new System.Drawing.Size(94, 13);
            this.lItemFilter.TabIndex = 14;
            this.lItemFilter.Text = "Handled item filter:";
            // 
            // lOrder
            // 
            this.lOrder.Location = new System.Drawing.Point(132, 151);
            this.lOrder.Name = "lOrder";
            this.lOrder.Size = new System.Drawing.Size(77, 13);
            this.lOrder.TabIndex = 15;
            this.lOrder.Text = "Filter Order:";
            this.lOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudFilterOrder
            // 
            this.nudFilterOrder.Location = new System.Drawing.Point(215, 149);
            this.nudFilterOrder.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudFilterOrder.Name = "nudFilterOrder";
            this.nudFilterOrder.Size = new System.Drawing.Size(61, 20);
            this.nudFilterOrder.TabIndex = 16;
            this.nudFilterOrder.ValueChanged += new System.EventHandler(this.nudFilterOrder_ValueChanged);
            // 
            // lFilter
            // 
            this.lFilter.Location = new System.Drawing.Point(135, 131);
            this.lFilter.Name = "lFilter";
            this.lFilter.Size = new System.Drawing.Size(74, 13);
            this.lFilter.TabIndex = 17;
            this.lFilter.Text = "Filter:";
            this.lFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFilter
            // 
            this.tbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFilter.Location = new System.Drawing.Point(215, 128);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(86, 20);
            this.tbFilter.TabIndex = 18;
            this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
            // 
            // btnAddFilter
            // 
            this.btnAddFilter.Location = new System.Drawing.Point(132, 101);
            this.btnAddFilter.Name = "btnAddFilter";
            this.btnAddFilter.Size = new System.Drawing.Size(80, 23);
            this.btnAddFilter.TabIndex = 19;
            this.btnAddFilter.Text = "Add";
            this.btnAddFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddFilter.UseVisualStyleBackColor = true;
            this.btnAddFilter.Click += new System.EventHandler(this.btnAddFilter_Click);
            // 
            // pbDragAndDrop
            // 
            this.pbDragAndDrop.Location = new System.Drawing.Point(63, 29);
            this.pbDragAndDrop.Name = "pbDragAndDrop";
            this.pbDragAndDrop.Size = new System.Drawing.Size(20, 20);
            this.pbDragAndDrop.TabIndex = 12;
            this.pbDragAndDrop.TabStop = false;
            // 
            // btnDelFilter
            // 
            this.btnDelFilter.Location = new System.Drawing.Point(215, 101);
            this.btnDelFilter.Name = "btnDelFilter";
            this.btnDelFilter.Size = new System.Drawing.Size(80, 23);
            this.btnDelFilter.TabIndex = 20;
            this.btnDelFilter.Text = "Delete";
            this.btnDelFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelFilter.UseVisualStyleBackColor = true;
            this.btnDelFilter.Click += new System.EventHandler(this.btnDelFilter_Click);
            // 
            // AssociationItemEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDelFilter);
            this.Controls.Add(this.btnAddFilter);
            this.Controls.Add(this.tbFilter);
            this.Controls.Add(this.lFilter);
            this.Controls.Add(this.nudFilterOrder);
            this.Controls.Add(this.lOrder);
            this.Controls.Add(this.lItemFilter);
            this.Controls.Add(this.lbItemFilter);
            this.Controls.Add(this.pbDragAndDrop);
            this.Controls.Add(this.tbApplication);
            this.Controls.Add(this.lApplication);
            this.Controls.Add(this.tbCommand);
            this.Controls.Add(this.lCommand);
            this.MinimumSize = new System.Drawing.Size(304, 177);
            this.Name = "AssociationItemEditor";
            this.Size = new System.Drawing.Size(304, 177);
            this.Controls.SetChildIndex(this.lCommand, 0);
            this.Controls.SetChildIndex(this.tbCommand, 0);
            this.Controls.SetChildIndex(this.lApplication, 0);
            this.Controls.SetChildIndex(this.tbApplication, 0);
            this.Controls.SetChildIndex(this.lTitle, 0);
            this.Controls.SetChildIndex(this.tbTitle, 0);
            this.Controls.SetChildIndex(this.pbDragAndDrop, 0);
            this.Controls.SetChildIndex(this.lbItemFilter, 0);
            this.Controls.SetChildIndex(this.lItemFilter, 0);
            this.Controls.SetChildIndex(this.lOrder, 0);
            this.Controls.SetChildIndex(this.nudFilterOrder, 0);
            this.Controls.SetChildIndex(this.lFilter, 0);
            this.Controls.SetChildIndex(this.tbFilter, 0);
            this.Controls.SetChildIndex(this.btnAddFilter, 0);
            this.Controls.SetChildIndex(this.btnDelFilter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nudFilterOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDragAndDrop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lApplication;
        private Label lCommand;
        private TextBox tbApplication;
        private TextBox tbCommand;
        private PictureBox pbDragAndDrop;
        private ListBoxEx lbItemFilter;
        private Label lItemFilter;
        private Label lOrder;
        private NumericUpDown nudFilterOrder;
        private Label lFilter;
        private TextBox tbFilter;
        private Button btnAddFilter;
        private Button btnDelFilter;


    }
}
