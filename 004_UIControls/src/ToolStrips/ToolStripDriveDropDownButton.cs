/*
 * Shows a drop-down of the domain service's root items, preceded by a system root entry, and
 * displays the drive of the attached folder view. Setting FolderViewControl subscribes to folder
 * changes, and each change runs SelectDrive to update the button's image and text. Clicking an
 * entry navigates that folder view to the entry's full path. RefreshContent rebuilds the list when
 * a root-items notification arrives or Translate runs, and moves onto the owner's thread when
 * needed. A PanelIndex of 0 or more registers an Alt+digit shortcut, and NotifyRemoving undoes the
 * registrations and stops later refreshes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Engine;
using Engine.DataItems;
using Engine.DomainSystem;
using Resources;
using UIControls.DataItem;
using UIControls.Tooltip;

namespace UIControls.ToolStrips
{
  public class ToolStripDriveDropDownButton 
    : ToolStripDropDownButton, ITranslatable
  {
    /// <summary>
    /// A per-instance random id keeps the notification name unique, so several buttons can register
    /// and unregister independently.
    /// </summary>
    private readonly string id;
    private IDataItemAppearanceService itemAppearanceService;
    private IFolderView folderView = null;
    private IZenItem currentDrive = null;
    /// <summary>
    /// A value of -1 means no shortcut. Indexes 0, 1, 2 map to Alt+1, Alt+2, Alt+3.
    /// </summary>
    private int panelIndex = -1;
    private string tooltipText = null;
    private Font boldFont = null;

    public IFolderView FolderViewControl
    {
      get { return folderView; }
      set
      {
        if (folderView != value)
        {
          if (folderView != null)
            folderView.CurrentFolderChanged -= FolderView_CurrentFolderChanged;
          folderView = value;
          if (folderView != null)
            folderView.CurrentFolderChanged += FolderView_CurrentFolderChanged;
        }
      }
    }

    public IZenItem CurrentDrive
    {
      get { return currentDrive; }
    }

    public int PanelIndex
    {
      get { return panelIndex; }
      set
      {
        if (panelIndex == value)
          return;
        // The old shortcut is removed before the index changes, and RefreshToolTipText registers
        // the new one. For example, going from 0 to 2 removes Alt+1 and adds Alt+3.
        if (panelIndex >= 0)
        {
          int buttonKey = panelIndex + 1;
          var actionService = Services.Get<IActionService>();
          actionService.UnregisterButtonAction(null, Keys.Alt |
            Helper.ConvertCharToKeys(char.Parse(buttonKey.ToString())));
        }
        panelIndex = value;
        RefreshToolTipText();
      }
    }


    public ToolStripDriveDropDownButton()
    {
      id = Guid.NewGuid().ToString("D");
      itemAppearanceService = Services.Get<IDataItemAppearanceService>();
      AutoToolTip = false;
      // The entry of the current drive shows in this font when the list opens, and all other
      // entries get the button's own font.
      boldFont = new Font(this.Font, FontStyle.Bold);

      DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
      Margin = new Padding(5, 1, 5, 1);
      DropDownOpened += DropDown_DropDownOpened;
      MouseHover += ButtonMouseHover;
      MouseLeave += ButtonMouseLeave;
      RegisterNotificationMethods();
    }


    private void FolderView_CurrentFolderChanged(IFolderView sender, FolderChangeEventArgs arg)
    {
      SelectDrive();
    }

    private void DropDown_DropDownOpened(object sender, EventArgs e)
    {
      if (currentDrive == null)
        return;
      // Entries are matched to the current drive by FullPath, not by reference, and entries whose
      // Tag is not an IZenItem are skipped.
      for (int i = 0; i < DropDown.Items.Count; i++)
      {
        var item = DropDown.Items[i];
        var zenItem = item.Tag as IZenItem;
        if (zenItem == null)
          continue;
        if (zenItem.FullPath == currentDrive.FullPath)
        {
          item.Select();
          item.Font = boldFont;
        }
        else
          item.Font = Font;
      }
    }

    public void NotifyRemoving()
    {
      UnregisterNotificationMethods();
      FolderViewControl = null;
      // Setting -1 through the property unregisters the Alt shortcut and resets the tooltip.
      // Clearing the appearance service makes later RefreshContent and SelectDrive calls return at
      // once.
      PanelIndex = -1;
      itemAppearanceService = null;
    }

    public void RefreshContent()
    {
      if (IsDisposed || itemAppearanceService == null)
        return;
      // When called off the owner's thread, the method reruns itself synchronously on that thread
      // through Invoke.
      if (Owner != null && Owner.InvokeRequired)
        Owner.Invoke(new MethodInvoker( () => { RefreshContent(); } ));
      else
      {
        // Each old entry is detached from drivebutton_Click before removal, so discarded items
        // keep no handler.
        while (DropDown.Items.Count > 0)
        {
          var item = DropDown.Items[0];
          item.Click -= drivebutton_Click;
          DropDown.Items.Remove(item);
        }

        // The system root entry always comes first, labelled with two backslashes and tagged with
        // SystemRootItem.Item.
        var systemItem = new ToolStripMenuItem();
        systemItem.TextAlign = ContentAlignment.MiddleLeft;
        systemItem.Image = Images.SystemRoot_16;
        systemItem.Text = string.Format("{0} {1}", 
          "\\\\", Strings.ToolStrip.DriveInfoLabelSystemRoot);
        systemItem.Click += drivebutton_Click;
        systemItem.Tag = SystemRootItem.Item;
        DropDownItems.Add(systemItem);

        var domainService = Services.Get<IDomainService>();
        var drives = domainService.GetRootItems();
        
        foreach (var drive in drives)
        {
          // Without an appearance, an entry shows just its full path and no image. With one, a
          // non-empty type string is appended in brackets, so D:\ with type Local becomes "D:\
          // [Local]".
          var appearance = itemAppearanceService.GetAppearance(drive.GetType(), false);
          Image itemImage = null;
          string itemText = drive.FullPath;
          if (appearance != null)
          {
            itemImage = appearance.GetImage(drive, ImageSize.Image16);
            var typeString = appearance.GetTypeString(drive);
            if (!string.IsNullOrEmpty(typeString))
              itemText = string.Format("{0} [{1}]", drive.FullPath, typeString);
          }
          var item = new ToolStripMenuItem(itemText, itemImage){Tag = drive,
            TextAlign = ContentAlignment.MiddleLeft};
          item.Click += drivebutton_Click;
          DropDownItems.Add(item);
        }
      }
    }

    public void SelectDrive()
    {
      if (folderView == null)
        return;
      var domainService = Services.Get<IDomainService>();
      // The two-backslash path stands for the system root. Any other folder is mapped to its
      // top-level parent through the domain service.
      IZenItem item = (folderView.CurrentFolder == "\\\\")
        ? SystemRootItem.Item : domainService.GetTopParent(folderView.CurrentFolder);
      SelectDrive(item);
    }

    private void SelectDrive(IZenItem item)
    {
      // A null item, a disposed button or a removed button leaves the current drive unchanged.
      if (item == null || IsDisposed || itemAppearanceService == null)
        return;
      if (Owner != null && Owner.InvokeRequired)
        Owner.Invoke(new MethodInvoker(() => SelectDrive(item)));
      else
      {
        currentDrive = item;
        var appearance = itemAppearanceService.GetAppearance(item.GetType(), false);
        Image = (appearance == null) ? null : appearance.GetImage(item, ImageSize.Image16);
        // The button shows the item's Name rather than its full path, except for the system root,
        // which shows two backslashes.
        Text = (item is SystemRootItem) ? "\\\\" : item.Name;
      }
    }

    private void drivebutton_Click(object sender, EventArgs e)
    {
      if (folderView == null)
        return;
      var senderItem = sender as ToolStripItem;
      if (senderItem == null)
        return;
      var clickedItem = senderItem.Tag as IZenItem;
      // Only the folder view is navigated here. The button's own text and image follow later
      // through the CurrentFolderChanged event.
      if (clickedItem != null)
        folderView.NavigateTo(clickedItem.FullPath);
    }

    #region Notification calls
    private void RegisterNotificationMethods()
    {
      var notificationService = Services.Get<INotificationService>();
      if (notificationService == null)
        return;
      // The name built from id is the key that UnregisterNotificationMethods later removes.
      notificationService.RegisterCall("TSDriveDDRootItemsChanged_" + id,
        NotificationReasonCodes.RootItemsChanged, (arg => RefreshContent()));
    }

    private void UnregisterNotificationMethods()
    {
      var notificationService = Services.Get<INotificationService>();
      if (notificationService == null)
        return;
      notificationService.UnregisterCall("TSDriveDDRootItemsChanged_" + id);
    }
    #endregion

    #region Shortcut-keys and tooltips
    private void RefreshToolTipText()
    {
      if (panelIndex < 0)
      {
        tooltipText = Strings.ToolStrip.DriveList;
      }
      else
      {
        int buttonKey = panelIndex + 1;
        // For example, panel index 1 puts Alt-2 in the tooltip and registers Alt+2 to open this
        // drop-down.
        tooltipText = string.Format("{0} [Alt-{1}]", Strings.ToolStrip.DriveList, buttonKey);
        
        var actionService = Services.Get<IActionService>();
        actionService.RegisterButtonAction(null, Keys.Alt |
          Helper.ConvertCharToKeys(char.Parse(buttonKey.ToString())),
          OpenDriveDropDown);
      }
    }

    private void OpenDriveDropDown(IActionSource source, ButtonActionContext context)
    {
      // Opened after the key has been processed, so that the key's system char does not reach
      // the open drop-down (under Mono it ends the program there).
      Owner.BeginInvoke(new MethodInvoker(ShowDropDown));
      context.Handled = true;
    }

    private void ButtonMouseHover(object sender, EventArgs e)
    {
      // The tooltip is anchored to the owner and this button's bounds and hides when the mouse
      // moves off. AutoToolTip is off, so the standard tooltip is not shown as well.
      var tooltipSettings = new TooltipSettings(Owner, Bounds);
      tooltipSettings.AutoSize = true;
      tooltipSettings.HidingType = Tooltip.HidingType.MouseOff;
      var tooltipService = Services.Get<ITooltipService>();
      tooltipService.ShowTooltip(tooltipSettings,
        new TextTooltipItem(tooltipText));
    }

    private void ButtonMouseLeave(object sender, EventArgs e)
    {
      var tooltipService = Services.Get<ITooltipService>();
      tooltipService.HideTooltip(Owner);
    }
    #endregion

    #region Implementation of ITranslatable
    public void Translate()
    {
      // Both the list labels and the tooltip come from Strings, so both are rebuilt when
      // translating.
      RefreshContent();
      RefreshToolTipText();
    }
    #endregion
  }
}
