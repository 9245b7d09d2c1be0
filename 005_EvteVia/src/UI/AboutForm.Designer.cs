namespace EvteVia.UI
{
    partial class AboutForm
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
            this.lTitle = new System.Windows.Forms.Label();
            this.lVersionLabel = new System.Windows.Forms.Label();
            this.lVersion = new System.Windows.Forms.Label();
            this.lHomepageLabel = new System.Windows.Forms.Label();
            this.llHomepage = new System.Windows.Forms.LinkLabel();
            this.lShortFreeText = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpTabPage1 = new System.Windows.Forms.TabPage();
            this.tbTabPage1 = new System.Windows.Forms.TextBox();
            this.tpTabPage2 = new System.Windows.Forms.TabPage();
            this.tbTabPage2 = new System.Windows.Forms.TextBox();
            this.tpTabPage3 = new System.Windows.Forms.TabPage();
            this.tbTabPage3 = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tpTabPage1.SuspendLayout();
            this.tpTabPage2.SuspendLayout();
            this.tpTabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lTitle
            // 
            this.lTitle.AutoSize = true;
            this.lTitle.BackColor = System.Drawing.Color.Transparent;
            this.lTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTitle.Location = new System.Drawing.Point(12, 35);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(72, 20);
            this.lTitle.TabIndex = 0;
            this.lTitle.Text = "EvteVia";
            // 
            // lVersionLabel
            // 
            this.lVersionLabel.AutoSize = true;
            this.lVersionLabel.BackColor = System.Drawing.Color.Transparent;
            this.lVersionLabel.Location = new System.Drawing.Point(14, 66);
            this.lVersionLabel.Name = "lVersionLabel";
            this.lVersionLabel.Size = new System.Drawing.Size(45, 13);
            this.lVersionLabel.TabIndex = 1;
            this.lVersionLabel.Text = "Version:";
            // 
            // lVersion
            // 
            this.lVersion.AutoSize = true;
            this.lVersion.BackColor = System.Drawing.Color.Transparent;
            this.lVersion.Location = new System.Drawing.Point(110, 66);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(22, 13);
            this.lVersion.TabIndex = 2;
            this.lVersion.Text = "0.0";
            // 
            // lHomepageLabel
            // 
            this.lHomepageLabel.AutoSize = true;
            this.lHomepageLabel.BackColor = System.Drawing.Color.Transparent;
            this.lHomepageLabel.Location = new System.Drawing.Point(14, 87);
            this.lHomepageLabel.Name = "lHomepageLabel";
            this.lHomepageLabel.Size = new System.Drawing.Size(62, 13);
            this.lHomepageLabel.TabIndex = 3;
            this.lHomepageLabel.Text = "Homepage:";
            // 
            // llHomepage
            // 
            this.llHomepage.AutoSize = true;
            this.llHomepage.BackColor = System.Drawing.Color.Transparent;
            this.llHomepage.Location = new System.Drawing.Point(110, 87);
            this.llHomepage.Name = "llHomepage";
            this.llHomepage.Size = new System.Drawing.Size(120, 13);
            this.llHomepage.TabIndex = 4;
            this.llHomepage.TabStop = true;
            this.llHomepage.Text = "http://";
            this.llHomepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llHomepage_LinkClicked);
            // 
            // lShortFreeText
            // 
            this.lShortFreeText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lShortFreeText.BackColor = System.Drawing.Color.Transparent;
            this.lShortFreeText.Location = new System.Drawing.Point(14, 110);
            this.lShortFreeText.Name = "lShortFreeText";
            this.lShortFreeText.Size = new System.Drawing.Size(394, 28);
            this.lShortFreeText.TabIndex = 5;
            this.lShortFreeText.Text = "EvteVia is free.";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpTabPage1);
            this.tabControl1.Controls.Add(this.tpTabPage2);
            this.tabControl1.Controls.Add(this.tpTabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 142);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(396, 150);
            this.tabControl1.TabIndex = 6;
            // 
            // tpTabPage1
            // 
            this.tpTabPage1.Controls.Add(this.tbTabPage1);
            this.tpTabPage1.Location = new System.Drawing.Point(4, 22);
            this.tpTabPage1.Name = "tpTabPage1";
            this.tpTabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tpTabPage1.Size = new System.Drawing.Size(388, 124);
            this.tpTabPage1.TabIndex = 0;
            this.tpTabPage1.Text = "Page 1";
            this.tpTabPage1.UseVisualStyleBackColor = true;
            // 
            // tbTabPage1
            // 
            this.tbTabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTabPage1.Location = new System.Drawing.Point(3, 3);
            this.tbTabPage1.Multiline = true;
            this.tbTabPage1.Name = "tbTabPage1";
            this.tbTabPage1.ReadOnly = true;
            this.tbTabPage1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbTabPage1.Size = new System.Drawing.Size(382, 118);
            this.tbTabPage1.TabIndex = 0;
            // 
            // tpTabPage2
            // 
            this.tpTabPage2.Controls.Add(this.tbTabPage2);
            this.tpTabPage2.Location = new System.Drawing.Point(4, 22);
            this.tpTabPage2.Name = "tpTabPage2";
            this.tpTabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tpTabPage2.Size = new System.Drawing.Size(388, 124);
            this.tpTabPage2.TabIndex = 1;
            this.tpTabPage2.Text = "Page 2";
            this.tpTabPage2.UseVisualStyleBackColor = true;
            // 
            // tbTabPage2
            // 
            this.tbTabPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTabPage2.Location = new System.Drawing.Point(3, 3);
            this.tbTabPage2.Multiline = true;
            this.tbTabPage2.Name = "tbTabPage2";
            this.tbTabPage2.ReadOnly = true;
            this.tbTabPage2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbTabPage2.Size = new System.Drawing.Size(382, 118);
            this.tbTabPage2.TabIndex = 0;
            // 
            // tpTabPage3
            // 
            this.tpTabPage3.Controls.Add(this.tbTabPage3);
            this.tpTabPage3.Location = new System.Drawing.Point(4, 22);
            this.tpTabPage3.Name = "tpTabPage3";
            this.tpTabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tpTabPage3.Size = new System.Drawing.Size(388, 124);
            this.tpTabPage3.TabIndex = 2;
            this.tpTabPage3.Text = "Page 3";
            this.tpTabPage3.UseVisualStyleBackColor = true;
            // 
            // tbTabPage3
            // 
            this.tbTabPage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTabPage3.Location = new System.Drawing.Point(3, 3);
            this.tbTabPage3.Multiline = true;
            this.tbTabPage3.Name = "tbTabPage3";
            this.tbTabPage3.ReadOnly = true;
            this.tbTabPage3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbTabPage3.Size = new System.Drawing.Size(382, 118);
            this.tbTabPage3.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(333, 300);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // AboutForm
            // 
            this.AllowResize = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BottomBarHeight = 30;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 330);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.lVersionLabel);
            this.Controls.Add(this.lVersion);
            this.Controls.Add(this.lHomepageLabel);
            this.Controls.Add(this.llHomepage);
            this.Controls.Add(this.lShortFreeText);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnClose);
            this.DrawBottomBar = true;
            this.DrawTitleBar = true;
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.tabControl1.ResumeLayout(false);
            this.tpTabPage1.ResumeLayout(false);
            this.tpTabPage1.PerformLayout();
            this.tpTabPage2.ResumeLayout(false);
            this.tpTabPage2.PerformLayout();
            this.tpTabPage3.ResumeLayout(false);
            this.tpTabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.Label lVersionLabel;
        private System.Windows.Forms.Label lVersion;
        private System.Windows.Forms.Label lHomepageLabel;
        private System.Windows.Forms.LinkLabel llHomepage;
        private System.Windows.Forms.Label lShortFreeText;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpTabPage1;
        private System.Windows.Forms.TextBox tbTabPage1;
        private System.Windows.Forms.TabPage tpTabPage2;
        private System.Windows.Forms.TextBox tbTabPage2;
        private System.Windows.Forms.TabPage tpTabPage3;
        private System.Windows.Forms.TextBox tbTabPage3;
        private System.Windows.Forms.Button btnClose;
    }
}
