/*
 * Runs a configuration page where the user picks a theme file in a combo box. The page previews
 * the theme with a PNG or JPG image of the same base name, and on apply loads it through the
 * config service and stores its path in the "Global" section. The page lifecycle overrides decide
 * whether the combo box is enabled and which icon and tooltip pbInfo shows. The state field holds
 * the current tooltip kind, and DisplayToolTip(StateType) hides any open tooltip before storing a
 * new state and redrawing. isFillData separates selections set by code in ResetCore from user
 * selections, so only user selections mark the page changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace UIControls.Configuration
{
  using Configuration.Controls;
  using Engine;
  using Engine.Configuration;

  public class ThemePanel : ConfigPanelBase
  {
    /// <summary>
    /// Which icon and tooltip pbInfo shows: nothing, a note that the pending selection must be
    /// applied before leaving, or a warning that another page has unapplied changes.
    /// </summary>
    enum StateType
    {
      None,
      InfoAboutNeedApplyToLeave,
      WarningAboutOtherPageHasChanges
    }


    #region Controls
    private ThemeComboBox comboBoxThemes;
    private Label labelTheme;
    private PictureBox pictureBoxSample;
    private Button btnSaveTheme;
    private Button btnRemoveUserTheme;
    private Panel panelSave;
    private Label labelTitle;
    private TextBox tbThemeTitle;
    private Button btnCancel;
    private Button btnSave;
    private PictureBox pbInfo;
    #endregion


    /// <summary>
    /// True only while ResetCore sets the combo box, so any SelectionChanged raised then does not
    /// set IsChanged.
    /// </summary>
    private bool isFillData = false;
    /// <summary>
    /// Last chosen tooltip kind; DisplayToolTip() with no argument redraws from it after Translate
    /// or when the mouse enters pbInfo.
    /// </summary>
    private StateType state = StateType.None;


    public ThemePanel()
    {
      InitializeComponent();

      btnSaveTheme.Image = Resources.Images.Save_16;
      btnRemoveUserTheme.Image = Resources.Images.BookmarkDelete_16;
    }

    public ThemePanel(string id)
      : this()
    {
      this.ID = id;
    }

    /// <summary>
    /// With no pending change the context is checked again first; a changed page shows the
    /// apply-before-leaving note again.
    /// </summary>
    public override void ArrivedPage()
    {
      if (!IsChanged)
        ContextChanged();

      if (IsChanged)
        DisplayToolTip(StateType.InfoAboutNeedApplyToLeave);
    }

    /// <summary>
    /// The combo box is locked only when another page has changes and this one has none; while this
    /// page is changed neither branch runs, so its own note stays.
    /// </summary>
    public override void ContextChanged()
    {
      if (Context.HasChangedPage && !IsChanged)
      {
        comboBoxThemes.Enabled = false;
        DisplayToolTip(StateType.WarningAboutOtherPageHasChanges);
      }
      else if (!IsChanged)
      {
        comboBoxThemes.Enabled = true;
        DisplayToolTip(StateType.None);
      }
    }

    /// <summary>
    /// Leaving is refused while a selection is unapplied.
    /// </summary>
    public override bool CanLeave()
    {
      return !IsChanged;
    }

    public override void LeftPage()
    {
      base.LeftPage();
      // The tooltips use manual hiding, so they are closed here rather than left over another
      // page.
      HideToolTip();
    }

    protected override bool ApplyCore()
    {
      IConfigService cs = Services.Get<IConfigService>();
      // SelectedItem is a full theme file path; LoadTheme takes its directory and file name
      // separately.
      string themeFilePath = comboBoxThemes.SelectedItem;
      string themePath = Path.GetDirectoryName(themeFilePath);
      string themeFile = Path.GetFileName(themeFilePath);
      cs.LoadTheme(themePath, themeFile);

      DoThemeChangedNotification(false, null);

      GlobalSection section = cs.FindSection<GlobalSection>("Global");
      // A null or empty selection is stored as String.Empty.
      section.ThemeFilePath = string.IsNullOrEmpty(themeFilePath) ? String.Empty : themeFilePath;
      section.ThemeCustomized = false;

      return true;
    }

    protected override void ResetCore()
    {
      isFillData = true;
      comboBoxThemes.Reset();

      IConfigService cs = Services.Get<IConfigService>();
      GlobalSection section = cs.FindSection<GlobalSection>("Global");

      string selectedTheme = section.ThemeFilePath;
      comboBoxThemes.SelectedItem = string.IsNullOrEmpty(selectedTheme) ? null : selectedTheme;

      isFillData = false;
      // The selection handler sets the info state when a theme is selected during the fill; this
      // clears it back to none.
      DisplayToolTip(StateType.None);
    }

    #region Translate
    public override void Translate()
    {
      base.Translate();

      labelTheme.Text = Resources.Strings.ThemeConfiguration.ThemeLabel;

      comboBoxThemes.Translate();

      DisplayToolTip();
    }
    #endregion

    #region GUI events
    private void comboBoxThemes_SelectionChanged(object sender, EventArgs e)
    {
      // Changes made by ResetCore are not user changes.
      if (!isFillData)
        IsChanged = true;

      string selectedTheme = comboBoxThemes.SelectedItem;

      if (string.IsNullOrEmpty(selectedTheme))
      {
        pictureBoxSample.Image = null;
        DisplayToolTip(StateType.None);
      }
      else
      {
        // For "Themes\Dark.xml" the loop tries "Themes\Dark.png" and then "Themes\Dark.jpg". The
        // first file that exists and loads becomes the preview; otherwise the preview is cleared.
        // selectedTheme is reused for each candidate path.
        string samplePath = Path.GetDirectoryName(selectedTheme);
        string sampleFile = Path.GetFileNameWithoutExtension(selectedTheme);
        string[] exts = new string[] { "png", "jpg" };

        Image img = null;
        for (int i = 0; i < exts.Length; i++)
        {
          selectedTheme = Path.Combine(samplePath, sampleFile + "." + exts[i]);
          if (File.Exists(selectedTheme))
          {
            img = UIControls.Helper.LoadImage(selectedTheme);
            if (img != null)
            {
              break;
            }
          }
        }

        if (img != null)
          pictureBoxSample.Image = img;
        else
          pictureBoxSample.Image = null;

        DisplayToolTip(StateType.InfoAboutNeedApplyToLeave);
      }
    }

    private void btnSaveTheme_Click(object sender, EventArgs e)
    {
    }

    private void btnRemoveUserTheme_Click(object sender, EventArgs e)
    {
    }

    private void pbInfo_MouseEnter(object sender, EventArgs e)
    {
      ITooltipService ts = Services.Get<ITooltipService>();
      if (ts.HasTooltip(pbInfo))
        return;

      // Shows the tooltip for the current state again only if none is attached to pbInfo.
      DisplayToolTip();
    }
    #endregion

    #region Tooltips
    /// <summary>
    /// For None the icon and tooltip are hidden; the other states are drawn by DisplayInfo or
    /// DisplayWarning.
    /// </summary>
    private void DisplayToolTip()
    {
      switch (state)
      {
        case StateType.None:
          pbInfo.Visible = false;
          HideToolTip();
          break;

        case StateType.InfoAboutNeedApplyToLeave:
          DisplayInfo();
          break;

        case StateType.WarningAboutOtherPageHasChanges:
          DisplayWarning();
          break;
      }
    }

    private void DisplayToolTip(StateType state)
    {
      // DisplayInfo and DisplayWarning return early while a tooltip is attached to pbInfo, so
      // without this the old text would stay after a state change.
      HideToolTip();
      this.state = state;
      DisplayToolTip();
    }

    /// <summary>
    /// Shows the info icon and a manual-hiding tooltip on pbInfo; does nothing if one is already
    /// shown.
    /// </summary>
    private void DisplayInfo()
    {
      ITooltipService ts = Services.Get<ITooltipService>();
      if (ts.HasTooltip(pbInfo))
        return;

      pbInfo.Image = Resources.Images.SignInfo_16;
      pbInfo.Visible = true;

      Tooltip.TooltipSettings ts1 = new Tooltip.TooltipSettings(pbInfo);
      ts1.HidingType = Tooltip.HidingType.Manual;
      Tooltip.TextTooltipItem ti1 = new Tooltip.TextTooltipItem();
      ti1.Image = Resources.Images.SignInfo_20;
      ti1.TextMargin = new Padding(0, 3, 0, 3);
      ti1.Text = Resources.Strings.ThemeConfiguration.InfoText;
      ts.ShowTooltip(ts1, ti1);
    }

    /// <summary>
    /// Same as DisplayInfo, but with the warning icons and the text about changes on another page.
    /// </summary>
    private void DisplayWarning()
    {
      ITooltipService ts = Services.Get<ITooltipService>();
      if (ts.HasTooltip(pbInfo))
        return;

      pbInfo.Image = Resources.Images.SignWarning_16;
      pbInfo.Visible = true;

      Tooltip.TooltipSettings ts1 = new Tooltip.TooltipSettings(pbInfo);
      ts1.HidingType = Tooltip.HidingType.Manual;
      Tooltip.TextTooltipItem ti1 = new Tooltip.TextTooltipItem();
      ti1.Image = Resources.Images.SignWarning_20;
      ti1.TextMargin = new Padding(0, 3, 0, 3);
      ti1.Text = Resources.Strings.ThemeConfiguration.ChangedWarning;
      ts.ShowTooltip(ts1, ti1);
    }

    private void HideToolTip()
    {
      ITooltipService ts = Services.Get<ITooltipService>();
      if (ts.HasTooltip(pbInfo))
        ts.HideTooltip(pbInfo);
    }
    #endregion




























    #region Component Designer generated code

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
      // Only the designer container is disposed here; base.Dispose releases the control and its
      // child controls.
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
            this.comboBoxThemes = new UIControls.Configuration.Controls.ThemeComboBox();
            this.labelTheme = new System.Windows.Forms.Label();
            this.pictureBoxSample = new System.Windows.Forms.PictureBox();
            this.btnSaveTheme = new System.Windows.Forms.Button();
            this.btnRemoveUserTheme = new System.Windows.Forms.Button();
            this.panelSave = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tbThemeTitle = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pbInfo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSample)).BeginInit();
            this.panelSave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxThemes
            // 
            this.comboBoxThemes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxThemes.EmptyText = null;
            this.comboBoxThemes.GroupImageWidth = 5;
            this.comboBoxThemes.GroupItemBackgroundColor = System.Drawing.Color.LightGray;
            this.comboBoxThemes.Location = new System.Drawing.Point(109, 16);
            this.comboBoxThemes.MaxDropDownSize = new System.Drawing.Size(200, 170);
            this.comboBoxThemes.Name = "comboBoxThemes";
            this.comboBoxThemes.SelectedItem = null;
            this.comboBoxThemes.SelectedItemBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.comboBoxThemes.SelectedItemIndex = -1;
            this.comboBoxThemes.SelectedItemTextColor = System.Drawing.Color.White;
            this.comboBoxThemes.ShowEmptyGroup = false;
            this.comboBoxThemes.ShowEmptyGroupString = false;
            this.comboBoxThemes.Size = new System.Drawing.Size(286, 21);
            this.comboBoxThemes.TabIndex = 0;
            this.comboBoxThemes.SelectionChanged += new System.EventHandler(this.comboBoxThemes_SelectionChanged);
            // 
            // labelTheme
            // 
            this.labelTheme.Location = new System.Drawing.Point(3, 14);
            this.labelTheme.Name = "labelTheme";
            this.labelTheme.Size = new System.Drawing.Size(100, 23);
            this.labelTheme.TabIndex = 1;
            this.labelTheme.Text = "Theme:";
            this.labelTheme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBoxSample
            // 
            this.pictureBoxSample.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSample.Location = new System.Drawing.Point(5, 61);
            this.pictureBoxSample.Name = "pictureBoxSample";
            this.pictureBoxSample.Size = new System.Drawing.Size(477, 278);
            this.pictureBoxSample.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSample.TabIndex = 2;
            this.pictureBoxSample.TabStop = false;
            // 
            // btnSaveTheme
            // 
            this.btnSaveTheme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveTheme.Enabled = false;
            this.btnSaveTheme.Location = new System.Drawing.Point(398, 16);
            this.btnSaveTheme.Name = "btnSaveTheme";
            this.btnSaveTheme.Size = new System.Drawing.Size(23, 21);
            this.btnSaveTheme.TabIndex = 3;
            this.btnSaveTheme.UseVisualStyleBackColor = true;
            this.btnSaveTheme.Click += new System.EventHandler(this.btnSaveTheme_Click);
            // 
            // btnRemoveUserTheme
            // 
            this.btnRemoveUserTheme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveUserTheme.Enabled = false;
            this.btnRemoveUserTheme.Location = new System.Drawing.Point(423, 16);
            this.btnRemoveUserTheme.Name = "btnRemoveUserTheme";
            this.btnRemoveUserTheme.Size = new System.Drawing.Size(23, 21);
            this.btnRemoveUserTheme.TabIndex = 4;
            this.btnRemoveUserTheme.UseVisualStyleBackColor = true;
            this.btnRemoveUserTheme.Click += new System.EventHandler(this.btnRemoveUserTheme_Click);
            // 
            // panelSave
            // 
            this.panelSave.Controls.Add(this.labelTitle);
            this.panelSave.Controls.Add(this.tbThemeTitle);
            this.panelSave.Controls.Add(this.btnCancel);
            this.panelSave.Controls.Add(this.btnSave);
            this.panelSave.Location = new System.Drawing.Point(0, 116);
            this.panelSave.Name = "panelSave";
            this.panelSave.Size = new System.Drawing.Size(487, 81);
            this.panelSave.TabIndex = 5;
            this.panelSave.Visible = false;
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(3, 16);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(100, 23);
            this.labelTitle.TabIndex = 3;
            this.labelTitle.Text = "Title:";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbThemeTitle
            // 
            this.tbThemeTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbThemeTitle.Location = new System.Drawing.Point(109, 18);
            this.tbThemeTitle.Name = "tbThemeTitle";
            this.tbThemeTitle.Size = new System.Drawing.Size(358, 20);
            this.tbThemeTitle.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(392, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(311, 44);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // pbInfo
            // 
            this.pbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbInfo.Location = new System.Drawing.Point(449, 18);
            this.pbInfo.Name = "pbInfo";
            this.pbInfo.Size = new System.Drawing.Size(18, 18);
            this.pbInfo.TabIndex = 12;
            this.pbInfo.TabStop = false;
            this.pbInfo.MouseEnter += new System.EventHandler(this.pbInfo_MouseEnter);
            // 
            // ThemePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbInfo);
            this.Controls.Add(this.panelSave);
            this.Controls.Add(this.btnRemoveUserTheme);
            this.Controls.Add(this.btnSaveTheme);
            this.Controls.Add(this.pictureBoxSample);
            this.Controls.Add(this.labelTheme);
            this.Controls.Add(this.comboBoxThemes);
            this.Name = "ThemePanel";
            this.Size = new System.Drawing.Size(487, 345);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSample)).EndInit();
            this.panelSave.ResumeLayout(false);
            this.panelSave.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfo)).EndInit();
            this.ResumeLayout(false);
        }

    #endregion

    #endregion
  }
}
