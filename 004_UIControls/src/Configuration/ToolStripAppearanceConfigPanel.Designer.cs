namespace UIControls.Configuration
{
    partial class ToolStripAppearanceConfigPanel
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
            this.groupLineToolStripPanels = new UIControls.Controls.GroupLine();
            this.groupLineToolStripItems = new UIControls.Controls.GroupLine();
            this.labelBackground2 = new System.Windows.Forms.Label();
            this.labelBackground = new System.Windows.Forms.Label();
            this.colorPickerToolStripPanelBack1 = new BelbeFen.ColorPicker();
            this.labelTSPanelGradient = new System.Windows.Forms.Label();
            this.colorPickerDockPanelBack1 = new BelbeFen.ColorPicker();
            this.labelDockPanelGradient = new System.Windows.Forms.Label();
            this.colorPickerDockPanelBack2 = new BelbeFen.ColorPicker();
            this.panelColumnBackColor2 = new System.Windows.Forms.Panel();
            this.colorPickerToolStripPanelBack2 = new BelbeFen.ColorPicker();
            this.colorPickerMenuBack = new BelbeFen.ColorPicker();
            this.labelMenuBackColor = new System.Windows.Forms.Label();
            this.tabControlToolItems = new System.Windows.Forms.TabControl();
            this.tabPageNormalItems = new System.Windows.Forms.TabPage();
            this.colorPickerItemPressedBorder = new BelbeFen.ColorPicker();
            this.labelItemPressed = new System.Windows.Forms.Label();
            this.labelBackground3 = new System.Windows.Forms.Label();
            this.labelBorder = new System.Windows.Forms.Label();
            this.colorPickerItemMouseOverBorder = new BelbeFen.ColorPicker();
            this.labelItemMouseOver = new System.Windows.Forms.Label();
            this.colorPickerSelectedItemBorder = new BelbeFen.ColorPicker();
            this.labelSelectedItem = new System.Windows.Forms.Label();
            this.colorPickerSelectedItemBack = new BelbeFen.ColorPicker();
            this.panelColumnBackColor3 = new System.Windows.Forms.Panel();
            this.colorPickerItemMouseOverBack = new BelbeFen.ColorPicker();
            this.colorPickerItemPressedBack = new BelbeFen.ColorPicker();
            this.colorPickerItemText = new BelbeFen.ColorPicker();
            this.labelItemTextColor = new System.Windows.Forms.Label();
            this.tabPageUsedSpaceIndicator = new System.Windows.Forms.TabPage();
            this.checkBoxUSDisplayAsGradient = new System.Windows.Forms.CheckBox();
            this.colorPickerContainerUSBG = new BelbeFen.ColorPicker();
            this.labelUsedSpaceBG = new System.Windows.Forms.Label();
            this.checkBoxUSDisplayIndicator = new System.Windows.Forms.CheckBox();
            this.colorPickerContainerUSBorder = new BelbeFen.ColorPicker();
            this.labelUsedSpaceBorder = new System.Windows.Forms.Label();
            this.colorPickerContainerUSFull = new BelbeFen.ColorPicker();
            this.colorPickerContainerUSWarn = new BelbeFen.ColorPicker();
            this.colorPickerContainerUSOK = new BelbeFen.ColorPicker();
            this.labelUsedSpaceIndicator = new System.Windows.Forms.Label();
            this.panelColumnBackColor2.SuspendLayout();
            this.tabControlToolItems.SuspendLayout();
            this.tabPageNormalItems.SuspendLayout();
            this.panelColumnBackColor3.SuspendLayout();
            this.tabPageUsedSpaceIndicator.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupLineToolStripPanels
            // 
            this.groupLineToolStripPanels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLineToolStripPanels.Location = new System.Drawing.Point(3, 13);
            this.groupLineToolStripPanels.Name = "groupLineToolStripPanels";
            this.groupLineToolStripPanels.Size = new System.Drawing.Size(481, 14);
            this.groupLineToolStripPanels.TabIndex = 76;
            this.groupLineToolStripPanels.Text = "Toolbar panels";
            // 
            // groupLineToolStripItems
            // 
            this.groupLineToolStripItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLineToolStripItems.Location = new System.Drawing.Point(3, 140);
            this.groupLineToolStripItems.Name = "groupLineToolStripItems";
            this.groupLineToolStripItems.Size = new System.Drawing.Size(481, 14);
            this.groupLineToolStripItems.TabIndex = 77;
            this.groupLineToolStripItems.Text = "Toolbar items";
            // 
            // labelBackground2
            // 
            this.labelBackground2.Location = new System.Drawing.Point(211, 27);
            this.labelBackground2.Name = "labelBackground2";
            this.labelBackground2.Size = new System.Drawing.Size(83, 17);
            this.labelBackground2.TabIndex = 101;
            this.labelBackground2.Text = "Background 2";
            this.labelBackground2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBackground
            // 
            this.labelBackground.Location = new System.Drawing.Point(102, 27);
            this.labelBackground.Name = "labelBackground";
            this.labelBackground.Size = new System.Drawing.Size(101, 17);
            this.labelBackground.TabIndex = 100;
            this.labelBackground.Text = "Background 1";
            this.labelBackground.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colorPickerToolStripPanelBack1
            // 
            this.colorPickerToolStripPanelBack1.AllowDrop = true;
            this.colorPickerToolStripPanelBack1.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerToolStripPanelBack1.Location = new System.Drawing.Point(173, 74);
            this.colorPickerToolStripPanelBack1.Name = "colorPickerToolStripPanelBack1";
            this.colorPickerToolStripPanelBack1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerToolStripPanelBack1.TabIndex = 99;
            this.colorPickerToolStripPanelBack1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // labelTSPanelGradient
            // 
            this.labelTSPanelGradient.Location = new System.Drawing.Point(10, 74);
            this.labelTSPanelGradient.Name = "labelTSPanelGradient";
            this.labelTSPanelGradient.Size = new System.Drawing.Size(157, 23);
            this.labelTSPanelGradient.TabIndex = 98;
            this.labelTSPanelGradient.Text = "Toolbar item panel gradient:";
            this.labelTSPanelGradient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colorPickerDockPanelBack1
            // 
            this.colorPickerDockPanelBack1.AllowDrop = true;
            this.colorPickerDockPanelBack1.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerDockPanelBack1.Location = new System.Drawing.Point(173, 45);
            this.colorPickerDockPanelBack1.Name = "colorPickerDockPanelBack1";
            this.colorPickerDockPanelBack1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerDockPanelBack1.TabIndex = 97;
            this.colorPickerDockPanelBack1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // labelDockPanelGradient
            // 
            this.labelDockPanelGradient.Location = new System.Drawing.Point(10, 45);
            this.labelDockPanelGradient.Name = "labelDockPanelGradient";
            this.labelDockPanelGradient.Size = new System.Drawing.Size(157, 23);
            this.labelDockPanelGradient.TabIndex = 95;
            this.labelDockPanelGradient.Text = "Dock panel gradient:";
            this.labelDockPanelGradient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colorPickerDockPanelBack2
            // 
            this.colorPickerDockPanelBack2.AllowDrop = true;
            this.colorPickerDockPanelBack2.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerDockPanelBack2.Location = new System.Drawing.Point(213, 45);
            this.colorPickerDockPanelBack2.Name = "colorPickerDockPanelBack2";
            this.colorPickerDockPanelBack2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerDockPanelBack2.TabIndex = 96;
            this.colorPickerDockPanelBack2.Text = "cpHeaderBackColor";
            this.colorPickerDockPanelBack2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // panelColumnBackColor2
            // 
            this.panelColumnBackColor2.Controls.Add(this.colorPickerToolStripPanelBack2);
            this.panelColumnBackColor2.Location = new System.Drawing.Point(211, 42);
            this.panelColumnBackColor2.Name = "panelColumnBackColor2";
            this.panelColumnBackColor2.Size = new System.Drawing.Size(38, 58);
            this.panelColumnBackColor2.TabIndex = 102;
            // 
            // colorPickerToolStripPanelBack2
            // 
            this.colorPickerToolStripPanelBack2.AllowDrop = true;
            this.colorPickerToolStripPanelBack2.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerToolStripPanelBack2.Location = new System.Drawing.Point(2, 32);
            this.colorPickerToolStripPanelBack2.Name = "colorPickerToolStripPanelBack2";
            this.colorPickerToolStripPanelBack2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerToolStripPanelBack2.TabIndex = 100;
            this.colorPickerToolStripPanelBack2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // colorPickerMenuBack
            // 
            this.colorPickerMenuBack.AllowDrop = true;
            this.colorPickerMenuBack.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerMenuBack.Location = new System.Drawing.Point(173, 103);
            this.colorPickerMenuBack.Name = "colorPickerMenuBack";
            this.colorPickerMenuBack.Size = new System.Drawing.Size(34, 23);
            this.colorPickerMenuBack.TabIndex = 104;
            this.colorPickerMenuBack.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // labelMenuBackColor
            // 
            this.labelMenuBackColor.Location = new System.Drawing.Point(10, 103);
            this.labelMenuBackColor.Name = "labelMenuBackColor";
            this.labelMenuBackColor.Size = new System.Drawing.Size(157, 23);
            this.labelMenuBackColor.TabIndex = 103;
            this.labelMenuBackColor.Text = "Menu background:";
            this.labelMenuBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControlToolItems
            // 
            this.tabControlToolItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlToolItems.Controls.Add(this.tabPageNormalItems);
            this.tabControlToolItems.Controls.Add(this.tabPageUsedSpaceIndicator);
            this.tabControlToolItems.Location = new System.Drawing.Point(13, 160);
            this.tabControlToolItems.Name = "tabControlToolItems";
            this.tabControlToolItems.SelectedIndex = 0;
            this.tabControlToolItems.Size = new System.Drawing.Size(460, 182);
            this.tabControlToolItems.TabIndex = 125;
            // 
            // tabPageNormalItems
            // 
            this.tabPageNormalItems.Controls.Add(this.colorPickerItemPressedBorder);
            this.tabPageNormalItems.Controls.Add(this.labelItemPressed);
            this.tabPageNormalItems.Controls.Add(this.labelBackground3);
            this.tabPageNormalItems.Controls.Add(this.labelBorder);
            this.tabPageNormalItems.Controls.Add(this.colorPickerItemMouseOverBorder);
            this.tabPageNormalItems.Controls.Add(this.labelItemMouseOver);
            this.tabPageNormalItems.Controls.Add(this.colorPickerSelectedItemBorder);
            this.tabPageNormalItems.Controls.Add(this.labelSelectedItem);
            this.tabPageNormalItems.Controls.Add(this.colorPickerSelectedItemBack);
            this.tabPageNormalItems.Controls.Add(this.panelColumnBackColor3);
            this.tabPageNormalItems.Controls.Add(this.colorPickerItemText);
            this.tabPageNormalItems.Controls.Add(this.labelItemTextColor);
            this.tabPageNormalItems.Location = new System.Drawing.Point(4, 22);
            this.tabPageNormalItems.Name = "tabPageNormalItems";
            this.tabPageNormalItems.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNormalItems.Size = new System.Drawing.Size(452, 156);
            this.tabPageNormalItems.TabIndex = 0;
            this.tabPageNormalItems.Text = "Normal items";
            this.tabPageNormalItems.UseVisualStyleBackColor = true;
            // 
            // colorPickerItemPressedBorder
            // 
            this.colorPickerItemPressedBorder.AllowDrop = true;
            this.colorPickerItemPressedBorder.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerItemPressedBorder.Location = new System.Drawing.Point(178, 119);
            this.colorPickerItemPressedBorder.Name = "colorPickerItemPressedBorder";
            this.colorPickerItemPressedBorder.Size = new System.Drawing.Size(34, 23);
            this.colorPickerItemPressedBorder.TabIndex = 130;
            // 
            // labelItemPressed
            // 
            this.labelItemPressed.Location = new System.Drawing.Point(15, 119);
            this.labelItemPressed.Name = "labelItemPressed";
            this.labelItemPressed.Size = new System.Drawing.Size(157, 23);
            this.labelItemPressed.TabIndex = 129;
            this.labelItemPressed.Text = "Item pressed color:";
            this.labelItemPressed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBackground3
            // 
            this.labelBackground3.Location = new System.Drawing.Point(216, 42);
            this.labelBackground3.Name = "labelBackground3";
            this.labelBackground3.Size = new System.Drawing.Size(83, 17);
            this.labelBackground3.TabIndex = 127;
            this.labelBackground3.Text = "Background";
            this.labelBackground3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBorder
            // 
            this.labelBorder.Location = new System.Drawing.Point(107, 42);
            this.labelBorder.Name = "labelBorder";
            this.labelBorder.Size = new System.Drawing.Size(101, 17);
            this.labelBorder.TabIndex = 126;
            this.labelBorder.Text = "Border";
            this.labelBorder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colorPickerItemMouseOverBorder
            // 
            this.colorPickerItemMouseOverBorder.AllowDrop = true;
            this.colorPickerItemMouseOverBorder.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerItemMouseOverBorder.Location = new System.Drawing.Point(178, 89);
            this.colorPickerItemMouseOverBorder.Name = "colorPickerItemMouseOverBorder";
            this.colorPickerItemMouseOverBorder.Size = new System.Drawing.Size(34, 23);
            this.colorPickerItemMouseOverBorder.TabIndex = 125;
            // 
            // labelItemMouseOver
            // 
            this.labelItemMouseOver.Location = new System.Drawing.Point(15, 89);
            this.labelItemMouseOver.Name = "labelItemMouseOver";
            this.labelItemMouseOver.Size = new System.Drawing.Size(157, 23);
            this.labelItemMouseOver.TabIndex = 124;
            this.labelItemMouseOver.Text = "Item mouse over color:";
            this.labelItemMouseOver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colorPickerSelectedItemBorder
            // 
            this.colorPickerSelectedItemBorder.AllowDrop = true;
            this.colorPickerSelectedItemBorder.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerSelectedItemBorder.Location = new System.Drawing.Point(178, 60);
            this.colorPickerSelectedItemBorder.Name = "colorPickerSelectedItemBorder";
            this.colorPickerSelectedItemBorder.Size = new System.Drawing.Size(34, 23);
            this.colorPickerSelectedItemBorder.TabIndex = 123;
            // 
            // labelSelectedItem
            // 
            this.labelSelectedItem.Location = new System.Drawing.Point(15, 60);
            this.labelSelectedItem.Name = "labelSelectedItem";
            this.labelSelectedItem.Size = new System.Drawing.Size(157, 23);
            this.labelSelectedItem.TabIndex = 121;
            this.labelSelectedItem.Text = "Selected item color:";
            this.labelSelectedItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colorPickerSelectedItemBack
            // 
            this.colorPickerSelectedItemBack.AllowDrop = true;
            this.colorPickerSelectedItemBack.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerSelectedItemBack.Location = new System.Drawing.Point(218, 60);
            this.colorPickerSelectedItemBack.Name = "colorPickerSelectedItemBack";
            this.colorPickerSelectedItemBack.Size = new System.Drawing.Size(34, 23);
            this.colorPickerSelectedItemBack.TabIndex = 122;
            this.colorPickerSelectedItemBack.Text = "cpHeaderBackColor";
            // 
            // panelColumnBackColor3
            // 
            this.panelColumnBackColor3.Controls.Add(this.colorPickerItemMouseOverBack);
            this.panelColumnBackColor3.Controls.Add(this.colorPickerItemPressedBack);
            this.panelColumnBackColor3.Location = new System.Drawing.Point(216, 57);
            this.panelColumnBackColor3.Name = "panelColumnBackColor3";
            this.panelColumnBackColor3.Size = new System.Drawing.Size(38, 90);
            this.panelColumnBackColor3.TabIndex = 128;
            // 
            // colorPickerItemMouseOverBack
            // 
            this.colorPickerItemMouseOverBack.AllowDrop = true;
            this.colorPickerItemMouseOverBack.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerItemMouseOverBack.Location = new System.Drawing.Point(2, 32);
            this.colorPickerItemMouseOverBack.Name = "colorPickerItemMouseOverBack";
            this.colorPickerItemMouseOverBack.Size = new System.Drawing.Size(34, 23);
            this.colorPickerItemMouseOverBack.TabIndex = 100;
            // 
            // colorPickerItemPressedBack
            // 
            this.colorPickerItemPressedBack.AllowDrop = true;
            this.colorPickerItemPressedBack.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerItemPressedBack.Location = new System.Drawing.Point(2, 62);
            this.colorPickerItemPressedBack.Name = "colorPickerItemPressedBack";
            this.colorPickerItemPressedBack.Size = new System.Drawing.Size(34, 23);
            this.colorPickerItemPressedBack.TabIndex = 116;
            // 
            // colorPickerItemText
            // 
            this.colorPickerItemText.AllowDrop = true;
            this.colorPickerItemText.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerItemText.Location = new System.Drawing.Point(178, 11);
            this.colorPickerItemText.Name = "colorPickerItemText";
            this.colorPickerItemText.Size = new System.Drawing.Size(34, 23);
            this.colorPickerItemText.TabIndex = 120;
            // 
            // labelItemTextColor
            // 
            this.labelItemTextColor.Location = new System.Drawing.Point(15, 11);
            this.labelItemTextColor.Name = "labelItemTextColor";
            this.labelItemTextColor.Size = new System.Drawing.Size(157, 23);
            this.labelItemTextColor.TabIndex = 119;
            this.labelItemTextColor.Text = "Item text color:";
            this.labelItemTextColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageUsedSpaceIndicator
            // 
            this.tabPageUsedSpaceIndicator.Controls.Add(this.checkBoxUSDisplayAsGradient);
            this.tabPageUsedSpaceIndicator.Controls.Add(this.colorPickerContainerUSBG);
            this.tabPageUsedSpaceIndicator.Controls.Add(this.labelUsedSpaceBG);
            this.tabPageUsedSpaceIndicator.Controls.Add(this.checkBoxUSDisplayIndicator);
            this.tabPageUsedSpaceIndicator.Controls.Add(this.colorPickerContainerUSBorder);
            this.tabPageUsedSpaceIndicator.Controls.Add(this.labelUsedSpaceBorder);
            this.tabPageUsedSpaceIndicator.Controls.Add(this.colorPickerContainerUSFull);
            this.tabPageUsedSpaceIndicator.Controls.Add(this.colorPickerContainerUSWarn);
            this.tabPageUsedSpaceIndicator.Controls.Add(this.colorPickerContainerUSOK);
            this.tabPageUsedSpaceIndicator.Controls.Add(this.labelUsedSpaceIndicator);
            this.tabPageUsedSpaceIndicator.Location = new System.Drawing.Point(4, 22);
            this.tabPageUsedSpaceIndicator.Name = "tabPageUsedSpaceIndicator";
            this.tabPageUsedSpaceIndicator.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUsedSpaceIndicator.Size = new System.Drawing.Size(452, 156);
            this.tabPageUsedSpaceIndicator.TabIndex = 1;
            this.tabPageUsedSpaceIndicator.Text = "Used space indicator";
            this.tabPageUsedSpaceIndicator.UseVisualStyleBackColor = true;
            // 
            // checkBoxUSDisplayAsGradient
            // 
            this.checkBoxUSDisplayAsGradient.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxUSDisplayAsGradient.Location = new System.Drawing.Point(82, 114);
            this.checkBoxUSDisplayAsGradient.Name = "checkBoxUSDisplayAsGradient";
            this.checkBoxUSDisplayAsGradient.Size = new System.Drawing.Size(168, 24);
            this.checkBoxUSDisplayAsGradient.TabIndex = 134;
            this.checkBoxUSDisplayAsGradient.Text = "Display gradient:";
            this.checkBoxUSDisplayAsGradient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxUSDisplayAsGradient.UseVisualStyleBackColor = true;
            this.checkBoxUSDisplayAsGradient.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // colorPickerContainerUSBG
            // 
            this.colorPickerContainerUSBG.AllowDrop = true;
            this.colorPickerContainerUSBG.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerContainerUSBG.Location = new System.Drawing.Point(236, 36);
            this.colorPickerContainerUSBG.Name = "colorPickerContainerUSBG";
            this.colorPickerContainerUSBG.Size = new System.Drawing.Size(34, 23);
            this.colorPickerContainerUSBG.TabIndex = 133;
            this.colorPickerContainerUSBG.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // labelUsedSpaceBG
            // 
            this.labelUsedSpaceBG.Location = new System.Drawing.Point(11, 36);
            this.labelUsedSpaceBG.Name = "labelUsedSpaceBG";
            this.labelUsedSpaceBG.Size = new System.Drawing.Size(219, 23);
            this.labelUsedSpaceBG.TabIndex = 132;
            this.labelUsedSpaceBG.Text = "Background:";
            this.labelUsedSpaceBG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxUSDisplayIndicator
            // 
            this.checkBoxUSDisplayIndicator.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxUSDisplayIndicator.Location = new System.Drawing.Point(82, 9);
            this.checkBoxUSDisplayIndicator.Name = "checkBoxUSDisplayIndicator";
            this.checkBoxUSDisplayIndicator.Size = new System.Drawing.Size(168, 24);
            this.checkBoxUSDisplayIndicator.TabIndex = 131;
            this.checkBoxUSDisplayIndicator.Text = "Display indicator:";
            this.checkBoxUSDisplayIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxUSDisplayIndicator.UseVisualStyleBackColor = true;
            this.checkBoxUSDisplayIndicator.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // colorPickerContainerUSBorder
            // 
            this.colorPickerContainerUSBorder.AllowDrop = true;
            this.colorPickerContainerUSBorder.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerContainerUSBorder.Location = new System.Drawing.Point(236, 62);
            this.colorPickerContainerUSBorder.Name = "colorPickerContainerUSBorder";
            this.colorPickerContainerUSBorder.Size = new System.Drawing.Size(34, 23);
            this.colorPickerContainerUSBorder.TabIndex = 130;
            // 
            // labelUsedSpaceBorder
            // 
            this.labelUsedSpaceBorder.Location = new System.Drawing.Point(11, 62);
            this.labelUsedSpaceBorder.Name = "labelUsedSpaceBorder";
            this.labelUsedSpaceBorder.Size = new System.Drawing.Size(219, 23);
            this.labelUsedSpaceBorder.TabIndex = 129;
            this.labelUsedSpaceBorder.Text = "Border:";
            this.labelUsedSpaceBorder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colorPickerContainerUSFull
            // 
            this.colorPickerContainerUSFull.AllowDrop = true;
            this.colorPickerContainerUSFull.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerContainerUSFull.Location = new System.Drawing.Point(316, 88);
            this.colorPickerContainerUSFull.Name = "colorPickerContainerUSFull";
            this.colorPickerContainerUSFull.Size = new System.Drawing.Size(34, 23);
            this.colorPickerContainerUSFull.TabIndex = 128;
            // 
            // colorPickerContainerUSWarn
            // 
            this.colorPickerContainerUSWarn.AllowDrop = true;
            this.colorPickerContainerUSWarn.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerContainerUSWarn.Location = new System.Drawing.Point(276, 88);
            this.colorPickerContainerUSWarn.Name = "colorPickerContainerUSWarn";
            this.colorPickerContainerUSWarn.Size = new System.Drawing.Size(34, 23);
            this.colorPickerContainerUSWarn.TabIndex = 127;
            // 
            // colorPickerContainerUSOK
            // 
            this.colorPickerContainerUSOK.AllowDrop = true;
            this.colorPickerContainerUSOK.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerContainerUSOK.Location = new System.Drawing.Point(236, 88);
            this.colorPickerContainerUSOK.Name = "colorPickerContainerUSOK";
            this.colorPickerContainerUSOK.Size = new System.Drawing.Size(34, 23);
            this.colorPickerContainerUSOK.TabIndex = 126;
            // 
            // labelUsedSpaceIndicator
            // 
            this.labelUsedSpaceIndicator.Location = new System.Drawing.Point(11, 88);
            this.labelUsedSpaceIndicator.Name = "labelUsedSpaceIndicator";
            this.labelUsedSpaceIndicator.Size = new System.Drawing.Size(219, 23);
            this.labelUsedSpaceIndicator.TabIndex = 125;
            this.labelUsedSpaceIndicator.Text = "Color gradient:";
            this.labelUsedSpaceIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ToolStripAppearanceConfigPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlToolItems);
            this.Controls.Add(this.colorPickerMenuBack);
            this.Controls.Add(this.labelMenuBackColor);
            this.Controls.Add(this.labelBackground2);
            this.Controls.Add(this.labelBackground);
            this.Controls.Add(this.colorPickerToolStripPanelBack1);
            this.Controls.Add(this.labelTSPanelGradient);
            this.Controls.Add(this.colorPickerDockPanelBack1);
            this.Controls.Add(this.labelDockPanelGradient);
            this.Controls.Add(this.colorPickerDockPanelBack2);
            this.Controls.Add(this.panelColumnBackColor2);
            this.Controls.Add(this.groupLineToolStripItems);
            this.Controls.Add(this.groupLineToolStripPanels);
            this.Name = "ToolStripAppearanceConfigPanel";
            this.Size = new System.Drawing.Size(487, 345);
            this.panelColumnBackColor2.ResumeLayout(false);
            this.tabControlToolItems.ResumeLayout(false);
            this.tabPageNormalItems.ResumeLayout(false);
            this.panelColumnBackColor3.ResumeLayout(false);
            this.tabPageUsedSpaceIndicator.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private UIControls.Controls.GroupLine groupLineToolStripPanels;
        private UIControls.Controls.GroupLine groupLineToolStripItems;
        private System.Windows.Forms.Label labelBackground2;
        private System.Windows.Forms.Label labelBackground;
        private BelbeFen.ColorPicker colorPickerToolStripPanelBack1;
        private System.Windows.Forms.Label labelTSPanelGradient;
        private BelbeFen.ColorPicker colorPickerDockPanelBack1;
        private System.Windows.Forms.Label labelDockPanelGradient;
        private BelbeFen.ColorPicker colorPickerDockPanelBack2;
        private System.Windows.Forms.Panel panelColumnBackColor2;
        private BelbeFen.ColorPicker colorPickerToolStripPanelBack2;
        private BelbeFen.ColorPicker colorPickerMenuBack;
        private System.Windows.Forms.Label labelMenuBackColor;
        private System.Windows.Forms.TabControl tabControlToolItems;
        private System.Windows.Forms.TabPage tabPageNormalItems;
        private System.Windows.Forms.TabPage tabPageUsedSpaceIndicator;
        private BelbeFen.ColorPicker colorPickerItemPressedBorder;
        private System.Windows.Forms.Label labelItemPressed;
        private System.Windows.Forms.Label labelBackground3;
        private System.Windows.Forms.Label labelBorder;
        private BelbeFen.ColorPicker colorPickerItemMouseOverBorder;
        private System.Windows.Forms.Label labelItemMouseOver;
        private BelbeFen.ColorPicker colorPickerSelectedItemBorder;
        private System.Windows.Forms.Label labelSelectedItem;
        private BelbeFen.ColorPicker colorPickerSelectedItemBack;
        private System.Windows.Forms.Panel panelColumnBackColor3;
        private BelbeFen.ColorPicker colorPickerItemMouseOverBack;
        private BelbeFen.ColorPicker colorPickerItemPressedBack;
        private BelbeFen.ColorPicker colorPickerItemText;
        private System.Windows.Forms.Label labelItemTextColor;
        private System.Windows.Forms.CheckBox checkBoxUSDisplayIndicator;
        private BelbeFen.ColorPicker colorPickerContainerUSBorder;
        private System.Windows.Forms.Label labelUsedSpaceBorder;
        private BelbeFen.ColorPicker colorPickerContainerUSFull;
        private BelbeFen.ColorPicker colorPickerContainerUSWarn;
        private BelbeFen.ColorPicker colorPickerContainerUSOK;
        private System.Windows.Forms.Label labelUsedSpaceIndicator;
        private System.Windows.Forms.CheckBox checkBoxUSDisplayAsGradient;
        private BelbeFen.ColorPicker colorPickerContainerUSBG;
        private System.Windows.Forms.Label labelUsedSpaceBG;
    }
}
