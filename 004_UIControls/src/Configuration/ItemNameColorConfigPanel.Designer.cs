namespace UIControls.Configuration
{
  partial class ItemNameColorConfigPanel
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
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "SampleGroup"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, null);
      System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "SampleGroup2"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, null);
      System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "SampleGroup3"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, null);
      this.ilGroupsStates = new System.Windows.Forms.ImageList(this.components);
      this.pbError = new System.Windows.Forms.PictureBox();
      this.tbGroup = new System.Windows.Forms.TextBox();
      this.btnDelete = new System.Windows.Forms.Button();
      this.btnNewGroup = new System.Windows.Forms.Button();
      this.lGroupNameLabel = new System.Windows.Forms.Label();
      this.lHintText = new System.Windows.Forms.Label();
      this.colorPicker1 = new BelbeFen.ColorPicker();
      this.tbFilterExpression = new System.Windows.Forms.TextBox();
      this.lFilterLabel = new System.Windows.Forms.Label();
      this.lColorLabel = new System.Windows.Forms.Label();
      this.lGroupsLabel = new System.Windows.Forms.Label();
      this.lvGroups = new System.Windows.Forms.ListView();
      this.chGroups = new System.Windows.Forms.ColumnHeader();
      this.checkBoxAllowNameColoring = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.pbError)).BeginInit();
      this.SuspendLayout();
      // 
      // ilGroupsStates
      // 
      this.ilGroupsStates.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
      this.ilGroupsStates.ImageSize = new System.Drawing.Size(16, 16);
      this.ilGroupsStates.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // pbError
      // 
      this.pbError.Location = new System.Drawing.Point(389, 31);
      this.pbError.Name = "pbError";
      this.pbError.Size = new System.Drawing.Size(18, 18);
      this.pbError.TabIndex = 11;
      this.pbError.TabStop = false;
      this.pbError.Visible = false;
      this.pbError.MouseEnter += new System.EventHandler(this.pbError_MouseEnter);
      // 
      // tbGroup
      // 
      this.tbGroup.Location = new System.Drawing.Point(274, 30);
      this.tbGroup.Name = "tbGroup";
      this.tbGroup.Size = new System.Drawing.Size(109, 20);
      this.tbGroup.TabIndex = 5;
      this.tbGroup.TextChanged += new System.EventHandler(this.tbGroup_TextChanged);
      this.tbGroup.Validated += new System.EventHandler(this.tbGroup_Validated);
      // 
      // btnDelete
      // 
      this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnDelete.Location = new System.Drawing.Point(79, 253);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(70, 23);
      this.btnDelete.TabIndex = 3;
      this.btnDelete.Text = "Remove";
      this.btnDelete.UseVisualStyleBackColor = true;
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // btnNewGroup
      // 
      this.btnNewGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnNewGroup.Location = new System.Drawing.Point(3, 253);
      this.btnNewGroup.Name = "btnNewGroup";
      this.btnNewGroup.Size = new System.Drawing.Size(70, 23);
      this.btnNewGroup.TabIndex = 2;
      this.btnNewGroup.Text = "New";
      this.btnNewGroup.UseVisualStyleBackColor = true;
      this.btnNewGroup.Click += new System.EventHandler(this.btnNewGroup_Click);
      // 
      // lGroupNameLabel
      // 
      this.lGroupNameLabel.Location = new System.Drawing.Point(156, 28);
      this.lGroupNameLabel.Name = "lGroupNameLabel";
      this.lGroupNameLabel.Size = new System.Drawing.Size(113, 23);
      this.lGroupNameLabel.TabIndex = 4;
      this.lGroupNameLabel.Text = "Group:";
      this.lGroupNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lHintText
      // 
      this.lHintText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lHintText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lHintText.Location = new System.Drawing.Point(153, 206);
      this.lHintText.Name = "lHintText";
      this.lHintText.Size = new System.Drawing.Size(328, 54);
      this.lHintText.TabIndex = 10;
      this.lHintText.Text = "Fill the expression field above with a list of...";
      // 
      // colorPicker1
      // 
      this.colorPicker1.AllowDrop = true;
      this.colorPicker1.Color = System.Drawing.Color.White;
      this.colorPicker1.Location = new System.Drawing.Point(274, 56);
      this.colorPicker1.Name = "colorPicker1";
      this.colorPicker1.Size = new System.Drawing.Size(109, 23);
      this.colorPicker1.TabIndex = 7;
      this.colorPicker1.Text = "colorPicker1";
      this.colorPicker1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker1_ColorChanged);
      // 
      // tbFilterExpression
      // 
      this.tbFilterExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tbFilterExpression.Location = new System.Drawing.Point(153, 118);
      this.tbFilterExpression.Multiline = true;
      this.tbFilterExpression.Name = "tbFilterExpression";
      this.tbFilterExpression.Size = new System.Drawing.Size(325, 85);
      this.tbFilterExpression.TabIndex = 9;
      this.tbFilterExpression.TextChanged += new System.EventHandler(this.tbFilterExpression_TextChanged);
      // 
      // lFilterLabel
      // 
      this.lFilterLabel.Location = new System.Drawing.Point(153, 92);
      this.lFilterLabel.Name = "lFilterLabel";
      this.lFilterLabel.Size = new System.Drawing.Size(170, 23);
      this.lFilterLabel.TabIndex = 8;
      this.lFilterLabel.Text = "Filter expression:";
      this.lFilterLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lColorLabel
      // 
      this.lColorLabel.Location = new System.Drawing.Point(155, 56);
      this.lColorLabel.Name = "lColorLabel";
      this.lColorLabel.Size = new System.Drawing.Size(113, 23);
      this.lColorLabel.TabIndex = 6;
      this.lColorLabel.Text = "Color:";
      this.lColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lGroupsLabel
      // 
      this.lGroupsLabel.Location = new System.Drawing.Point(3, 0);
      this.lGroupsLabel.Name = "lGroupsLabel";
      this.lGroupsLabel.Size = new System.Drawing.Size(82, 23);
      this.lGroupsLabel.TabIndex = 0;
      this.lGroupsLabel.Text = "Groups";
      this.lGroupsLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lvGroups
      // 
      this.lvGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.lvGroups.BackColor = System.Drawing.SystemColors.Window;
      this.lvGroups.BackgroundImageTiled = true;
      this.lvGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chGroups});
      this.lvGroups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lvGroups.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
      this.lvGroups.Location = new System.Drawing.Point(3, 26);
      this.lvGroups.MultiSelect = false;
      this.lvGroups.Name = "lvGroups";
      this.lvGroups.ShowGroups = false;
      this.lvGroups.Size = new System.Drawing.Size(144, 221);
      this.lvGroups.SmallImageList = this.ilGroupsStates;
      this.lvGroups.TabIndex = 1;
      this.lvGroups.UseCompatibleStateImageBehavior = false;
      this.lvGroups.View = System.Windows.Forms.View.Details;
      this.lvGroups.SelectedIndexChanged += new System.EventHandler(this.lvGroups_SelectedIndexChanged);
      // 
      // chGroups
      // 
      this.chGroups.Text = "Groups";
      this.chGroups.Width = 120;
      // 
      // checkBoxAllowNameColoring
      // 
      this.checkBoxAllowNameColoring.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBoxAllowNameColoring.Checked = true;
      this.checkBoxAllowNameColoring.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxAllowNameColoring.Location = new System.Drawing.Point(131, 2);
      this.checkBoxAllowNameColoring.Name = "checkBoxAllowNameColoring";
      this.checkBoxAllowNameColoring.Size = new System.Drawing.Size(157, 23);
      this.checkBoxAllowNameColoring.TabIndex = 12;
      this.checkBoxAllowNameColoring.Text = "Allow name coloring:";
      this.checkBoxAllowNameColoring.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBoxAllowNameColoring.UseVisualStyleBackColor = true;
      this.checkBoxAllowNameColoring.CheckedChanged += new System.EventHandler(this.checkBoxAllowNameColoring_CheckedChanged);
      // 
      // ItemNameColorConfigPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.checkBoxAllowNameColoring);
      this.Controls.Add(this.pbError);
      this.Controls.Add(this.tbGroup);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.btnNewGroup);
      this.Controls.Add(this.lGroupNameLabel);
      this.Controls.Add(this.lHintText);
      this.Controls.Add(this.colorPicker1);
      this.Controls.Add(this.tbFilterExpression);
      this.Controls.Add(this.lFilterLabel);
      this.Controls.Add(this.lColorLabel);
      this.Controls.Add(this.lGroupsLabel);
      this.Controls.Add(this.lvGroups);
      this.Name = "ItemNameColorConfigPanel";
      this.Size = new System.Drawing.Size(484, 281);
      ((System.ComponentModel.ISupportInitialize)(this.pbError)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.ListView lvGroups;
    private System.Windows.Forms.Label lGroupsLabel;
    private System.Windows.Forms.Label lColorLabel;
    private System.Windows.Forms.Label lFilterLabel;
    private System.Windows.Forms.TextBox tbFilterExpression;
    private BelbeFen.ColorPicker colorPicker1;
    private System.Windows.Forms.Label lHintText;
    private System.Windows.Forms.Label lGroupNameLabel;
    private System.Windows.Forms.Button btnNewGroup;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.ColumnHeader chGroups;
    private System.Windows.Forms.TextBox tbGroup;
    private System.Windows.Forms.PictureBox pbError;
    private System.Windows.Forms.ImageList ilGroupsStates;
    private System.Windows.Forms.CheckBox checkBoxAllowNameColoring;
  }
}
