using BelbeFen;
using Engine;
using Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UIControls.Tooltip;

namespace UIControls.Configuration
{
  /// <summary>
  /// Represents configuration panel for item name colors.
  /// </summary>
  public partial class ItemNameColorConfigPanel: ConfigPanelBase
  {
    #region Private fields

    /// <summary>
    /// Tooltip settings for error tootip.
    /// </summary>
    private TooltipSettings tooltipSettings;
    /// <summary>
    /// Tooltip for error tooltip.
    /// </summary>
    private TextTooltipItem tooltip = new TextTooltipItem();
    /// <summary>
    /// The flag indicating whether current selected is being changed.
    /// </summary>
    private bool isChangingItem = false;

    #endregion
    #region Construction

    /// <summary>
    /// Creates new instance of the class.
    /// </summary>
    public ItemNameColorConfigPanel()
    {
      InitializeComponent();

      // Index 0 of this list marks the selected group; ClearSelectedStates and the selection
      // handler rely on that index.
      ilGroupsStates.Images.Add(Resources.Images.ArrowRight_16);
      pbError.Image = Resources.Images.SignError_16;

      tooltipSettings = new TooltipSettings(pbError);
      // The error tooltip hides itself ten seconds after it is shown.
      tooltipSettings.HidingTime = new TimeSpan(0, 0, 10);

      tooltip.Image = Resources.Images.SignError_20;
      tooltip.TextMargin = new Padding(0, 3, 0, 3);
    }

    /// <summary>
    /// Creates new instance of the class with the specified ID.
    /// </summary>
    /// <param name="id">Identifier of the panel.</param>
    public ItemNameColorConfigPanel(string id)
      : this()
    {
      this.ID = id;
    }
    #endregion

    #region Overriden methods

    /// <summary>
    /// Occurs when the control is loaded.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      IPanelService panelSvc = Services.Get<IPanelService>();
      FilePanel fp = panelSvc.ActivePanel as FilePanel;
      if (fp != null)
      {
        lvGroups.BackgroundImage = fp.FileListView.Appearance.BackgroundImage;
        // Alpha is forced to 255 so the list never takes a translucent back color from the panel
        // appearance.
        lvGroups.BackColor = Color.FromArgb(255, fp.FileListView.Appearance.BackColor);
        lvGroups.ForeColor = fp.FileListView.Appearance.TextColor;
      }
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// Occurs when the selected index changed.
    /// </summary>
    private void lvGroups_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (lvGroups.SelectedIndices.Count < 1)
        ClearSelectedItemData();
      else
      {
        // Only one item carries the arrow at a time, so every other marker is reset before the new
        // selection gets it.
        ClearSelectedStates();

        if (lvGroups.SelectedIndices.Count < 1) return;
        ListViewItem item = lvGroups.SelectedItems[0];
        item.ImageIndex = 0;
        PatternColorPair colorPattern = item.Tag as PatternColorPair;
        if (colorPattern == null) return;

        // While the editors are being loaded from the selected group, their change handlers must
        // not mark the panel as changed.
        isChangingItem = true;

        tbGroup.Text = colorPattern.ID;
        colorPicker1.Color = colorPattern.Color;
        tbFilterExpression.Text = colorPattern.Patterns;

        // The editors are enabled only while a group is selected; ClearSelectedItemData disables
        // them again.
        colorPicker1.Enabled = tbGroup.Enabled =
          tbFilterExpression.Enabled = btnDelete.Enabled = true;

        isChangingItem = false;
      }
    }

    /// <summary>
    /// Occurs when the group name text is changed.
    /// </summary>
    private void tbGroup_TextChanged(object sender, EventArgs e)
    {
      // Validation runs on every keystroke so the error icon follows the typing, but the group is
      // renamed only when the text box is validated.
      ValidateGroupID(true, false);
    }

    /// <summary>
    /// Occurs when the control is validated.
    /// </summary>
    private void tbGroup_Validated(object sender, EventArgs e)
    {
      if (lvGroups.SelectedIndices.Count < 1) return;
      ListViewItem item = lvGroups.SelectedItems[0];
      PatternColorPair colorPattern = item.Tag as PatternColorPair;
      if (colorPattern == null) return;

      if (ValidateGroupID(true, true))
      {
        // An unchanged name leaves the panel unchanged.
        if (colorPattern.ID == tbGroup.Text) return;
        // A renamed group gets a new pair with the new ID, copying color, delimiter and patterns,
        // rather than having its ID changed in place.
        PatternColorPair cpp = new PatternColorPair(tbGroup.Text);
        cpp.Color = colorPattern.Color;
        cpp.Delimeter = colorPattern.Delimeter;
        cpp.Patterns = colorPattern.Patterns;
        item.Text = cpp.ID;
        item.Tag = cpp;
        this.IsChanged = true;
      }
    }

    /// <summary>
    /// Occurs when the filter expression text is changed.
    /// </summary>
    private void tbFilterExpression_TextChanged(object sender, EventArgs e)
    {
      if (lvGroups.SelectedIndices.Count < 1) return;
      ListViewItem item = lvGroups.SelectedItems[0];
      PatternColorPair colorPattern = item.Tag as PatternColorPair;
      if (colorPattern == null) return;

      // Patterns are written straight into the pair held in the item's Tag, so the list always
      // holds the edited values.
      colorPattern.Patterns = tbFilterExpression.Text;
      if (!isChangingItem) this.IsChanged = true;
    }

    /// <summary>
    /// Occurs when the selected color is changed.
    /// </summary>
    private void colorPicker1_ColorChanged(object sender, ColorEventArgs e)
    {
      if (lvGroups.SelectedIndices.Count < 1) return;
      ListViewItem item = lvGroups.SelectedItems[0];
      PatternColorPair colorPattern = item.Tag as PatternColorPair;
      if (colorPattern == null) return;

      // Setting the picker to the same color makes no change and does not mark the panel changed.
      if (colorPattern.Color != colorPicker1.Color)
      {
        colorPattern.Color = colorPicker1.Color;
        item.ForeColor = colorPattern.Color;

        if (!isChangingItem) this.IsChanged = true;
      }
    }

    /// <summary>
    /// Occurs when the group button is pressed.
    /// </summary>
    private void btnNewGroup_Click(object sender, EventArgs e)
    {
      // The new group's color starts as the list's fore color, so it looks like plain text until a
      // color is picked.
      PatternColorPair cpp = new PatternColorPair(GetAvailableGroupID());
      cpp.Color = lvGroups.ForeColor;

      ListViewItem item = new ListViewItem(cpp.ID);
      item.ForeColor = cpp.Color;
      item.Tag = cpp;

      lvGroups.Items.Add(item);
      IsChanged = true;

      // Clearing the selection first means the new item is the only one selected, and the
      // selection handler loads it into the editors.
      lvGroups.SelectedIndices.Clear();
      lvGroups.SelectedIndices.Add(lvGroups.Items.IndexOf(item));

      tbGroup.Focus();
    }

    /// <summary>
    /// Occurs when the error picture box mouse enter event is fared.
    /// </summary>
    private void pbError_MouseEnter(object sender, EventArgs e)
    {
      ITooltipService tooltipSvc = Services.Get<ITooltipService>();
      tooltipSvc.ShowTooltip(tooltipSettings, tooltip);
    }

    /// <summary>
    /// Implements "Remove" functionality for current color pattern group
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event parameters.</param>
    private void btnDelete_Click(object sender, EventArgs e)
    {
      if (lvGroups.SelectedIndices.Count < 1) return;

      int selectedIndex = lvGroups.SelectedIndices[0];
      ListViewItem selectedItem = lvGroups.SelectedItems[0];
      // The index is read before removal so the selection can stay at the same position
      // afterwards.
      lvGroups.Items.Remove(selectedItem);
      IsChanged = true;

      int itemCount = lvGroups.Items.Count;
      // After removal, the item that moved into the deleted slot is selected, or the new last item
      // if the last one was removed. For example, deleting index 2 of 3 items selects index 1.
      // Nothing is selected when the list is empty.
      if (itemCount > selectedIndex)
        lvGroups.SelectedIndices.Add(selectedIndex);
      else if (itemCount > 0)
        lvGroups.SelectedIndices.Add(itemCount - 1);
    }

    #endregion
    #region Public methods

    /// <summary>
    /// Tests whether the panel can be applied.
    /// </summary>
    /// <returns>True of the panel can be applyed; otherwise - false.</returns>
    public override bool CanApply()
    {
      // Apply is blocked while the selected group's name is empty or matches another group.
      return base.CanApply() && ValidateGroupID(false, false);
    }

    #endregion

    #region Protected methods

    /// <summary>
    /// Inheritors should override this method to apply their configuration changes.
    /// </summary>
    protected override bool ApplyCore()
    {
      Engine.Configuration.IConfigService configSvc = Services.Get<Engine.Configuration.IConfigService>();
      ItemColorSection section = configSvc.FindSection<ItemColorSection>("ItemColorSettings");

      section.AllowNameColoring = checkBoxAllowNameColoring.Checked;

      // The section's patterns are replaced by the list contents in list order, so removed groups
      // do not remain.
      section.ClearPatterns();
      for (int index = 0; index < lvGroups.Items.Count; index++)
      {
        PatternColorPair pattern = lvGroups.Items[index].Tag as PatternColorPair;
        if (pattern != null)
          section.AddPattern(pattern);
      }
    
      // Listeners are notified so file lists can redraw with the new colors.
      DoThemeChangedNotification(true, null);

      return true;
    }

    /// <summary>
    /// Inheritors should override this method to reset their configuration changes.
    /// </summary>
    protected override void ResetCore()
    {
      FillList();
      if (lvGroups.Items.Count > 0)
        lvGroups.SelectedIndices.Add(0);
    }

    /// <summary>
    /// Overriden to translate all static texts.
    /// </summary>
    public override void Translate()
    {
      base.Translate();

      lGroupsLabel.Text = Strings.ItemNameColorConfiguration.Groups;
      chGroups.Text = Strings.ItemNameColorConfiguration.Groups;

      lGroupNameLabel.Text = Strings.ItemNameColorConfiguration.GroupName;

      btnNewGroup.Text = Strings.ItemNameColorConfiguration.NewGroup;
      btnDelete.Text = Strings.ItemNameColorConfiguration.RemoveGroup;

      lColorLabel.Text = Strings.ItemNameColorConfiguration.Color;

      lFilterLabel.Text = Strings.ItemNameColorConfiguration.Filter;

      lHintText.Text = Strings.ItemNameColorConfiguration.HintMessage;

      // The tooltip text is language-dependent, so validation runs again after translation. It
      // passes false so no tooltip pops up.
      ValidateGroupID(false, false);
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Fills pattern list with data.
    /// </summary>
    private void FillList()
    {
      // Fill group list from settings
      isChangingItem = true;

      // The flag stays set until every item is added, so loading from settings does not mark the
      // panel changed.
      lvGroups.Items.Clear();

      Engine.Configuration.IConfigService configSvc = Services.Get<Engine.Configuration.IConfigService>();
      ItemColorSection section = configSvc.FindSection<ItemColorSection>("ItemColorSettings");
      
      // Settings are loaded when the panel is reset, replacing the sample items in the list.
      checkBoxAllowNameColoring.Checked = section.AllowNameColoring;

      foreach (PatternColorPair cpp in section.PatternColorPairs)
      {
        ListViewItem item = new ListViewItem(cpp.ID);
        item.Tag = cpp;
        item.ForeColor = cpp.Color;
        item.ImageIndex = -1;
        lvGroups.Items.Add(item);
      }

      isChangingItem = false;
    }

    /// <summary>
    /// Clears all selected item data.
    /// </summary>
    private void ClearSelectedItemData()
    {
      ClearSelectedStates();
      tbGroup.Text = string.Empty;
      // The picker is set to black even though no group is selected; the change handler returns
      // early because nothing is selected.
      colorPicker1.Color = Color.Black;
      tbFilterExpression.Text = string.Empty;

      colorPicker1.Enabled = tbGroup.Enabled =
      tbFilterExpression.Enabled = btnDelete.Enabled = false;
    }

    /// <summary>
    /// Clear state of the item data.
    /// </summary>
    private void ClearSelectedStates()
    {
      // Items with image index -1 show no image.
      for (int index = 0; index < lvGroups.Items.Count; index++)
      {
        ListViewItem item = lvGroups.Items[index];
        if (item.ImageIndex == 0)
          item.ImageIndex = -1;
      }
    }

    /// <summary>
    /// Gets a default available group ID.
    /// </summary>
    private string GetAvailableGroupID()
    {
      string id = string.Empty;
      int delta = 0;
      bool searchId = true;
      while (searchId)
      {
        // The format string receives 0, 1, 2 and so on, and the first result not used by any group
        // is returned. Because the list is finite, the loop always ends.
        id = string.Format(Strings.ItemNameColorConfiguration.NewGroupIDFormat, delta);
        searchId = false;
        // See if the ID is already in use
        for (int index = 0; index < lvGroups.Items.Count; index++)
        {
          PatternColorPair cpp = lvGroups.Items[index].Tag as PatternColorPair;
          if (cpp == null) continue;
          if (cpp.ID == id)
          {
            searchId = true;
            delta++;
            break;
          }
        }
      }

      return id;
    }

    /// <summary>
    /// Validates grou ID.
    /// </summary>
    /// <param name="displayToolTip">Flag indicating whether a tooltp should be displayed.</param>
    /// <param name="isLeavingTextBox">Flag indicating whether the ID is being validated while loosing focus.</param>
    /// <returns>True of the group ID is valid; otherwise - false.</returns>
    private bool ValidateGroupID(bool displayToolTip, bool isLeavingTextBox)
    {
      bool hasError = false;
      ITooltipService tooltipSvc = Services.Get<ITooltipService>();

      // With no selection there is nothing to validate, so the error icon and tooltip are cleared.
      if (lvGroups.SelectedIndices.Count > 0)
      {
        // Make sure there's text
        if (string.IsNullOrWhiteSpace(tbGroup.Text))
        {
          pbError.Visible = hasError = true;
          // When focus leaves the box, the message also says the name was not changed, because
          // tbGroup_Validated skips the rename on error.
          tooltip.Text = isLeavingTextBox ? (Strings.ItemNameColorConfiguration.GroupIDMustBeSomething + "\n" +
            Strings.ItemNameColorConfiguration.GroupIDIsNotChanged) : Strings.ItemNameColorConfiguration.GroupIDMustBeSomething;
          if (displayToolTip) tooltipSvc.ShowTooltip(tooltipSettings, tooltip);
          return !hasError;
        }
        // Make sure this ID is unique
        int selectedIndex = lvGroups.SelectedIndices[0];
        for (int index = 0; index < lvGroups.Items.Count; index++)
        {
          // The selected item is skipped, so a group keeps its own name without a false duplicate
          // error.
          if (index == selectedIndex) continue;
          PatternColorPair cpp = lvGroups.Items[index].Tag as PatternColorPair;
          // The match is an exact, case-sensitive string comparison.
          if (cpp.ID == tbGroup.Text)
          {
            pbError.Visible = hasError = true;
            tooltip.Text = isLeavingTextBox ? (Strings.ItemNameColorConfiguration.GroupIDMustBeUnique + "\n" +
              Strings.ItemNameColorConfiguration.GroupIDIsNotChanged) : Strings.ItemNameColorConfiguration.GroupIDMustBeUnique;
            if (displayToolTip) tooltipSvc.ShowTooltip(tooltipSettings, tooltip);
            return !hasError;
          }
        }
      }

      if (!hasError)
      {
        pbError.Visible = false;
        tooltipSvc.HideTooltip(tooltipSettings);
      }

      return !hasError;
    }

    #endregion

    private void checkBoxAllowNameColoring_CheckedChanged(object sender, EventArgs e)
    {
      if (!isChangingItem)
        IsChanged = true;
    }
  }
}
