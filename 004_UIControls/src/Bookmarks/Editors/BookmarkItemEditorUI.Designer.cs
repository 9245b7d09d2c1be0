using System;
using Resources;

namespace UIControls.Bookmarks.Editors
{
    partial class BookmarkItemEditorUI
    {
        #region Member Variables

        // Needed by code designer to keep track of its components.
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pbDragAndDrop;
        private Controls.BookmarkTypeComboBox cbType;
        private System.Windows.Forms.TextBox tbTarget;
        private System.Windows.Forms.Label lTarget;
        private System.Windows.Forms.Label lType;

        #endregion

        #region Implementation Protected

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cbType = new UIControls.Bookmarks.Controls.BookmarkTypeComboBox();
            this.tbTarget = new System.Windows.Forms.TextBox();
            this.lTarget = new System.Windows.Forms.Label();
            this.lType = new System.Windows.Forms.Label();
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
            // cbType
            // 
            this.cbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.ItemHeight = 16;
            this.cbType.Location = new System.Drawing.Point(55, 27);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(334, 22);
            this.cbType.TabIndex = 8;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // tbTarget
            // 
            this.tbTarget.AllowDrop = true;
            this.tbTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTarget.Location = new System.Drawing.Point(77, 54);
            this.tbTarget.Name = "tbTarget";
            this.tbTarget.Size = new System.Drawing.Size(312, 20);
            this.tbTarget.TabIndex = 10;
            this.tbTarget.TextChanged += new System.EventHandler(this.tbTarget_TextChanged);
            this.tbTarget.DragDrop += new System.Windows.Forms.DragEventHandler(this.tbTarget_DragDrop);
            this.tbTarget.DragOver += new System.Windows.Forms.DragEventHandler(this.tbTarget_DragOver);
            // 
            // lTarget
            // 
            this.lTarget.Location = new System.Drawing.Point(3, 57);
            this.lTarget.Name = "lTarget";
            this.lTarget.Size = new System.Drawing.Size(51, 13);
            this.lTarget.TabIndex = 9;
            this.lTarget.Text = "Target:";
            this.lTarget.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lType
            // 
            this.lType.Location = new System.Drawing.Point(3, 30);
            this.lType.Name = "lType";
            this.lType.Size = new System.Drawing.Size(51, 13);
            this.lType.TabIndex = 7;
            this.lType.Text = "Type:";
            this.lType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbDragAndDrop
            // 
            this.pbDragAndDrop.Location = new System.Drawing.Point(55, 54);
            this.pbDragAndDrop.Name = "pbDragAndDrop";
            this.pbDragAndDrop.Size = new System.Drawing.Size(20, 20);
            this.pbDragAndDrop.TabIndex = 11;
            this.pbDragAndDrop.TabStop = false;
            // 
            // BookmarkItemEditorUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbDragAndDrop);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.tbTarget);
            this.Controls.Add(this.lTarget);
            this.Controls.Add(this.lType);
            this.Name = "BookmarkItemEditor";
            this.Size = new System.Drawing.Size(392, 77);
            this.Controls.SetChildIndex(this.lTitle, 0);
            this.Controls.SetChildIndex(this.tbTitle, 0);
            this.Controls.SetChildIndex(this.lType, 0);
            this.Controls.SetChildIndex(this.lTarget, 0);
            this.Controls.SetChildIndex(this.tbTarget, 0);
            this.Controls.SetChildIndex(this.cbType, 0);
            this.Controls.SetChildIndex(this.pbDragAndDrop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbDragAndDrop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
