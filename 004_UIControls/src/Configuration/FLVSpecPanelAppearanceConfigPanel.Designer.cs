namespace UIControls.Configuration
{
    partial class FLVSpecPanelAppearanceConfigPanel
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
            this.labelPanel = new System.Windows.Forms.Label();
            this.cpTabMouseOverBack = new BelbeFen.ColorPicker();
            this.labelTabMouseOver = new System.Windows.Forms.Label();
            this.cpTabMouseOverText = new BelbeFen.ColorPicker();
            this.cpDetailsTitle = new BelbeFen.ColorPicker();
            this.cpPanelBack = new BelbeFen.ColorPicker();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelBackground = new System.Windows.Forms.Label();
            this.labelText = new System.Windows.Forms.Label();
            this.panelColumnTextColor = new System.Windows.Forms.Panel();
            this.cpPanelText = new BelbeFen.ColorPicker();
            this.cbUseFLVBackgroundImage = new System.Windows.Forms.CheckBox();
            this.cpDetailsName = new BelbeFen.ColorPicker();
            this.cpDetailsValue = new BelbeFen.ColorPicker();
            this.labelValue = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.cpTabBack = new BelbeFen.ColorPicker();
            this.labelNotSelectedTab = new System.Windows.Forms.Label();
            this.cpTabText = new BelbeFen.ColorPicker();
            this.groupLineDetailsPanel = new UIControls.Controls.GroupLine();
            this.groupLineSpecPanel = new UIControls.Controls.GroupLine();
            this.SuspendLayout();
            // 
            // labelPanel
            // 
            this.labelPanel.Location = new System.Drawing.Point(3, 65);
            this.labelPanel.Name = "labelPanel";
            this.labelPanel.Size = new System.Drawing.Size(157, 23);
            this.labelPanel.TabIndex = 18;
            this.labelPanel.Text = "Panel and selected tab:";
            this.labelPanel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cpTabMouseOverBack
            // 
            this.cpTabMouseOverBack.AllowDrop = true;
            this.cpTabMouseOverBack.Color = System.Drawing.SystemColors.ControlText;
            this.cpTabMouseOverBack.Location = new System.Drawing.Point(206, 125);
            this.cpTabMouseOverBack.Name = "cpTabMouseOverBack";
            this.cpTabMouseOverBack.Size = new System.Drawing.Size(34, 23);
            this.cpTabMouseOverBack.TabIndex = 22;
            this.cpTabMouseOverBack.Text = "cpColumnBackColor";
            this.cpTabMouseOverBack.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // labelTabMouseOver
            // 
            this.labelTabMouseOver.Location = new System.Drawing.Point(31, 125);
            this.labelTabMouseOver.Name = "labelTabMouseOver";
            this.labelTabMouseOver.Size = new System.Drawing.Size(129, 23);
            this.labelTabMouseOver.TabIndex = 20;
            this.labelTabMouseOver.Text = "Mouse over tab:";
            this.labelTabMouseOver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cpTabMouseOverText
            // 
            this.cpTabMouseOverText.AllowDrop = true;
            this.cpTabMouseOverText.Color = System.Drawing.SystemColors.ControlText;
            this.cpTabMouseOverText.Location = new System.Drawing.Point(166, 125);
            this.cpTabMouseOverText.Name = "cpTabMouseOverText";
            this.cpTabMouseOverText.Size = new System.Drawing.Size(34, 23);
            this.cpTabMouseOverText.TabIndex = 21;
            this.cpTabMouseOverText.Text = "cpColumnTextColor";
            this.cpTabMouseOverText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpDetailsTitle
            // 
            this.cpDetailsTitle.AllowDrop = true;
            this.cpDetailsTitle.Color = System.Drawing.SystemColors.ControlText;
            this.cpDetailsTitle.Location = new System.Drawing.Point(98, 250);
            this.cpDetailsTitle.Name = "cpDetailsTitle";
            this.cpDetailsTitle.Size = new System.Drawing.Size(34, 23);
            this.cpDetailsTitle.TabIndex = 23;
            this.cpDetailsTitle.Text = "cpBackColor";
            this.cpDetailsTitle.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpPanelBack
            // 
            this.cpPanelBack.AllowDrop = true;
            this.cpPanelBack.Color = System.Drawing.SystemColors.ControlText;
            this.cpPanelBack.Location = new System.Drawing.Point(206, 65);
            this.cpPanelBack.Name = "cpPanelBack";
            this.cpPanelBack.Size = new System.Drawing.Size(34, 23);
            this.cpPanelBack.TabIndex = 19;
            this.cpPanelBack.Text = "cpHeaderBackColor";
            this.cpPanelBack.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(26, 254);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(66, 17);
            this.labelTitle.TabIndex = 38;
            this.labelTitle.Text = "Title:";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBackground
            // 
            this.labelBackground.Location = new System.Drawing.Point(204, 37);
            this.labelBackground.Name = "labelBackground";
            this.labelBackground.Size = new System.Drawing.Size(101, 17);
            this.labelBackground.TabIndex = 37;
            this.labelBackground.Text = "Background";
            this.labelBackground.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(95, 37);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(101, 17);
            this.labelText.TabIndex = 36;
            this.labelText.Text = "Text";
            this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelColumnTextColor
            // 
            this.panelColumnTextColor.Location = new System.Drawing.Point(204, 52);
            this.panelColumnTextColor.Name = "panelColumnTextColor";
            this.panelColumnTextColor.Size = new System.Drawing.Size(38, 101);
            this.panelColumnTextColor.TabIndex = 40;
            // 
            // cpPanelText
            // 
            this.cpPanelText.AllowDrop = true;
            this.cpPanelText.Color = System.Drawing.SystemColors.ControlText;
            this.cpPanelText.Location = new System.Drawing.Point(166, 65);
            this.cpPanelText.Name = "cpPanelText";
            this.cpPanelText.Size = new System.Drawing.Size(34, 23);
            this.cpPanelText.TabIndex = 41;
            this.cpPanelText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cbUseFLVBackgroundImage
            // 
            this.cbUseFLVBackgroundImage.Location = new System.Drawing.Point(123, 161);
            this.cbUseFLVBackgroundImage.Name = "cbUseFLVBackgroundImage";
            this.cbUseFLVBackgroundImage.Size = new System.Drawing.Size(193, 24);
            this.cbUseFLVBackgroundImage.TabIndex = 42;
            this.cbUseFLVBackgroundImage.Text = "Use ListView background image";
            this.cbUseFLVBackgroundImage.UseVisualStyleBackColor = true;
            this.cbUseFLVBackgroundImage.CheckedChanged += new System.EventHandler(this.cbUseFLVBackgroundImage_CheckedChanged);
            // 
            // cpDetailsName
            // 
            this.cpDetailsName.AllowDrop = true;
            this.cpDetailsName.Color = System.Drawing.SystemColors.ControlText;
            this.cpDetailsName.Location = new System.Drawing.Point(229, 250);
            this.cpDetailsName.Name = "cpDetailsName";
            this.cpDetailsName.Size = new System.Drawing.Size(34, 23);
            this.cpDetailsName.TabIndex = 43;
            this.cpDetailsName.Text = "cpBackColor";
            this.cpDetailsName.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpDetailsValue
            // 
            this.cpDetailsValue.AllowDrop = true;
            this.cpDetailsValue.Color = System.Drawing.SystemColors.ControlText;
            this.cpDetailsValue.Location = new System.Drawing.Point(356, 250);
            this.cpDetailsValue.Name = "cpDetailsValue";
            this.cpDetailsValue.Size = new System.Drawing.Size(34, 23);
            this.cpDetailsValue.TabIndex = 44;
            this.cpDetailsValue.Text = "cpBackColor";
            this.cpDetailsValue.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // labelValue
            // 
            this.labelValue.Location = new System.Drawing.Point(284, 254);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(66, 17);
            this.labelValue.TabIndex = 45;
            this.labelValue.Text = "Value:";
            this.labelValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(157, 254);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(66, 17);
            this.labelName.TabIndex = 46;
            this.labelName.Text = "Name:";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cpTabBack
            // 
            this.cpTabBack.AllowDrop = true;
            this.cpTabBack.Color = System.Drawing.SystemColors.ControlText;
            this.cpTabBack.Location = new System.Drawing.Point(206, 95);
            this.cpTabBack.Name = "cpTabBack";
            this.cpTabBack.Size = new System.Drawing.Size(34, 23);
            this.cpTabBack.TabIndex = 49;
            this.cpTabBack.Text = "cpColumnBackColor";
            this.cpTabBack.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // labelNotSelectedTab
            // 
            this.labelNotSelectedTab.Location = new System.Drawing.Point(31, 95);
            this.labelNotSelectedTab.Name = "labelNotSelectedTab";
            this.labelNotSelectedTab.Size = new System.Drawing.Size(129, 23);
            this.labelNotSelectedTab.TabIndex = 47;
            this.labelNotSelectedTab.Text = "Not selected tab:";
            this.labelNotSelectedTab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cpTabText
            // 
            this.cpTabText.AllowDrop = true;
            this.cpTabText.Color = System.Drawing.SystemColors.ControlText;
            this.cpTabText.Location = new System.Drawing.Point(166, 95);
            this.cpTabText.Name = "cpTabText";
            this.cpTabText.Size = new System.Drawing.Size(34, 23);
            this.cpTabText.TabIndex = 48;
            this.cpTabText.Text = "cpColumnTextColor";
            this.cpTabText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // groupLineDetailsPanel
            // 
            this.groupLineDetailsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLineDetailsPanel.Location = new System.Drawing.Point(3, 218);
            this.groupLineDetailsPanel.Name = "groupLineDetailsPanel";
            this.groupLineDetailsPanel.Size = new System.Drawing.Size(473, 14);
            this.groupLineDetailsPanel.TabIndex = 70;
            this.groupLineDetailsPanel.Text = "Details Panel Colors";
            // 
            // groupLineSpecPanel
            // 
            this.groupLineSpecPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLineSpecPanel.Location = new System.Drawing.Point(3, 13);
            this.groupLineSpecPanel.Name = "groupLineSpecPanel";
            this.groupLineSpecPanel.Size = new System.Drawing.Size(473, 14);
            this.groupLineSpecPanel.TabIndex = 71;
            this.groupLineSpecPanel.Text = "Special Panel Appearance";
            // 
            // FLVSpecPanelAppearanceConfigPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupLineSpecPanel);
            this.Controls.Add(this.groupLineDetailsPanel);
            this.Controls.Add(this.cpTabBack);
            this.Controls.Add(this.labelNotSelectedTab);
            this.Controls.Add(this.cpTabText);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.cpDetailsValue);
            this.Controls.Add(this.cpDetailsName);
            this.Controls.Add(this.cbUseFLVBackgroundImage);
            this.Controls.Add(this.cpPanelText);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelBackground);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.labelPanel);
            this.Controls.Add(this.cpTabMouseOverBack);
            this.Controls.Add(this.labelTabMouseOver);
            this.Controls.Add(this.cpTabMouseOverText);
            this.Controls.Add(this.cpDetailsTitle);
            this.Controls.Add(this.cpPanelBack);
            this.Controls.Add(this.panelColumnTextColor);
            this.Name = "FLVSpecPanelAppearanceConfigPanel";
            this.Size = new System.Drawing.Size(476, 374);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        private System.Windows.Forms.Label labelPanel;
        private BelbeFen.ColorPicker cpTabMouseOverBack;
        private System.Windows.Forms.Label labelTabMouseOver;
        private BelbeFen.ColorPicker cpTabMouseOverText;
        private BelbeFen.ColorPicker cpDetailsTitle;
        private BelbeFen.ColorPicker cpPanelBack;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelBackground;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.Panel panelColumnTextColor;
        private BelbeFen.ColorPicker cpPanelText;
        private System.Windows.Forms.CheckBox cbUseFLVBackgroundImage;
        private BelbeFen.ColorPicker cpDetailsName;
        private BelbeFen.ColorPicker cpDetailsValue;
        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.Label labelName;
        private BelbeFen.ColorPicker cpTabBack;
        private System.Windows.Forms.Label labelNotSelectedTab;
        private BelbeFen.ColorPicker cpTabText;
        private UIControls.Controls.GroupLine groupLineDetailsPanel;
        private UIControls.Controls.GroupLine groupLineSpecPanel;
    }
}
