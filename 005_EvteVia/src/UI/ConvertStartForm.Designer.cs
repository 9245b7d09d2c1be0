namespace EvteVia.UI
{
    partial class ConvertStartForm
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
            this.cgbOptions = new UIControls.Controls.CollapsibleGroupbox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpResultOptions = new System.Windows.Forms.TabPage();
            this.comboProcessor = new UIControls.Operation.ConvertProcessUIComboBox();
            this.panelProcessorOptions = new System.Windows.Forms.Panel();
            this.lConverterLabel = new System.Windows.Forms.Label();
            this.tpFilterItems = new System.Windows.Forms.TabPage();
            this.lDontCopyDirsExplanationLabel = new System.Windows.Forms.Label();
            this.cbDontCopyDirectories = new System.Windows.Forms.CheckBox();
            this.lLevelsLabel = new System.Windows.Forms.Label();
            this.nudCopyDepthLimit = new System.Windows.Forms.NumericUpDown();
            this.cbLimitCopyDepth = new System.Windows.Forms.CheckBox();
            this.cbDirectoryOptions = new System.Windows.Forms.CheckBox();
            this.cbAttrib_Compressed = new System.Windows.Forms.CheckBox();
            this.cbAttrib_Encrypted = new System.Windows.Forms.CheckBox();
            this.cbAttrib_System = new System.Windows.Forms.CheckBox();
            this.cbAttrib_Hidden = new System.Windows.Forms.CheckBox();
            this.cbAttrib_ReadOnly = new System.Windows.Forms.CheckBox();
            this.cbAttrib_Archive = new System.Windows.Forms.CheckBox();
            this.cbAttributes = new System.Windows.Forms.CheckBox();
            this.dtpDateLimit2 = new System.Windows.Forms.DateTimePicker();
            this.nudSizeLimit2 = new System.Windows.Forms.NumericUpDown();
            this.nudSizeLimit1 = new System.Windows.Forms.NumericUpDown();
            this.dtpDateLimit1 = new System.Windows.Forms.DateTimePicker();
            this.cmbDateFilterType = new System.Windows.Forms.ComboBox();
            this.cbDateFilter = new System.Windows.Forms.CheckBox();
            this.lSizeAndLabel = new System.Windows.Forms.Label();
            this.cmbSizeFilterType = new System.Windows.Forms.ComboBox();
            this.cbSizeFilter = new System.Windows.Forms.CheckBox();
            this.tbNameFilter = new System.Windows.Forms.TextBox();
            this.cbNameFilter = new System.Windows.Forms.CheckBox();
            this.cbEntityType = new System.Windows.Forms.CheckBox();
            this.cmbEntityType = new System.Windows.Forms.ComboBox();
            this.tpExistingItems = new System.Windows.Forms.TabPage();
            this.rbAsk = new System.Windows.Forms.RadioButton();
            this.rbAppend = new System.Windows.Forms.RadioButton();
            this.tbNewName = new System.Windows.Forms.TextBox();
            this.rbRenameTargetFile = new System.Windows.Forms.RadioButton();
            this.rbOverwriteAll = new System.Windows.Forms.RadioButton();
            this.rbCopyWithNewName = new System.Windows.Forms.RadioButton();
            this.rbSkipAll = new System.Windows.Forms.RadioButton();
            this.lExistingItemWhatToDo = new System.Windows.Forms.Label();
            this.tpAppearance = new System.Windows.Forms.TabPage();
            this.cbDisplayProgressForm = new System.Windows.Forms.CheckBox();
            this.cbPinProgressForm = new System.Windows.Forms.CheckBox();
            this.cbSaveAsDefault = new System.Windows.Forms.CheckBox();
            this.cbDisplayDetailedForm = new System.Windows.Forms.CheckBox();
            this.sizeCalculator1 = new UIControls.OperationUI.SizeCalculator();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lTargetLabel = new System.Windows.Forms.Label();
            this.tbTargetPath = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.cgbOptions.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpResultOptions.SuspendLayout();
            this.tpFilterItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopyDepthLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeLimit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeLimit1)).BeginInit();
            this.tpExistingItems.SuspendLayout();
            this.tpAppearance.SuspendLayout();
            this.SuspendLayout();
            // 
            // cgbOptions
            // 
            this.cgbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cgbOptions.BackColor = System.Drawing.Color.Transparent;
            this.cgbOptions.BigSize = new System.Drawing.Size(451, 254);
            this.cgbOptions.Controls.Add(this.tabControl1);
            this.cgbOptions.IsClosed = false;
            this.cgbOptions.Location = new System.Drawing.Point(20, 125);
            this.cgbOptions.Name = "cgbOptions";
            this.cgbOptions.Size = new System.Drawing.Size(451, 254);
            this.cgbOptions.SmallSize = new System.Drawing.Size(451, 21);
            this.cgbOptions.TabIndex = 18;
            this.cgbOptions.Text = "Options";
            this.cgbOptions.ClosedChanged += new System.EventHandler(this.cgbOptions_ClosedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpResultOptions);
            this.tabControl1.Controls.Add(this.tpFilterItems);
            this.tabControl1.Controls.Add(this.tpExistingItems);
            this.tabControl1.Controls.Add(this.tpAppearance);
            this.tabControl1.Location = new System.Drawing.Point(3, 26);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(445, 225);
            this.tabControl1.TabIndex = 0;
            // 
            // tpResultOptions
            // 
            this.tpResultOptions.Controls.Add(this.comboProcessor);
            this.tpResultOptions.Controls.Add(this.panelProcessorOptions);
            this.tpResultOptions.Controls.Add(this.lConverterLabel);
            this.tpResultOptions.Location = new System.Drawing.Point(4, 22);
            this.tpResultOptions.Name = "tpResultOptions";
            this.tpResultOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tpResultOptions.Size = new System.Drawing.Size(437, 199);
            this.tpResultOptions.TabIndex = 0;
            this.tpResultOptions.Text = "Result options";
            this.tpResultOptions.UseVisualStyleBackColor = true;
            // 
            // comboProcessor
            // 
            this.comboProcessor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboProcessor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboProcessor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProcessor.EmptyText = null;
            this.comboProcessor.FormattingEnabled = true;
            this.comboProcessor.Location = new System.Drawing.Point(135, 17);
            this.comboProcessor.Name = "comboProcessor";
            this.comboProcessor.SelectedItem = null;
            this.comboProcessor.Size = new System.Drawing.Size(274, 21);
            this.comboProcessor.TabIndex = 3;
            this.comboProcessor.SelectedIndexChanged += new System.EventHandler(this.convertProcessUIComboBox1_SelectedIndexChanged);
            // 
            // panelProcessorOptions
            // 
            this.panelProcessorOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelProcessorOptions.AutoScroll = true;
            this.panelProcessorOptions.Location = new System.Drawing.Point(3, 44);
            this.panelProcessorOptions.Name = "panelProcessorOptions";
            this.panelProcessorOptions.Size = new System.Drawing.Size(431, 152);
            this.panelProcessorOptions.TabIndex = 2;
            // 
            // lConverterLabel
            // 
            this.lConverterLabel.Location = new System.Drawing.Point(6, 15);
            this.lConverterLabel.Name = "lConverterLabel";
            this.lConverterLabel.Size = new System.Drawing.Size(123, 23);
            this.lConverterLabel.TabIndex = 0;
            this.lConverterLabel.Text = "Output file type:";
            this.lConverterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpFilterItems
            // 
            this.tpFilterItems.AutoScroll = true;
            this.tpFilterItems.Controls.Add(this.lDontCopyDirsExplanationLabel);
            this.tpFilterItems.Controls.Add(this.cbDontCopyDirectories);
            this.tpFilterItems.Controls.Add(this.lLevelsLabel);
            this.tpFilterItems.Controls.Add(this.nudCopyDepthLimit);
            this.tpFilterItems.Controls.Add(this.cbLimitCopyDepth);
            this.tpFilterItems.Controls.Add(this.cbDirectoryOptions);
            this.tpFilterItems.Controls.Add(this.cbAttrib_Compressed);
            this.tpFilterItems.Controls.Add(this.cbAttrib_Encrypted);
            this.tpFilterItems.Controls.Add(this.cbAttrib_System);
            this.tpFilterItems.Controls.Add(this.cbAttrib_Hidden);
            this.tpFilterItems.Controls.Add(this.cbAttrib_ReadOnly);
            this.tpFilterItems.Controls.Add(this.cbAttrib_Archive);
            this.tpFilterItems.Controls.Add(this.cbAttributes);
            this.tpFilterItems.Controls.Add(this.dtpDateLimit2);
            this.tpFilterItems.Controls.Add(this.nudSizeLimit2);
            this.tpFilterItems.Controls.Add(this.nudSizeLimit1);
            this.tpFilterItems.Controls.Add(this.dtpDateLimit1);
            this.tpFilterItems.Controls.Add(this.cmbDateFilterType);
            this.tpFilterItems.Controls.Add(this.cbDateFilter);
            this.tpFilterItems.Controls.Add(this.lSizeAndLabel);
            this.tpFilterItems.Controls.Add(this.cmbSizeFilterType);
            this.tpFilterItems.Controls.Add(this.cbSizeFilter);
            this.tpFilterItems.Controls.Add(this.tbNameFilter);
            this.tpFilterItems.Controls.Add(this.cbNameFilter);
            this.tpFilterItems.Controls.Add(this.cbEntityType);
            this.tpFilterItems.Controls.Add(this.cmbEntityType);
            this.tpFilterItems.Location = new System.Drawing.Point(4, 22);
            this.tpFilterItems.Name = "tpFilterItems";
            this.tpFilterItems.Padding = new System.Windows.Forms.Padding(3);
            this.tpFilterItems.Size = new System.Drawing.Size(437, 199);
            this.tpFilterItems.TabIndex = 1;
            this.tpFilterItems.Text = "Filter options";
            this.tpFilterItems.UseVisualStyleBackColor = true;
            // 
            // lDontCopyDirsExplanationLabel
            // 
            this.lDontCopyDirsExplanationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lDontCopyDirsExplanationLabel.Enabled = false;
            this.lDontCopyDirsExplanationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDontCopyDirsExplanationLabel.Location = new System.Drawing.Point(40, 261);
            this.lDontCopyDirsExplanationLabel.Name = "lDontCopyDirsExplanationLabel";
            this.lDontCopyDirsExplanationLabel.Size = new System.Drawing.Size(342, 45);
            this.lDontCopyDirsExplanationLabel.TabIndex = 56;
            this.lDontCopyDirsExplanationLabel.Text = "All files will be copyed to the target folder without their actual hierarchy. Set" +
                " the renaming copyed file option in the existing items tab if you have items wit" +
                "h the same name.";
            // 
            // cbDontCopyDirectories
            // 
            this.cbDontCopyDirectories.AutoSize = true;
            this.cbDontCopyDirectories.Enabled = false;
            this.cbDontCopyDirectories.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDontCopyDirectories.Location = new System.Drawing.Point(20, 241);
            this.cbDontCopyDirectories.Name = "cbDontCopyDirectories";
            this.cbDontCopyDirectories.Size = new System.Drawing.Size(234, 17);
            this.cbDontCopyDirectories.TabIndex = 55;
            this.cbDontCopyDirectories.Text = "Don\'t copy directory structure, only the items";
            this.cbDontCopyDirectories.UseVisualStyleBackColor = true;
            this.cbDontCopyDirectories.CheckedChanged += new System.EventHandler(this.nudSizeLimit_ValueChanged);
            // 
            // lLevelsLabel
            // 
            this.lLevelsLabel.AutoSize = true;
            this.lLevelsLabel.Enabled = false;
            this.lLevelsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLevelsLabel.Location = new System.Drawing.Point(259, 219);
            this.lLevelsLabel.Name = "lLevelsLabel";
            this.lLevelsLabel.Size = new System.Drawing.Size(37, 13);
            this.lLevelsLabel.TabIndex = 54;
            this.lLevelsLabel.Text = "levels.";
            // 
            // nudCopyDepthLimit
            // 
            this.nudCopyDepthLimit.Enabled = false;
            this.nudCopyDepthLimit.Location = new System.Drawing.Point(208, 215);
            this.nudCopyDepthLimit.Name = "nudCopyDepthLimit";
            this.nudCopyDepthLimit.Size = new System.Drawing.Size(45, 20);
            this.nudCopyDepthLimit.TabIndex = 53;
            this.nudCopyDepthLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCopyDepthLimit.ThousandsSeparator = true;
            this.nudCopyDepthLimit.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudCopyDepthLimit.ValueChanged += new System.EventHandler(this.nudSizeLimit_ValueChanged);
            // 
            // cbLimitCopyDepth
            // 
            this.cbLimitCopyDepth.AutoSize = true;
            this.cbLimitCopyDepth.Enabled = false;
            this.cbLimitCopyDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLimitCopyDepth.Location = new System.Drawing.Point(20, 218);
            this.cbLimitCopyDepth.Name = "cbLimitCopyDepth";
            this.cbLimitCopyDepth.Size = new System.Drawing.Size(118, 17);
            this.cbLimitCopyDepth.TabIndex = 52;
            this.cbLimitCopyDepth.Text = "Limit copy depth to:";
            this.cbLimitCopyDepth.UseVisualStyleBackColor = true;
            this.cbLimitCopyDepth.CheckedChanged += new System.EventHandler(this.nudSizeLimit_ValueChanged);
            // 
            // cbDirectoryOptions
            // 
            this.cbDirectoryOptions.AutoSize = true;
            this.cbDirectoryOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDirectoryOptions.Location = new System.Drawing.Point(6, 196);
            this.cbDirectoryOptions.Name = "cbDirectoryOptions";
            this.cbDirectoryOptions.Size = new System.Drawing.Size(76, 17);
            this.cbDirectoryOptions.TabIndex = 51;
            this.cbDirectoryOptions.Text = "Directories";
            this.cbDirectoryOptions.UseVisualStyleBackColor = true;
            this.cbDirectoryOptions.CheckedChanged += new System.EventHandler(this.cbDirectoryOptions_CheckedChanged);
            // 
            // cbAttrib_Compressed
            // 
            this.cbAttrib_Compressed.AutoSize = true;
            this.cbAttrib_Compressed.Checked = true;
            this.cbAttrib_Compressed.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_Compressed.Enabled = false;
            this.cbAttrib_Compressed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_Compressed.Location = new System.Drawing.Point(290, 170);
            this.cbAttrib_Compressed.Name = "cbAttrib_Compressed";
            this.cbAttrib_Compressed.Size = new System.Drawing.Size(84, 17);
            this.cbAttrib_Compressed.TabIndex = 50;
            this.cbAttrib_Compressed.Text = "Compressed";
            this.cbAttrib_Compressed.ThreeState = true;
            this.cbAttrib_Compressed.UseVisualStyleBackColor = true;
            this.cbAttrib_Compressed.CheckedChanged += new System.EventHandler(this.cbAttrib_Click);
            // 
            // cbAttrib_Encrypted
            // 
            this.cbAttrib_Encrypted.AutoSize = true;
            this.cbAttrib_Encrypted.Checked = true;
            this.cbAttrib_Encrypted.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_Encrypted.Enabled = false;
            this.cbAttrib_Encrypted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_Encrypted.Location = new System.Drawing.Point(290, 147);
            this.cbAttrib_Encrypted.Name = "cbAttrib_Encrypted";
            this.cbAttrib_Encrypted.Size = new System.Drawing.Size(74, 17);
            this.cbAttrib_Encrypted.TabIndex = 49;
            this.cbAttrib_Encrypted.Text = "Encrypted";
            this.cbAttrib_Encrypted.ThreeState = true;
            this.cbAttrib_Encrypted.UseVisualStyleBackColor = true;
            this.cbAttrib_Encrypted.CheckedChanged += new System.EventHandler(this.cbAttrib_Click);
            // 
            // cbAttrib_System
            // 
            this.cbAttrib_System.AutoSize = true;
            this.cbAttrib_System.Checked = true;
            this.cbAttrib_System.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_System.Enabled = false;
            this.cbAttrib_System.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_System.Location = new System.Drawing.Point(202, 170);
            this.cbAttrib_System.Name = "cbAttrib_System";
            this.cbAttrib_System.Size = new System.Drawing.Size(60, 17);
            this.cbAttrib_System.TabIndex = 48;
            this.cbAttrib_System.Text = "System";
            this.cbAttrib_System.ThreeState = true;
            this.cbAttrib_System.UseVisualStyleBackColor = true;
            this.cbAttrib_System.CheckedChanged += new System.EventHandler(this.cbAttrib_Click);
            // 
            // cbAttrib_Hidden
            // 
            this.cbAttrib_Hidden.AutoSize = true;
            this.cbAttrib_Hidden.Checked = true;
            this.cbAttrib_Hidden.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_Hidden.Enabled = false;
            this.cbAttrib_Hidden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_Hidden.Location = new System.Drawing.Point(202, 147);
            this.cbAttrib_Hidden.Name = "cbAttrib_Hidden";
            this.cbAttrib_Hidden.Size = new System.Drawing.Size(60, 17);
            this.cbAttrib_Hidden.TabIndex = 47;
            this.cbAttrib_Hidden.Text = "Hidden";
            this.cbAttrib_Hidden.ThreeState = true;
            this.cbAttrib_Hidden.UseVisualStyleBackColor = true;
            this.cbAttrib_Hidden.CheckedChanged += new System.EventHandler(this.cbAttrib_Click);
            // 
            // cbAttrib_ReadOnly
            // 
            this.cbAttrib_ReadOnly.AutoSize = true;
            this.cbAttrib_ReadOnly.Checked = true;
            this.cbAttrib_ReadOnly.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_ReadOnly.Enabled = false;
            this.cbAttrib_ReadOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_ReadOnly.Location = new System.Drawing.Point(104, 170);
            this.cbAttrib_ReadOnly.Name = "cbAttrib_ReadOnly";
            this.cbAttrib_ReadOnly.Size = new System.Drawing.Size(76, 17);
            this.cbAttrib_ReadOnly.TabIndex = 46;
            this.cbAttrib_ReadOnly.Text = "Read Only";
            this.cbAttrib_ReadOnly.ThreeState = true;
            this.cbAttrib_ReadOnly.UseVisualStyleBackColor = true;
            this.cbAttrib_ReadOnly.CheckedChanged += new System.EventHandler(this.cbAttrib_Click);
            // 
            // cbAttrib_Archive
            // 
            this.cbAttrib_Archive.AutoSize = true;
            this.cbAttrib_Archive.Checked = true;
            this.cbAttrib_Archive.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_Archive.Enabled = false;
            this.cbAttrib_Archive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_Archive.Location = new System.Drawing.Point(104, 147);
            this.cbAttrib_Archive.Name = "cbAttrib_Archive";
            this.cbAttrib_Archive.Size = new System.Drawing.Size(62, 17);
            this.cbAttrib_Archive.TabIndex = 45;
            this.cbAttrib_Archive.Text = "Archive";
            this.cbAttrib_Archive.ThreeState = true;
            this.cbAttrib_Archive.UseVisualStyleBackColor = true;
            this.cbAttrib_Archive.CheckedChanged += new System.EventHandler(this.cbAttrib_Click);
            // 
            // cbAttributes
            // 
            this.cbAttributes.AutoSize = true;
            this.cbAttributes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttributes.Location = new System.Drawing.Point(6, 147);
            this.cbAttributes.Name = "cbAttributes";
            this.cbAttributes.Size = new System.Drawing.Size(70, 17);
            this.cbAttributes.TabIndex = 44;
            this.cbAttributes.Text = "Attributes";
            this.cbAttributes.UseVisualStyleBackColor = true;
            this.cbAttributes.CheckedChanged += new System.EventHandler(this.cbAttributes_CheckedChanged);
            // 
            // dtpDateLimit2
            // 
            this.dtpDateLimit2.CustomFormat = "yyyy. MMMM dd.  HH:mm:ss";
            this.dtpDateLimit2.Enabled = false;
            this.dtpDateLimit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDateLimit2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateLimit2.Location = new System.Drawing.Point(191, 119);
            this.dtpDateLimit2.Name = "dtpDateLimit2";
            this.dtpDateLimit2.Size = new System.Drawing.Size(193, 20);
            this.dtpDateLimit2.TabIndex = 43;
            this.dtpDateLimit2.Visible = false;
            this.dtpDateLimit2.ValueChanged += new System.EventHandler(this.dtpDateLimit_ValueChanged);
            // 
            // nudSizeLimit2
            // 
            this.nudSizeLimit2.Enabled = false;
            this.nudSizeLimit2.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudSizeLimit2.Location = new System.Drawing.Point(312, 63);
            this.nudSizeLimit2.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudSizeLimit2.Name = "nudSizeLimit2";
            this.nudSizeLimit2.Size = new System.Drawing.Size(95, 20);
            this.nudSizeLimit2.TabIndex = 42;
            this.nudSizeLimit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSizeLimit2.ThousandsSeparator = true;
            this.nudSizeLimit2.Value = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudSizeLimit2.Visible = false;
            this.nudSizeLimit2.ValueChanged += new System.EventHandler(this.nudSizeLimit_ValueChanged);
            // 
            // nudSizeLimit1
            // 
            this.nudSizeLimit1.Enabled = false;
            this.nudSizeLimit1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudSizeLimit1.Location = new System.Drawing.Point(190, 63);
            this.nudSizeLimit1.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudSizeLimit1.Name = "nudSizeLimit1";
            this.nudSizeLimit1.Size = new System.Drawing.Size(95, 20);
            this.nudSizeLimit1.TabIndex = 41;
            this.nudSizeLimit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSizeLimit1.ThousandsSeparator = true;
            this.nudSizeLimit1.Value = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudSizeLimit1.ValueChanged += new System.EventHandler(this.nudSizeLimit_ValueChanged);
            // 
            // dtpDateLimit1
            // 
            this.dtpDateLimit1.CustomFormat = "yyyy. MMMM dd.  HH:mm:ss";
            this.dtpDateLimit1.Enabled = false;
            this.dtpDateLimit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDateLimit1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateLimit1.Location = new System.Drawing.Point(191, 93);
            this.dtpDateLimit1.Name = "dtpDateLimit1";
            this.dtpDateLimit1.Size = new System.Drawing.Size(193, 20);
            this.dtpDateLimit1.TabIndex = 40;
            this.dtpDateLimit1.ValueChanged += new System.EventHandler(this.dtpDateLimit_ValueChanged);
            // 
            // cmbDateFilterType
            // 
            this.cmbDateFilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateFilterType.Enabled = false;
            this.cmbDateFilterType.FormattingEnabled = true;
            this.cmbDateFilterType.Items.AddRange(new object[] {
            "Is",
            "Younger then",
            "Older then",
            "Between",
            "Not between"});
            this.cmbDateFilterType.Location = new System.Drawing.Point(64, 92);
            this.cmbDateFilterType.Name = "cmbDateFilterType";
            this.cmbDateFilterType.Size = new System.Drawing.Size(116, 21);
            this.cmbDateFilterType.TabIndex = 39;
            // 
            // cbDateFilter
            // 
            this.cbDateFilter.AutoSize = true;
            this.cbDateFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDateFilter.Location = new System.Drawing.Point(6, 96);
            this.cbDateFilter.Name = "cbDateFilter";
            this.cbDateFilter.Size = new System.Drawing.Size(49, 17);
            this.cbDateFilter.TabIndex = 38;
            this.cbDateFilter.Text = "Date";
            this.cbDateFilter.UseVisualStyleBackColor = true;
            this.cbDateFilter.CheckedChanged += new System.EventHandler(this.cbDateFilter_CheckedChanged);
            // 
            // lSizeAndLabel
            // 
            this.lSizeAndLabel.AutoSize = true;
            this.lSizeAndLabel.Enabled = false;
            this.lSizeAndLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSizeAndLabel.Location = new System.Drawing.Point(287, 67);
            this.lSizeAndLabel.Name = "lSizeAndLabel";
            this.lSizeAndLabel.Size = new System.Drawing.Size(25, 13);
            this.lSizeAndLabel.TabIndex = 37;
            this.lSizeAndLabel.Text = "and";
            this.lSizeAndLabel.Visible = false;
            // 
            // cmbSizeFilterType
            // 
            this.cmbSizeFilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSizeFilterType.Enabled = false;
            this.cmbSizeFilterType.FormattingEnabled = true;
            this.cmbSizeFilterType.Items.AddRange(new object[] {
            "=",
            "<",
            "<=",
            ">",
            ">=",
            "between",
            "not between"});
            this.cmbSizeFilterType.Location = new System.Drawing.Point(64, 62);
            this.cmbSizeFilterType.Name = "cmbSizeFilterType";
            this.cmbSizeFilterType.Size = new System.Drawing.Size(116, 21);
            this.cmbSizeFilterType.TabIndex = 36;
            this.cmbSizeFilterType.SelectedIndexChanged += new System.EventHandler(this.cmbSizeFilterType_SelectedIndexChanged);
            // 
            // cbSizeFilter
            // 
            this.cbSizeFilter.AutoSize = true;
            this.cbSizeFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSizeFilter.Location = new System.Drawing.Point(6, 66);
            this.cbSizeFilter.Name = "cbSizeFilter";
            this.cbSizeFilter.Size = new System.Drawing.Size(46, 17);
            this.cbSizeFilter.TabIndex = 35;
            this.cbSizeFilter.Text = "Size";
            this.cbSizeFilter.UseVisualStyleBackColor = true;
            this.cbSizeFilter.CheckedChanged += new System.EventHandler(this.cbSizeFilter_CheckedChanged);
            // 
            // tbNameFilter
            // 
            this.tbNameFilter.Enabled = false;
            this.tbNameFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNameFilter.Location = new System.Drawing.Point(64, 9);
            this.tbNameFilter.Name = "tbNameFilter";
            this.tbNameFilter.Size = new System.Drawing.Size(343, 20);
            this.tbNameFilter.TabIndex = 33;
            this.tbNameFilter.Text = "*.*";
            this.tbNameFilter.Leave += new System.EventHandler(this.tbNameFilter_Leave);
            // 
            // cbNameFilter
            // 
            this.cbNameFilter.AutoSize = true;
            this.cbNameFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbNameFilter.Location = new System.Drawing.Point(6, 11);
            this.cbNameFilter.Name = "cbNameFilter";
            this.cbNameFilter.Size = new System.Drawing.Size(57, 17);
            this.cbNameFilter.TabIndex = 31;
            this.cbNameFilter.Text = "Name:";
            this.cbNameFilter.UseVisualStyleBackColor = true;
            this.cbNameFilter.CheckedChanged += new System.EventHandler(this.cbNameFilter_CheckedChanged);
            // 
            // cbEntityType
            // 
            this.cbEntityType.AutoSize = true;
            this.cbEntityType.Enabled = false;
            this.cbEntityType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEntityType.Location = new System.Drawing.Point(6, 37);
            this.cbEntityType.Name = "cbEntityType";
            this.cbEntityType.Size = new System.Drawing.Size(53, 17);
            this.cbEntityType.TabIndex = 32;
            this.cbEntityType.Text = "Type:";
            this.cbEntityType.UseVisualStyleBackColor = true;
            // 
            // cmbEntityType
            // 
            this.cmbEntityType.Enabled = false;
            this.cmbEntityType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEntityType.FormattingEnabled = true;
            this.cmbEntityType.Location = new System.Drawing.Point(64, 35);
            this.cmbEntityType.Name = "cmbEntityType";
            this.cmbEntityType.Size = new System.Drawing.Size(343, 21);
            this.cmbEntityType.TabIndex = 34;
            // 
            // tpExistingItems
            // 
            this.tpExistingItems.Controls.Add(this.rbAsk);
            this.tpExistingItems.Controls.Add(this.rbAppend);
            this.tpExistingItems.Controls.Add(this.tbNewName);
            this.tpExistingItems.Controls.Add(this.rbRenameTargetFile);
            this.tpExistingItems.Controls.Add(this.rbOverwriteAll);
            this.tpExistingItems.Controls.Add(this.rbCopyWithNewName);
            this.tpExistingItems.Controls.Add(this.rbSkipAll);
            this.tpExistingItems.Controls.Add(this.lExistingItemWhatToDo);
            this.tpExistingItems.Location = new System.Drawing.Point(4, 22);
            this.tpExistingItems.Name = "tpExistingItems";
            this.tpExistingItems.Padding = new System.Windows.Forms.Padding(3);
            this.tpExistingItems.Size = new System.Drawing.Size(437, 199);
            this.tpExistingItems.TabIndex = 2;
            this.tpExistingItems.Text = "Existing items";
            this.tpExistingItems.UseVisualStyleBackColor = true;
            // 
            // rbAsk
            // 
            this.rbAsk.AutoSize = true;
            this.rbAsk.Checked = true;
            this.rbAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAsk.Location = new System.Drawing.Point(68, 47);
            this.rbAsk.Name = "rbAsk";
            this.rbAsk.Size = new System.Drawing.Size(43, 17);
            this.rbAsk.TabIndex = 18;
            this.rbAsk.TabStop = true;
            this.rbAsk.Text = "Ask";
            this.rbAsk.UseVisualStyleBackColor = true;
            // 
            // rbAppend
            // 
            this.rbAppend.AutoSize = true;
            this.rbAppend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAppend.Location = new System.Drawing.Point(68, 115);
            this.rbAppend.Name = "rbAppend";
            this.rbAppend.Size = new System.Drawing.Size(126, 17);
            this.rbAppend.TabIndex = 17;
            this.rbAppend.Text = "Append to target item";
            this.rbAppend.UseVisualStyleBackColor = true;
            // 
            // tbNewName
            // 
            this.tbNewName.Enabled = false;
            this.tbNewName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNewName.Location = new System.Drawing.Point(200, 148);
            this.tbNewName.Name = "tbNewName";
            this.tbNewName.Size = new System.Drawing.Size(171, 20);
            this.tbNewName.TabIndex = 16;
            this.tbNewName.Text = "* (%d).*";
            // 
            // rbRenameTargetFile
            // 
            this.rbRenameTargetFile.AutoSize = true;
            this.rbRenameTargetFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbRenameTargetFile.Location = new System.Drawing.Point(68, 161);
            this.rbRenameTargetFile.Name = "rbRenameTargetFile";
            this.rbRenameTargetFile.Size = new System.Drawing.Size(120, 17);
            this.rbRenameTargetFile.TabIndex = 15;
            this.rbRenameTargetFile.Text = "Rename target item:";
            this.rbRenameTargetFile.UseVisualStyleBackColor = true;
            // 
            // rbOverwriteAll
            // 
            this.rbOverwriteAll.AutoSize = true;
            this.rbOverwriteAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbOverwriteAll.Location = new System.Drawing.Point(68, 92);
            this.rbOverwriteAll.Name = "rbOverwriteAll";
            this.rbOverwriteAll.Size = new System.Drawing.Size(83, 17);
            this.rbOverwriteAll.TabIndex = 12;
            this.rbOverwriteAll.Text = "Overwrite all";
            this.rbOverwriteAll.UseVisualStyleBackColor = true;
            // 
            // rbCopyWithNewName
            // 
            this.rbCopyWithNewName.AutoSize = true;
            this.rbCopyWithNewName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCopyWithNewName.Location = new System.Drawing.Point(68, 138);
            this.rbCopyWithNewName.Name = "rbCopyWithNewName";
            this.rbCopyWithNewName.Size = new System.Drawing.Size(126, 17);
            this.rbCopyWithNewName.TabIndex = 14;
            this.rbCopyWithNewName.Text = "Copy with new name:";
            this.rbCopyWithNewName.UseVisualStyleBackColor = true;
            // 
            // rbSkipAll
            // 
            this.rbSkipAll.AutoSize = true;
            this.rbSkipAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSkipAll.Location = new System.Drawing.Point(68, 69);
            this.rbSkipAll.Name = "rbSkipAll";
            this.rbSkipAll.Size = new System.Drawing.Size(59, 17);
            this.rbSkipAll.TabIndex = 13;
            this.rbSkipAll.Text = "Skip all";
            this.rbSkipAll.UseVisualStyleBackColor = true;
            // 
            // lExistingItemWhatToDo
            // 
            this.lExistingItemWhatToDo.AutoSize = true;
            this.lExistingItemWhatToDo.Location = new System.Drawing.Point(15, 18);
            this.lExistingItemWhatToDo.Name = "lExistingItemWhatToDo";
            this.lExistingItemWhatToDo.Size = new System.Drawing.Size(207, 13);
            this.lExistingItemWhatToDo.TabIndex = 0;
            this.lExistingItemWhatToDo.Text = "What to do, if the target file already exists?";
            // 
            // tpAppearance
            // 
            this.tpAppearance.Controls.Add(this.cbDisplayProgressForm);
            this.tpAppearance.Controls.Add(this.cbPinProgressForm);
            this.tpAppearance.Controls.Add(this.cbSaveAsDefault);
            this.tpAppearance.Controls.Add(this.cbDisplayDetailedForm);
            this.tpAppearance.Location = new System.Drawing.Point(4, 22);
            this.tpAppearance.Name = "tpAppearance";
            this.tpAppearance.Padding = new System.Windows.Forms.Padding(3);
            this.tpAppearance.Size = new System.Drawing.Size(437, 199);
            this.tpAppearance.TabIndex = 3;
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
            this.cbDisplayProgressForm.TabIndex = 11;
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
            this.cbPinProgressForm.Location = new System.Drawing.Point(33, 67);
            this.cbPinProgressForm.Name = "cbPinProgressForm";
            this.cbPinProgressForm.Size = new System.Drawing.Size(125, 17);
            this.cbPinProgressForm.TabIndex = 9;
            this.cbPinProgressForm.Text = "Pin the progress form";
            this.cbPinProgressForm.UseVisualStyleBackColor = true;
            this.cbPinProgressForm.CheckedChanged += new System.EventHandler(this.cbPinProgressForm_CheckedChanged);
            // 
            // cbSaveAsDefault
            // 
            this.cbSaveAsDefault.AutoSize = true;
            this.cbSaveAsDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSaveAsDefault.Location = new System.Drawing.Point(10, 174);
            this.cbSaveAsDefault.Name = "cbSaveAsDefault";
            this.cbSaveAsDefault.Size = new System.Drawing.Size(168, 17);
            this.cbSaveAsDefault.TabIndex = 10;
            this.cbSaveAsDefault.Text = "Save these settings as default";
            this.cbSaveAsDefault.UseVisualStyleBackColor = true;
            // 
            // cbDisplayDetailedForm
            // 
            this.cbDisplayDetailedForm.AutoSize = true;
            this.cbDisplayDetailedForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayDetailedForm.Location = new System.Drawing.Point(33, 41);
            this.cbDisplayDetailedForm.Name = "cbDisplayDetailedForm";
            this.cbDisplayDetailedForm.Size = new System.Drawing.Size(166, 17);
            this.cbDisplayDetailedForm.TabIndex = 8;
            this.cbDisplayDetailedForm.Text = "Display detailed progress form";
            this.cbDisplayDetailedForm.UseVisualStyleBackColor = true;
            this.cbDisplayDetailedForm.CheckedChanged += new System.EventHandler(this.cbDisplayDetailedForm_CheckedChanged);
            // 
            // sizeCalculator1
            // 
            this.sizeCalculator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sizeCalculator1.BackColor = System.Drawing.Color.Transparent;
            this.sizeCalculator1.Location = new System.Drawing.Point(13, 386);
            this.sizeCalculator1.Name = "sizeCalculator1";
            this.sizeCalculator1.Size = new System.Drawing.Size(189, 36);
            this.sizeCalculator1.TabIndex = 17;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(378, 390);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 28);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lTargetLabel
            // 
            this.lTargetLabel.AutoSize = true;
            this.lTargetLabel.BackColor = System.Drawing.Color.Transparent;
            this.lTargetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTargetLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lTargetLabel.Location = new System.Drawing.Point(16, 69);
            this.lTargetLabel.Name = "lTargetLabel";
            this.lTargetLabel.Size = new System.Drawing.Size(83, 20);
            this.lTargetLabel.TabIndex = 13;
            this.lTargetLabel.Text = "Target file:";
            // 
            // tbTargetPath
            // 
            this.tbTargetPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTargetPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTargetPath.Location = new System.Drawing.Point(19, 93);
            this.tbTargetPath.Name = "tbTargetPath";
            this.tbTargetPath.Size = new System.Drawing.Size(452, 26);
            this.tbTargetPath.TabIndex = 14;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Location = new System.Drawing.Point(275, 390);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(97, 28);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ConvertStartForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(491, 434);
            this.Controls.Add(this.cgbOptions);
            this.Controls.Add(this.sizeCalculator1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lTargetLabel);
            this.Controls.Add(this.tbTargetPath);
            this.Controls.Add(this.btnOK);
            this.Name = "ConvertStartForm";
            this.Text = "Export selection";
            this.cgbOptions.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpResultOptions.ResumeLayout(false);
            this.tpFilterItems.ResumeLayout(false);
            this.tpFilterItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopyDepthLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeLimit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeLimit1)).EndInit();
            this.tpExistingItems.ResumeLayout(false);
            this.tpExistingItems.PerformLayout();
            this.tpAppearance.ResumeLayout(false);
            this.tpAppearance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UIControls.OperationUI.SizeCalculator sizeCalculator1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lTargetLabel;
        private System.Windows.Forms.TextBox tbTargetPath;
        private System.Windows.Forms.Button btnOK;
        private UIControls.Controls.CollapsibleGroupbox cgbOptions;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpResultOptions;
        private System.Windows.Forms.TabPage tpFilterItems;
        private System.Windows.Forms.Label lDontCopyDirsExplanationLabel;
        private System.Windows.Forms.CheckBox cbDontCopyDirectories;
        private System.Windows.Forms.Label lLevelsLabel;
        private System.Windows.Forms.NumericUpDown nudCopyDepthLimit;
        private System.Windows.Forms.CheckBox cbLimitCopyDepth;
        private System.Windows.Forms.CheckBox cbDirectoryOptions;
        private System.Windows.Forms.CheckBox cbAttrib_Compressed;
        private System.Windows.Forms.CheckBox cbAttrib_Encrypted;
        private System.Windows.Forms.CheckBox cbAttrib_System;
        private System.Windows.Forms.CheckBox cbAttrib_Hidden;
        private System.Windows.Forms.CheckBox cbAttrib_ReadOnly;
        private System.Windows.Forms.CheckBox cbAttrib_Archive;
        private System.Windows.Forms.CheckBox cbAttributes;
        private System.Windows.Forms.DateTimePicker dtpDateLimit2;
        private System.Windows.Forms.NumericUpDown nudSizeLimit2;
        private System.Windows.Forms.NumericUpDown nudSizeLimit1;
        private System.Windows.Forms.DateTimePicker dtpDateLimit1;
        private System.Windows.Forms.ComboBox cmbDateFilterType;
        private System.Windows.Forms.CheckBox cbDateFilter;
        private System.Windows.Forms.Label lSizeAndLabel;
        private System.Windows.Forms.ComboBox cmbSizeFilterType;
        private System.Windows.Forms.CheckBox cbSizeFilter;
        private System.Windows.Forms.TextBox tbNameFilter;
        private System.Windows.Forms.CheckBox cbNameFilter;
        private System.Windows.Forms.CheckBox cbEntityType;
        private System.Windows.Forms.ComboBox cmbEntityType;
        private System.Windows.Forms.Label lConverterLabel;
        private System.Windows.Forms.TabPage tpExistingItems;
        private System.Windows.Forms.Label lExistingItemWhatToDo;
        private System.Windows.Forms.Panel panelProcessorOptions;
        private UIControls.Operation.ConvertProcessUIComboBox comboProcessor;
        private System.Windows.Forms.TabPage tpAppearance;
        private System.Windows.Forms.CheckBox cbDisplayProgressForm;
        private System.Windows.Forms.CheckBox cbPinProgressForm;
        private System.Windows.Forms.CheckBox cbSaveAsDefault;
        private System.Windows.Forms.CheckBox cbDisplayDetailedForm;
        private System.Windows.Forms.RadioButton rbAsk;
        private System.Windows.Forms.RadioButton rbAppend;
        private System.Windows.Forms.TextBox tbNewName;
        private System.Windows.Forms.RadioButton rbRenameTargetFile;
        private System.Windows.Forms.RadioButton rbOverwriteAll;
        private System.Windows.Forms.RadioButton rbCopyWithNewName;
        private System.Windows.Forms.RadioButton rbSkipAll;
    }
}
