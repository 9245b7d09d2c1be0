namespace UIControls.Operation.Controls {
	partial class TagListEditor {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.cbDetails = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tagViewAvailable = new TagView();
			this.btnRemoveTag = new System.Windows.Forms.Button();
			this.btnAddTag = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tbTag = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnNewTag = new System.Windows.Forms.Button();
			this.btnDuplicateTag = new System.Windows.Forms.Button();
			this.tagViewSelected = new TagView();
			this.lSelectedTags = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Location = new System.Drawing.Point(3, 251);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(479, 2);
			this.label1.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnOK.Location = new System.Drawing.Point(205, 256);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// cbDetails
			// 
			this.cbDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.cbDetails.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbDetails.FlatAppearance.BorderSize = 0;
			this.cbDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbDetails.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.cbDetails.Location = new System.Drawing.Point(151, 3);
			this.cbDetails.Name = "cbDetails";
			this.cbDetails.Size = new System.Drawing.Size(14, 244);
			this.cbDetails.TabIndex = 3;
			this.cbDetails.Text = "Â\r\nÂ\r\nÂ";
			this.cbDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbDetails.UseVisualStyleBackColor = true;
			this.cbDetails.CheckedChanged += new System.EventHandler(this.cbDetails_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tagViewAvailable);
			this.groupBox1.Controls.Add(this.btnRemoveTag);
			this.groupBox1.Controls.Add(this.btnAddTag);
			this.groupBox1.Location = new System.Drawing.Point(171, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(302, 100);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Existing tags";
			// 
			// tagViewAvailable
			// 
			this.tagViewAvailable.AllowDrop = true;
			this.tagViewAvailable.BackColor = System.Drawing.Color.White;
			this.tagViewAvailable.BorderColor = System.Drawing.Color.Black;
			this.tagViewAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tagViewAvailable.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			this.tagViewAvailable.ItemBackColor = System.Drawing.Color.LightSteelBlue;
			this.tagViewAvailable.ItemBackColor_BadItem = System.Drawing.Color.Red;
			this.tagViewAvailable.ItemBackColor_WithParameters = System.Drawing.Color.DeepSkyBlue;
			this.tagViewAvailable.ItemHeight = 23;
			this.tagViewAvailable.ItemMargin = new System.Windows.Forms.Padding(2);
			this.tagViewAvailable.ItemPadding = new System.Windows.Forms.Padding(3, 1, 13, 1);
			this.tagViewAvailable.Location = new System.Drawing.Point(87, 14);
			this.tagViewAvailable.Name = "tagViewAvailable";
			this.tagViewAvailable.Padding = new System.Windows.Forms.Padding(3);
			this.tagViewAvailable.SelectedTagIndices = new int[0];
			this.tagViewAvailable.Size = new System.Drawing.Size(209, 78);
			this.tagViewAvailable.TabIndex = 2;
			this.tagViewAvailable.Text = "tagView2";
			this.tagViewAvailable.SelectionChanged += new UIControls.Controls.ControlListChanged<int>(this.tagView2_SelectionChanged);
			// 
			// btnRemoveTag
			// 
			this.btnRemoveTag.Location = new System.Drawing.Point(6, 57);
			this.btnRemoveTag.Name = "btnRemoveTag";
			this.btnRemoveTag.Size = new System.Drawing.Size(75, 23);
			this.btnRemoveTag.TabIndex = 1;
			this.btnRemoveTag.Text = "Remove >";
			this.btnRemoveTag.UseVisualStyleBackColor = true;
			this.btnRemoveTag.Click += new System.EventHandler(this.btnRemoveTag_Click);
			// 
			// btnAddTag
			// 
			this.btnAddTag.Location = new System.Drawing.Point(6, 28);
			this.btnAddTag.Name = "btnAddTag";
			this.btnAddTag.Size = new System.Drawing.Size(75, 23);
			this.btnAddTag.TabIndex = 0;
			this.btnAddTag.Text = "< Add";
			this.btnAddTag.UseVisualStyleBackColor = true;
			this.btnAddTag.Click += new System.EventHandler(this.btnAddTag_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.tbTag);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.btnNewTag);
			this.groupBox2.Controls.Add(this.btnDuplicateTag);
			this.groupBox2.Location = new System.Drawing.Point(171, 109);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(302, 138);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Tag editor";
			// 
			// tbTag
			// 
			this.tbTag.HideSelection = false;
			this.tbTag.Location = new System.Drawing.Point(9, 45);
			this.tbTag.Multiline = true;
			this.tbTag.Name = "tbTag";
			this.tbTag.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbTag.Size = new System.Drawing.Size(285, 85);
			this.tbTag.TabIndex = 3;
			this.tbTag.TextChanged += new System.EventHandler(this.tbTag_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Tag:";
			// 
			// btnNewTag
			// 
			this.btnNewTag.Location = new System.Drawing.Point(114, 19);
			this.btnNewTag.Name = "btnNewTag";
			this.btnNewTag.Size = new System.Drawing.Size(75, 23);
			this.btnNewTag.TabIndex = 1;
			this.btnNewTag.Text = "New Tag";
			this.btnNewTag.UseVisualStyleBackColor = true;
			this.btnNewTag.Click += new System.EventHandler(this.btnNewTag_Click);
			// 
			// btnDuplicateTag
			// 
			this.btnDuplicateTag.Location = new System.Drawing.Point(195, 19);
			this.btnDuplicateTag.Name = "btnDuplicateTag";
			this.btnDuplicateTag.Size = new System.Drawing.Size(89, 23);
			this.btnDuplicateTag.TabIndex = 0;
			this.btnDuplicateTag.Text = "Duplicate Tag";
			this.btnDuplicateTag.UseVisualStyleBackColor = true;
			this.btnDuplicateTag.Click += new System.EventHandler(this.btnDuplicateTag_Click);
			// 
			// tagViewSelected
			// 
			this.tagViewSelected.AllowDrop = true;
			this.tagViewSelected.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.tagViewSelected.BackColor = System.Drawing.Color.White;
			this.tagViewSelected.BorderColor = System.Drawing.Color.Black;
			this.tagViewSelected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tagViewSelected.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.tagViewSelected.ItemBackColor = System.Drawing.Color.LightGreen;
			this.tagViewSelected.ItemBackColor_BadItem = System.Drawing.Color.Red;
			this.tagViewSelected.ItemBackColor_WithParameters = System.Drawing.Color.LightBlue;
			this.tagViewSelected.ItemHeight = 23;
			this.tagViewSelected.ItemMargin = new System.Windows.Forms.Padding(2);
			this.tagViewSelected.ItemPadding = new System.Windows.Forms.Padding(3, 1, 13, 1);
			this.tagViewSelected.Location = new System.Drawing.Point(3, 17);
			this.tagViewSelected.Name = "tagViewSelected";
			this.tagViewSelected.Padding = new System.Windows.Forms.Padding(3);
			this.tagViewSelected.SelectedTagIndices = new int[0];
			this.tagViewSelected.Size = new System.Drawing.Size(142, 230);
			this.tagViewSelected.TabIndex = 0;
			this.tagViewSelected.Text = "tagView1";
			// 
			// lSelectedTags
			// 
			this.lSelectedTags.AutoSize = true;
			this.lSelectedTags.Location = new System.Drawing.Point(3, 3);
			this.lSelectedTags.Name = "lSelectedTags";
			this.lSelectedTags.Size = new System.Drawing.Size(75, 13);
			this.lSelectedTags.TabIndex = 4;
			this.lSelectedTags.Text = "Selected tags:";
			// 
			// TagListEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cbDetails);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tagViewSelected);
			this.Controls.Add(this.lSelectedTags);
			this.Name = "TagListEditor";
			this.Size = new System.Drawing.Size(485, 282);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private TagView tagViewSelected;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.CheckBox cbDetails;
		private System.Windows.Forms.GroupBox groupBox1;
		private TagView tagViewAvailable;
		private System.Windows.Forms.Button btnRemoveTag;
		private System.Windows.Forms.Button btnAddTag;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox tbTag;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnNewTag;
		private System.Windows.Forms.Button btnDuplicateTag;
		private System.Windows.Forms.Label lSelectedTags;
	}
}
