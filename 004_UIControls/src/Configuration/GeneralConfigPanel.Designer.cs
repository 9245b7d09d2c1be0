namespace UIControls.Configuration
{
  partial class GeneralConfigPanel
  {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponentenentwickler generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.lLanguageLabel = new System.Windows.Forms.Label();
      this.cbLanguage = new System.Windows.Forms.ComboBox();
      this.comboUpdateFrequency = new UIControls.Configuration.Controls.PluginUpdateFrequencyComboBox();
      this.labelUpdateFrequency = new System.Windows.Forms.Label();
      this.comboUpdateManner = new UIControls.Configuration.Controls.PluginUpdateMannerComboBox();
      this.labelUpdateManner = new System.Windows.Forms.Label();
      this.labelUpdateStatusLabel = new System.Windows.Forms.Label();
      this.labelUpdateStatus = new System.Windows.Forms.Label();
      this.btnDoUpdate = new System.Windows.Forms.Button();
      this.labelUpdateChannel = new System.Windows.Forms.Label();
      this.comboChannels = new UIControls.Configuration.Controls.UpdateChannelComboBox();
      this.groupLineApplicationUpdate = new UIControls.Controls.GroupLine();
      this.groupLineApplicationLanguage = new UIControls.Controls.GroupLine();
      this.SuspendLayout();
      // 
      // lLanguageLabel
      // 
      this.lLanguageLabel.Location = new System.Drawing.Point(16, 39);
      this.lLanguageLabel.Name = "lLanguageLabel";
      this.lLanguageLabel.Size = new System.Drawing.Size(97, 23);
      this.lLanguageLabel.TabIndex = 0;
      this.lLanguageLabel.Text = "Language:";
      this.lLanguageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cbLanguage
      // 
      this.cbLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbLanguage.FormattingEnabled = true;
      this.cbLanguage.Location = new System.Drawing.Point(117, 41);
      this.cbLanguage.Name = "cbLanguage";
      this.cbLanguage.Size = new System.Drawing.Size(320, 21);
      this.cbLanguage.TabIndex = 1;
      this.cbLanguage.SelectionChangeCommitted += new System.EventHandler(this.comboBox_SelectionChange);
      // 
      // comboUpdateFrequency
      // 
      this.comboUpdateFrequency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.comboUpdateFrequency.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboUpdateFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboUpdateFrequency.EmptyText = null;
      this.comboUpdateFrequency.FormattingEnabled = true;
      this.comboUpdateFrequency.ImageWidth = 0;
      this.comboUpdateFrequency.Location = new System.Drawing.Point(117, 163);
      this.comboUpdateFrequency.Name = "comboUpdateFrequency";
      this.comboUpdateFrequency.SelectedItem = Engine.ApplicationUpdate.UpdateFrequency.OnceADay;
      this.comboUpdateFrequency.Size = new System.Drawing.Size(320, 21);
      this.comboUpdateFrequency.TabIndex = 17;
      this.comboUpdateFrequency.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectionChange);
      // 
      // labelUpdateFrequency
      // 
      this.labelUpdateFrequency.Location = new System.Drawing.Point(2, 165);
      this.labelUpdateFrequency.Name = "labelUpdateFrequency";
      this.labelUpdateFrequency.Size = new System.Drawing.Size(109, 15);
      this.labelUpdateFrequency.TabIndex = 16;
      this.labelUpdateFrequency.Text = "Frequency:";
      this.labelUpdateFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // comboUpdateManner
      // 
      this.comboUpdateManner.AllowInstallAutomaticallyShowUp = false;
      this.comboUpdateManner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.comboUpdateManner.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboUpdateManner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboUpdateManner.EmptyText = null;
      this.comboUpdateManner.FormattingEnabled = true;
      this.comboUpdateManner.ImageWidth = 0;
      this.comboUpdateManner.Location = new System.Drawing.Point(117, 133);
      this.comboUpdateManner.Name = "comboUpdateManner";
      this.comboUpdateManner.SelectedItem = Engine.ApplicationUpdate.UpdateManner.WarnOnly;
      this.comboUpdateManner.Size = new System.Drawing.Size(320, 21);
      this.comboUpdateManner.TabIndex = 15;
      this.comboUpdateManner.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectionChange);
      // 
      // labelUpdateManner
      // 
      this.labelUpdateManner.Location = new System.Drawing.Point(2, 135);
      this.labelUpdateManner.Name = "labelUpdateManner";
      this.labelUpdateManner.Size = new System.Drawing.Size(109, 15);
      this.labelUpdateManner.TabIndex = 14;
      this.labelUpdateManner.Text = "Update manner:";
      this.labelUpdateManner.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // labelUpdateStatusLabel
      // 
      this.labelUpdateStatusLabel.Location = new System.Drawing.Point(11, 238);
      this.labelUpdateStatusLabel.Name = "labelUpdateStatusLabel";
      this.labelUpdateStatusLabel.Size = new System.Drawing.Size(100, 23);
      this.labelUpdateStatusLabel.TabIndex = 22;
      this.labelUpdateStatusLabel.Text = "Update status:";
      this.labelUpdateStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // labelUpdateStatus
      // 
      this.labelUpdateStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.labelUpdateStatus.Location = new System.Drawing.Point(117, 238);
      this.labelUpdateStatus.Name = "labelUpdateStatus";
      this.labelUpdateStatus.Size = new System.Drawing.Size(320, 23);
      this.labelUpdateStatus.TabIndex = 23;
      this.labelUpdateStatus.Text = "Not checked.";
      this.labelUpdateStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnDoUpdate
      // 
      this.btnDoUpdate.Location = new System.Drawing.Point(117, 264);
      this.btnDoUpdate.Name = "btnDoUpdate";
      this.btnDoUpdate.Size = new System.Drawing.Size(141, 23);
      this.btnDoUpdate.TabIndex = 24;
      this.btnDoUpdate.Text = "Check now";
      this.btnDoUpdate.UseVisualStyleBackColor = true;
      this.btnDoUpdate.Click += new System.EventHandler(this.btnDoUpdate_Click);
      // 
      // labelUpdateChannel
      // 
      this.labelUpdateChannel.Location = new System.Drawing.Point(4, 195);
      this.labelUpdateChannel.Name = "labelUpdateChannel";
      this.labelUpdateChannel.Size = new System.Drawing.Size(109, 15);
      this.labelUpdateChannel.TabIndex = 25;
      this.labelUpdateChannel.Text = "Update channel:";
      this.labelUpdateChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // comboChannels
      // 
      this.comboChannels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.comboChannels.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboChannels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboChannels.EmptyText = null;
      this.comboChannels.Enabled = false;
      this.comboChannels.FormattingEnabled = true;
      this.comboChannels.ImageWidth = 0;
      this.comboChannels.Location = new System.Drawing.Point(117, 193);
      this.comboChannels.Name = "comboChannels";
      this.comboChannels.SelectedItem = null;
      this.comboChannels.Size = new System.Drawing.Size(320, 21);
      this.comboChannels.TabIndex = 26;
      this.comboChannels.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectionChange);
      // 
      // groupLineApplicationUpdate
      // 
      this.groupLineApplicationUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupLineApplicationUpdate.Location = new System.Drawing.Point(3, 104);
      this.groupLineApplicationUpdate.Name = "groupLineApplicationUpdate";
      this.groupLineApplicationUpdate.Size = new System.Drawing.Size(454, 14);
      this.groupLineApplicationUpdate.TabIndex = 27;
      this.groupLineApplicationUpdate.Text = "Application Update Settings";
      // 
      // groupLineApplicationLanguage
      // 
      this.groupLineApplicationLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupLineApplicationLanguage.Location = new System.Drawing.Point(3, 13);
      this.groupLineApplicationLanguage.Name = "groupLineApplicationLanguage";
      this.groupLineApplicationLanguage.Size = new System.Drawing.Size(454, 14);
      this.groupLineApplicationLanguage.TabIndex = 28;
      this.groupLineApplicationLanguage.Text = "Application Language";
      // 
      // GeneralConfigPanel
      // 
      this.Controls.Add(this.groupLineApplicationLanguage);
      this.Controls.Add(this.groupLineApplicationUpdate);
      this.Controls.Add(this.comboChannels);
      this.Controls.Add(this.labelUpdateChannel);
      this.Controls.Add(this.btnDoUpdate);
      this.Controls.Add(this.labelUpdateStatus);
      this.Controls.Add(this.labelUpdateStatusLabel);
      this.Controls.Add(this.comboUpdateFrequency);
      this.Controls.Add(this.labelUpdateFrequency);
      this.Controls.Add(this.comboUpdateManner);
      this.Controls.Add(this.labelUpdateManner);
      this.Controls.Add(this.cbLanguage);
      this.Controls.Add(this.lLanguageLabel);
      this.Name = "GeneralConfigPanel";
      this.Size = new System.Drawing.Size(461, 327);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label lLanguageLabel;
    private System.Windows.Forms.ComboBox cbLanguage;
    private Controls.PluginUpdateFrequencyComboBox comboUpdateFrequency;
    private System.Windows.Forms.Label labelUpdateFrequency;
    private Controls.PluginUpdateMannerComboBox comboUpdateManner;
    private System.Windows.Forms.Label labelUpdateManner;
    private System.Windows.Forms.Label labelUpdateStatusLabel;
    private System.Windows.Forms.Label labelUpdateStatus;
    private System.Windows.Forms.Button btnDoUpdate;
    private System.Windows.Forms.Label labelUpdateChannel;
    private Controls.UpdateChannelComboBox comboChannels;
    private UIControls.Controls.GroupLine groupLineApplicationUpdate;
    private UIControls.Controls.GroupLine groupLineApplicationLanguage;
  }
}
