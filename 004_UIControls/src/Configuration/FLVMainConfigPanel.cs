/*
 * Presents four on/off file-list behaviour settings as check boxes on a settings page. ResetCore
 * copies the values from the FilePanelBehaviorSettings object into the boxes while isFillData is
 * raised, so the shared CheckedChanged handler does not treat the filling as an edit. A toggle
 * made by the user then sets IsChanged. ApplyCore writes the four box states back into the
 * settings object and sends a theme-changed notification. Translate replaces the designer's
 * English texts with resource strings; every constructor runs InitializeComponent first, so these
 * methods always find the controls built.
 */
using System;
using System.Windows.Forms;
using UIControls.Controls;
using UIControls.FilePanelControl.Settings;

namespace UIControls.Configuration
{
  /// <summary>
  /// Settings page for the behaviour of the file lists: hidden items, brackets around folder
  /// names, attribute images and scroll bar marks (<see cref="FilePanelBehaviorSettings"/>).
  /// </summary>
  public class FLVMainConfigPanel : ConfigPanelBase
  {
    #region Dispose

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region designer

    /// <summary>
    /// Each group header sits at X=3 and its check box at X=20, 23 px lower. Rows are 58 px apart:
    /// headers at 13, 71, 129 and 187. All four boxes share one CheckedChanged handler.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupLineItemLoading = new GroupLine();
      this.cbShowHiddenItems = new System.Windows.Forms.CheckBox();
      this.groupLineItemDisplay = new GroupLine();
      this.cbAddSquareBrackets = new System.Windows.Forms.CheckBox();
      this.groupLineAttributes = new GroupLine();
      this.cbDisplayAttributeImages = new System.Windows.Forms.CheckBox();
      this.groupLineScrollBar = new GroupLine();
      this.cbShowScrollBarMarks = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // groupLineItemLoading
      this.groupLineItemLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupLineItemLoading.Location = new System.Drawing.Point(3, 13);
      this.groupLineItemLoading.Name = "groupLineItemLoading";
      this.groupLineItemLoading.Size = new System.Drawing.Size(481, 14);
      this.groupLineItemLoading.TabIndex = 0;
      this.groupLineItemLoading.Text = "Item loading";
      // cbShowHiddenItems
      this.cbShowHiddenItems.AutoSize = true;
      this.cbShowHiddenItems.Location = new System.Drawing.Point(20, 36);
      this.cbShowHiddenItems.Name = "cbShowHiddenItems";
      this.cbShowHiddenItems.TabIndex = 1;
      this.cbShowHiddenItems.Text = "Show hidden items";
      this.cbShowHiddenItems.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
      // groupLineItemDisplay
      this.groupLineItemDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupLineItemDisplay.Location = new System.Drawing.Point(3, 71);
      this.groupLineItemDisplay.Name = "groupLineItemDisplay";
      this.groupLineItemDisplay.Size = new System.Drawing.Size(481, 14);
      this.groupLineItemDisplay.TabIndex = 2;
      this.groupLineItemDisplay.Text = "Item display";
      // cbAddSquareBrackets
      this.cbAddSquareBrackets.AutoSize = true;
      this.cbAddSquareBrackets.Location = new System.Drawing.Point(20, 94);
      this.cbAddSquareBrackets.Name = "cbAddSquareBrackets";
      this.cbAddSquareBrackets.TabIndex = 3;
      this.cbAddSquareBrackets.Text = "Add square brackets to folder names";
      this.cbAddSquareBrackets.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
      // groupLineAttributes
      this.groupLineAttributes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupLineAttributes.Location = new System.Drawing.Point(3, 129);
      this.groupLineAttributes.Name = "groupLineAttributes";
      this.groupLineAttributes.Size = new System.Drawing.Size(481, 14);
      this.groupLineAttributes.TabIndex = 4;
      this.groupLineAttributes.Text = "Attributes";
      // cbDisplayAttributeImages
      this.cbDisplayAttributeImages.AutoSize = true;
      this.cbDisplayAttributeImages.Location = new System.Drawing.Point(20, 152);
      this.cbDisplayAttributeImages.Name = "cbDisplayAttributeImages";
      this.cbDisplayAttributeImages.TabIndex = 5;
      this.cbDisplayAttributeImages.Text = "Display attribute images";
      this.cbDisplayAttributeImages.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
      // groupLineScrollBar
      this.groupLineScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupLineScrollBar.Location = new System.Drawing.Point(3, 187);
      this.groupLineScrollBar.Name = "groupLineScrollBar";
      this.groupLineScrollBar.Size = new System.Drawing.Size(481, 14);
      this.groupLineScrollBar.TabIndex = 6;
      this.groupLineScrollBar.Text = "Scroll bar";
      // cbShowScrollBarMarks
      this.cbShowScrollBarMarks.AutoSize = true;
      this.cbShowScrollBarMarks.Location = new System.Drawing.Point(20, 210);
      this.cbShowScrollBarMarks.Name = "cbShowScrollBarMarks";
      this.cbShowScrollBarMarks.TabIndex = 7;
      this.cbShowScrollBarMarks.Text = "Show marks on the scroll bar";
      this.cbShowScrollBarMarks.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
      // FLVMainConfigPanel
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupLineItemLoading);
      this.Controls.Add(this.cbShowHiddenItems);
      this.Controls.Add(this.groupLineItemDisplay);
      this.Controls.Add(this.cbAddSquareBrackets);
      this.Controls.Add(this.groupLineAttributes);
      this.Controls.Add(this.cbDisplayAttributeImages);
      this.Controls.Add(this.groupLineScrollBar);
      this.Controls.Add(this.cbShowScrollBarMarks);
      this.Name = "FLVMainConfigPanel";
      this.Size = new System.Drawing.Size(487, 345);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    private System.ComponentModel.IContainer components = null;
    private GroupLine groupLineItemLoading;
    private System.Windows.Forms.CheckBox cbShowHiddenItems;
    private GroupLine groupLineItemDisplay;
    private System.Windows.Forms.CheckBox cbAddSquareBrackets;
    private GroupLine groupLineAttributes;
    private System.Windows.Forms.CheckBox cbDisplayAttributeImages;
    private GroupLine groupLineScrollBar;
    private System.Windows.Forms.CheckBox cbShowScrollBarMarks;
    #endregion

    public FLVMainConfigPanel()
      : base()
    {
      InitializeComponent();
    }
    /// <summary>
    /// The ID is assigned only after the chained parameterless constructor has built the controls.
    /// </summary>
    public FLVMainConfigPanel(string id)
      : this()
    {
      this.ID = id;
    }

    /// <summary>
    /// Copies the check boxes into the shared behaviour settings and lets the file lists redraw.
    /// </summary>
    protected override bool ApplyCore()
    {
      FilePanelBehaviorSettings settings = FilePanelBehaviorSettings.GetFileListViewBehavior();
      settings.ShowHiddenItems = cbShowHiddenItems.Checked;
      settings.ShowSquareBracketsToFolders = cbAddSquareBrackets.Checked;
      settings.DisplayAttributeIcons = cbDisplayAttributeImages.Checked;
      settings.ShowScrollBarMarks = cbShowScrollBarMarks.Checked;
      // These are settings, not theme colours, so the theme is not marked as customized.
      DoThemeChangedNotification(false, null);
      return true;
    }
    protected override void ResetCore()
    {
      FilePanelBehaviorSettings settings = FilePanelBehaviorSettings.GetFileListViewBehavior();
      // Set while the boxes are filled, so their CheckedChanged events do not mark the page changed.
      isFillData = true;
      cbShowHiddenItems.Checked = settings.ShowHiddenItems;
      cbAddSquareBrackets.Checked = settings.ShowSquareBracketsToFolders;
      cbDisplayAttributeImages.Checked = settings.DisplayAttributeIcons;
      cbShowScrollBarMarks.Checked = settings.ShowScrollBarMarks;
      isFillData = false;
    }
    public override void Translate()
    {
      // The base runs first, then the texts set in InitializeComponent are replaced.
      base.Translate();
      groupLineItemLoading.Text = Resources.Strings.FileListViewMainConfiguration.ItemLoadingGroup;
      groupLineItemDisplay.Text = Resources.Strings.FileListViewMainConfiguration.ItemDisplayGroup;
      groupLineAttributes.Text = Resources.Strings.FileListViewMainConfiguration.AttributesGroup;
      groupLineScrollBar.Text = Resources.Strings.FileListViewMainConfiguration.ScrollBarGroup;
      cbShowHiddenItems.Text = Resources.Strings.FileListViewMainConfiguration.ShowHiddenItemsCheckBox;
      cbAddSquareBrackets.Text = Resources.Strings.FileListViewMainConfiguration.AddSquareBracketsCheckBox;
      cbDisplayAttributeImages.Text = Resources.Strings.FileListViewMainConfiguration.DisplayAttributeImagesCheckBox;
      cbShowScrollBarMarks.Text = Resources.Strings.FileListViewMainConfiguration.ShowScrollBarMarks;
    }

    #region EventHandling

    /// <summary>
    /// A user toggle on any of the four boxes sets IsChanged; nothing in this class clears it
    /// again.
    /// </summary>
    private void checkBox_CheckedChanged(object sender, EventArgs e)
    {
      if (!isFillData)
        IsChanged = true;
    }
    /// <summary>
    /// True only while ResetCore is copying the settings into the boxes.
    /// </summary>
    private bool isFillData = false;
    #endregion
  }
}
