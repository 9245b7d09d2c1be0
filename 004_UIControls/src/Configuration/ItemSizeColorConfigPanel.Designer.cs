namespace UIControls.Configuration
{
	partial class ItemSizeColorConfigPanel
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
        this.lColorLabelSmall = new System.Windows.Forms.Label();
        this.lvGroups = new System.Windows.Forms.ListView();
        this.chGroups = new System.Windows.Forms.ColumnHeader();
        this.cpSmallSize = new BelbeFen.ColorPicker();
        this.cpLargeSize = new BelbeFen.ColorPicker();
        this.lColorLabelLarge = new System.Windows.Forms.Label();
        this.checkBoxAllowSizeColoring = new System.Windows.Forms.CheckBox();
        this.groupLineSample = new UIControls.Controls.GroupLine();
        this.groupLineColors = new UIControls.Controls.GroupLine();
        this.SuspendLayout();
        // 
        // lColorLabelSmall
        // 
        this.lColorLabelSmall.Location = new System.Drawing.Point(77, 56);
        this.lColorLabelSmall.Name = "lColorLabelSmall";
        this.lColorLabelSmall.Size = new System.Drawing.Size(113, 23);
        this.lColorLabelSmall.TabIndex = 6;
        this.lColorLabelSmall.Text = "Small size:";
        this.lColorLabelSmall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lvGroups
        // 
        this.lvGroups.BackColor = System.Drawing.SystemColors.Window;
        this.lvGroups.BackgroundImageTiled = true;
        this.lvGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chGroups});
        this.lvGroups.FullRowSelect = true;
        this.lvGroups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.lvGroups.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                    "SampleGroup"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                    "SampleGroup2"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                    "SampleGroup3"}, -1)});
        this.lvGroups.Location = new System.Drawing.Point(196, 135);
        this.lvGroups.MultiSelect = false;
        this.lvGroups.Name = "lvGroups";
        this.lvGroups.ShowGroups = false;
        this.lvGroups.Size = new System.Drawing.Size(137, 142);
        this.lvGroups.TabIndex = 11;
        this.lvGroups.UseCompatibleStateImageBehavior = false;
        this.lvGroups.View = System.Windows.Forms.View.Details;
        // 
        // chGroups
        // 
        this.chGroups.Text = "Groups";
        this.chGroups.Width = 120;
        // 
        // cpSmallSize
        // 
        this.cpSmallSize.AllowDrop = true;
        this.cpSmallSize.Color = System.Drawing.Color.White;
        this.cpSmallSize.Location = new System.Drawing.Point(196, 56);
        this.cpSmallSize.Name = "cpSmallSize";
        this.cpSmallSize.Size = new System.Drawing.Size(109, 23);
        this.cpSmallSize.TabIndex = 7;
        this.cpSmallSize.Text = "colorPicker1";
        this.cpSmallSize.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
        // 
        // cpLargeSize
        // 
        this.cpLargeSize.AllowDrop = true;
        this.cpLargeSize.Color = System.Drawing.Color.White;
        this.cpLargeSize.Location = new System.Drawing.Point(196, 85);
        this.cpLargeSize.Name = "cpLargeSize";
        this.cpLargeSize.Size = new System.Drawing.Size(109, 23);
        this.cpLargeSize.TabIndex = 9;
        this.cpLargeSize.Text = "colorPicker2";
        this.cpLargeSize.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
        // 
        // lColorLabelLarge
        // 
        this.lColorLabelLarge.Location = new System.Drawing.Point(77, 85);
        this.lColorLabelLarge.Name = "lColorLabelLarge";
        this.lColorLabelLarge.Size = new System.Drawing.Size(113, 23);
        this.lColorLabelLarge.TabIndex = 8;
        this.lColorLabelLarge.Text = "Large size:";
        this.lColorLabelLarge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // checkBoxAllowSizeColoring
        // 
        this.checkBoxAllowSizeColoring.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxAllowSizeColoring.Location = new System.Drawing.Point(34, 33);
        this.checkBoxAllowSizeColoring.Name = "checkBoxAllowSizeColoring";
        this.checkBoxAllowSizeColoring.Size = new System.Drawing.Size(175, 19);
        this.checkBoxAllowSizeColoring.TabIndex = 75;
        this.checkBoxAllowSizeColoring.Text = "Allow size coloring:";
        this.checkBoxAllowSizeColoring.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.checkBoxAllowSizeColoring.UseVisualStyleBackColor = true;
        this.checkBoxAllowSizeColoring.CheckedChanged += new System.EventHandler(this.checkBoxAllowSizeColoring_CheckedChanged);
        // 
        // groupLineSample
        // 
        this.groupLineSample.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.groupLineSample.Location = new System.Drawing.Point(3, 115);
        this.groupLineSample.Name = "groupLineSample";
        this.groupLineSample.Size = new System.Drawing.Size(478, 14);
        this.groupLineSample.TabIndex = 73;
        this.groupLineSample.Text = "Sample";
        // 
        // groupLineColors
        // 
        this.groupLineColors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.groupLineColors.Location = new System.Drawing.Point(3, 13);
        this.groupLineColors.Name = "groupLineColors";
        this.groupLineColors.Size = new System.Drawing.Size(478, 14);
        this.groupLineColors.TabIndex = 74;
        this.groupLineColors.Text = "Item Size Colors";
        // 
        // ItemSizeColorConfigPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.checkBoxAllowSizeColoring);
        this.Controls.Add(this.groupLineColors);
        this.Controls.Add(this.groupLineSample);
        this.Controls.Add(this.lvGroups);
        this.Controls.Add(this.cpLargeSize);
        this.Controls.Add(this.lColorLabelLarge);
        this.Controls.Add(this.cpSmallSize);
        this.Controls.Add(this.lColorLabelSmall);
        this.Name = "ItemSizeColorConfigPanel";
        this.Size = new System.Drawing.Size(484, 281);
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label lColorLabelSmall;
    private System.Windows.Forms.ListView lvGroups;
    private System.Windows.Forms.ColumnHeader chGroups;
    private BelbeFen.ColorPicker cpSmallSize;
    private BelbeFen.ColorPicker cpLargeSize;
    private System.Windows.Forms.Label lColorLabelLarge;
    private UIControls.Controls.GroupLine groupLineSample;
    private UIControls.Controls.GroupLine groupLineColors;
		private System.Windows.Forms.CheckBox checkBoxAllowSizeColoring;
	}
}
