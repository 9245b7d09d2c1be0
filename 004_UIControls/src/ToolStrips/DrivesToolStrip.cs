/*
 * Shows one toolbar button per root item from the domain service, checks the button for the root
 * that holds the current folder, and navigates a folder view to a root when its button is clicked.
 * An instance either binds to one given IFolderView or, when built with a null panel, follows
 * whichever panel the panel service reports as active and moves its folder-change subscription
 * along. Buttons are rebuilt when the notification service signals RootItemsChanged. Checked
 * states refresh on folder and active-panel changes. Hovering a button shows a tooltip through the
 * tooltip service.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Engine;
using Engine.DataItems;
using Engine.DomainSystem;
using UIControls.DataItem;
using UIControls.Tooltip;

namespace UIControls.ToolStrips
{
    public class DrivesToolStrip : ToolStrip
    {
        #region Fields & Properties

        /// <summary>
        /// This random GUID string makes this instance's notification registration name unique, so
        /// several strips can register side by side.
        /// </summary>
        private readonly string id;
        private IFolderView panel = null;
        /// <summary>
        /// Set only by the null-panel constructor; Dispose reads it to decide whether to detach
        /// from ActivePanelChanged.
        /// </summary>
        private bool followsActivePanel;

        public IFolderView Panel
        {
            get { return panel; }
        }

        #endregion

        #region Ctor
        
        /// <summary>
        /// Buttons are built at once. The panel-taking constructor then sets the mode and refreshes
        /// the checked states again.
        /// </summary>
        public DrivesToolStrip()
        {
            id = Guid.NewGuid().ToString("D");
            RegisterNotificationMethods();
            RefreshButtons();
        }

        public DrivesToolStrip(IFolderView panel)
            : this()
        {
            this.panel = panel;
            // A null panel selects follow mode: the strip shows a grip, does not stretch, and from
            // then on the panel field holds the currently tracked active panel.
            if (panel == null)
            {
                GripStyle = ToolStripGripStyle.Visible;
                Stretch = false;
                followsActivePanel = true;
                var ps = Services.Get<IPanelService>();
                ps.ActivePanelChanged += PanelService_ActivePanelChanged;
            }
            else
            {
                // In fixed mode the grip is hidden, the strip stretches, and only this one panel's
                // folder changes trigger a refresh.
                GripStyle = ToolStripGripStyle.Hidden;
                Stretch = true;
                panel.CurrentFolderChanged += Panel_CurrentFolderChanged;
            }
            RefreshCheckedStates();
        }

        #endregion Ctor

        #region Generic event handlers

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                var ps = Services.Get<IPanelService>();
                // In follow mode the panel field may by now hold the tracked active panel, so
                // followsActivePanel is checked as well as panel == null.
                if (panel == null || followsActivePanel)
                    ps.ActivePanelChanged -= PanelService_ActivePanelChanged;
                // Detaches from whichever panel is currently held, either the fixed one or the
                // last active one.
                if (panel != null)
                    panel.CurrentFolderChanged -= Panel_CurrentFolderChanged;
            }
        }

        private void PanelService_ActivePanelChanged(object sender, EventArgs e)
        {
            // Drops the subscription on the previously tracked panel before taking the new active
            // one, so only one panel's folder changes are handled at a time. If the active panel
            // is not an IFolderView, the panel field stays null.
            if (panel != null)
            {
                panel.CurrentFolderChanged -= Panel_CurrentFolderChanged;
                panel = null;
            }
            
            var ps = Services.Get<IPanelService>();
            if(ps != null)
            {
                panel = ps.ActivePanel as IFolderView;
                if(panel != null)
                    panel.CurrentFolderChanged += Panel_CurrentFolderChanged;
            }

            RefreshCheckedStates();
        }

        private void Panel_CurrentFolderChanged(IFolderView sender, FolderChangeEventArgs arg)
        {
            RefreshCheckedStates();
        }

        #endregion

        #region Buttons

        private void RefreshButtons()
        {
            // When called off the UI thread, the rebuild is marshalled to it with Invoke, which
            // blocks until the rebuild finishes.
            if(this.InvokeRequired)
            {
                MethodInvoker invoker = delegate { RefreshButtons(); };
                this.Invoke(invoker);
                return;
            }

            // Old buttons are discarded and rebuilt from scratch, one per root item, in the order
            // the domain service returns them.
            Items.Clear();

            var ds = Services.Get<IDomainService>();
            var daService = Services.Get<IDataItemAppearanceService>();
            var rootItems = ds.GetRootItems();
            for(int i=0; i<rootItems.Length; i++)
            {
                var rootItem = rootItems[i];
                var appearance = daService.GetAppearance(rootItem.GetType(), false);
                Image image = null;
                string tooltip = rootItem.FullPath;
                if(appearance != null)
                {
                    image = appearance.GetImage(rootItem, ImageSize.Image16);
                }

                // The button shows FullName, while Tag holds the root item itself; the click,
                // hover and checked-state logic all read Tag.
                var button = new ToolStripButton(rootItem.FullName, image);
                button.Tag = rootItem;
                // The built-in tooltip is off; ButtonMouseHover shows one through the tooltip
                // service instead.
                button.AutoToolTip = false;
                button.Click += ButtonClick;
                button.MouseHover += ButtonMouseHover;
                button.MouseLeave += ButtonMouseLeave;

                Items.Add(button);
            }

            RefreshCheckedStates();
        }

        private void RefreshCheckedStates()
        {
            if(this.InvokeRequired)
            {
                MethodInvoker invoker = delegate { RefreshCheckedStates(); };
                this.Invoke(invoker);
            }
            else
            {
                var ds = Services.Get<IDomainService>();
                // Uses the root of the held panel's current folder, or else the root of the active
                // panel's folder. With neither, topParent stays null and every button is
                // unchecked.
                IZenItem topParent = null;
                if (panel != null)
                    topParent = ds.GetTopParent(panel.CurrentFolder);
                else
                {
                    var ps = Services.Get<IPanelService>();
                    var activePanel = ps.ActivePanel as IFolderView;
                    if (activePanel != null)
                        topParent = ds.GetTopParent(activePanel.CurrentFolder);
                }

                foreach (var item in Items)
                {
                    var button = item as ToolStripButton;
                    if (button != null)
                        button.Checked = topParent == button.Tag;
                }
            }
        }

        #endregion

        #region Event Handlers

        private void ButtonClick(object sender, EventArgs args)
        {
            var button = sender as ToolStripButton;
            if (button == null)
                return;
            var item = button.Tag as IZenItem;
            if (item == null)
                return;
            
            // Navigates the held panel or, when none is held, whatever panel is active at click
            // time.
            var fp = panel;
            if(fp == null)
            {
                var ps = Services.Get<IPanelService>();
                if (ps != null)
                    fp = ps.ActivePanel as IFolderView;
            }

            if (fp != null)
                fp.NavigateTo(item.FullPath);            
        }

        private void ButtonMouseHover(object sender, EventArgs e)
        {
            var button = sender as ToolStripButton;
            if (button == null)
                return;
            var item = button.Tag as IZenItem;
            if (item == null)
                return;

            var daService = Services.Get<IDataItemAppearanceService>();
            var appearance = daService.GetAppearance(item.GetType(), false);

            // The tooltip is anchored to the button's bounds, sizes itself, and hides once the
            // mouse moves off.
            var tts = new TooltipSettings(this, button.Bounds);
            tts.AutoSize = true;
            tts.HidingType = HidingType.MouseOff;

            var titleText = item.FullPath;
            // The title is the root's full path, followed by the appearance's type string in
            // square brackets when that string is non-empty; for example, path P with type string
            // T gives "P [T]".
            var typeString = appearance == null ? null : appearance.GetTypeString(item);
            if (!string.IsNullOrEmpty(typeString))
                titleText = string.Format("{0} [{1}]", item.FullPath, typeString);

            var titleItem = new TextTooltipItem
            {
                Text = titleText,                
                Image = appearance == null ? null : appearance.GetImage(item, ImageSize.Image16),
                TextMargin = new Padding(0,1,0,0)
            };
            
            var ts = Services.Get<ITooltipService>();
            ts.ShowTooltip(tts, titleItem);
        }

        private void ButtonMouseLeave(object sender, EventArgs e)
        {
            var ts = Services.Get<ITooltipService>();
            // Hides the tooltip shown for this strip, so no per-button state is needed.
            ts.HideTooltip(this);
        }

        #endregion

        #region Notification Methods

        private void RegisterNotificationMethods()
        {
            var ns = Services.Get<INotificationService>();
            if(ns != null)
            {
                // The registration name joins a fixed prefix with this strip's id. The callback
                // ignores its argument and rebuilds all buttons.
                ns.RegisterCall("DrivesTSRootItemsChanged_" + id, NotificationReasonCodes.RootItemsChanged, a => RefreshButtons() );
            }

        }

        #endregion
    }

}
