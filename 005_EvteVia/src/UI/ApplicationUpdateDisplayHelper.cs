/*
 * Shows or hides a status-strip label that signals an application update, driven by update-service
 * status events. The constructor hooks Engine.Services.Instantiated so that each IUpdateService
 * created gets its StatusChanged event attached. Each status change records the status and update
 * item, then shows or hides the label on the main form's thread. Hovering builds a tooltip from
 * the recorded status and item, and clicking opens or focuses the install form. Cleanup detaches
 * from Instantiated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Engine;
using Engine.ApplicationUpdate;
using UIControls;
using UIControls.Tooltip;
using Resources;

namespace EvteVia.UI
{
    internal sealed class ApplicationUpdateDisplayHelper
    {
        private readonly ToolStripStatusLabel tsNewVersionLabel;

        /// <summary>
        /// Last status and item seen from the update service, read later by the hover tooltip and
        /// click handler.
        /// </summary>
        private UpdateStatus lastStatus = UpdateStatus.None;
        private UpdateItemInfo lastUpdateItem = null;
        
        public ApplicationUpdateDisplayHelper(ToolStripStatusLabel tsNewVersionLabel)
        {
            this.tsNewVersionLabel = tsNewVersionLabel;
            this.tsNewVersionLabel.Image = Images.flag_yellow_16;
            this.tsNewVersionLabel.MouseHover += new EventHandler(NewVersionLabel_MouseHover);
            this.tsNewVersionLabel.Click += new EventHandler(NewVersionLabel_Click);

            // A static event keeps this helper reachable until Cleanup removes the handler.
            Engine.Services.Instantiated += Service_Instantiated;
        }

        public void Cleanup()
        {
            Engine.Services.Instantiated -= Service_Instantiated;
        }

        private void Service_Instantiated(object newService, ServiceEventArgs args)
        {
            IUpdateService updateService = newService as IUpdateService;
            if (updateService != null)
            {
                // The factory hands out the same service on every Get: subscribe only once.
                updateService.StatusChanged -= UpdateService_StatusChanged;
                updateService.StatusChanged += UpdateService_StatusChanged;
            }
        }

        private void UpdateService_StatusChanged(object sender, UpdateStatusChangedEventArgs e)
        {
            // Only a sender that is an IUpdateService is handled; other senders are ignored.
            IUpdateService service = sender as IUpdateService;
            if (service == null)
                return;

            lastStatus = service.Status;
            // Cleared on every change, so a hiding status never leaves a stale item for the click
            // handler.
            lastUpdateItem = null;
            switch (lastStatus)
            {
                case UpdateStatus.NoNewVersion:
                case UpdateStatus.None:
                case UpdateStatus.Checking:
                case UpdateStatus.Error:
                    HideNotification();
                    break;

                // Any other status, such as HasNewVersion, Downloading or Downloaded, captures the
                // item and shows the label.
                default:
                    lastUpdateItem = service.UpdateItem;
                    ShowNotification();
                    break;
            }
        }

        void ShowNotification()
        {
            IWindowService windowService = Engine.Services.Get<IWindowService>();
            MainForm mainForm = windowService.GetWindow<MainForm>();
            if (mainForm == null)
                return;

            // Status events may arrive off the UI thread. Invoke re-runs this method on the form's
            // thread, where InvokeRequired is false and the label is set.
            if (mainForm.InvokeRequired)
                mainForm.Invoke(new MethodInvoker( () => { ShowNotification(); }));
            else
                tsNewVersionLabel.Visible = true;
        }

        void HideNotification()
        {
            IWindowService windowService = Engine.Services.Get<IWindowService>();
            MainForm mainForm = windowService.GetWindow<MainForm>();
            // Also returns when the form is disposed or the app is in Shutdown, so late status
            // events during close never touch the form.
            if (mainForm == null || mainForm.IsDisposed || Engine.Life.Instance.State == Engine.Life.StateEnum.Shutdown)
                return;

            if (mainForm.InvokeRequired)
                mainForm.Invoke(new MethodInvoker( () => { HideNotification(); }));
            else
                tsNewVersionLabel.Visible = false;
        }

        private void NewVersionLabel_Click(object sender, EventArgs e)
        {
            IWindowService windowService = Engine.Services.Get<IWindowService>();
            MainForm mainForm = windowService.GetWindow<MainForm>();

            // An install form already registered with the window service is reused; otherwise a
            // new one is built from the last recorded item.
            InstallUpdateForm form = windowService.GetWindow<InstallUpdateForm>();
            if (form == null)
                form = new InstallUpdateForm(lastUpdateItem);

            // Shown owned by the main form, or brought to the front if already visible.
            if (form.Visible == false)
                form.Show(mainForm);
            else
                form.Focus();
        }

        private void NewVersionLabel_MouseHover(object sender, EventArgs e)
        {
            // A ToolStripItem is not a Control, so the tooltip is anchored to the owning
            // ToolStrip, using a rectangle at the label's computed X offset.
            TooltipSettings tParams = new TooltipSettings((Control) tsNewVersionLabel.Owner,
                                                          new Rectangle(GetLabelLocationX(), 0, tsNewVersionLabel.Width, tsNewVersionLabel.Height));
            tParams.HidingType = HidingType.MouseOff;
            tParams.AutoSize = true;
            TextTooltipItem ttItem = new TextTooltipItem();
            ttItem.TextMargin = new Padding(3);
            // Only these three statuses set text and image; any other status leaves the tooltip
            // item at its defaults.
            switch (lastStatus)
            {
                case UpdateStatus.HasNewVersion:
                    ttItem.Text = string.Format(Strings.MainForm.UpdateNotification_NewFound,
                                                lastUpdateItem.DownloadItem.Version,
                                                lastUpdateItem.DownloadItem.Date);
                    ttItem.Image = Images.SignInfo_20;
                    break;

                case UpdateStatus.Downloading:
                    ttItem.Text = string.Format(Strings.MainForm.UpdateNotification_Downloading,
                                                lastUpdateItem.DownloadItem.Version,
                                                lastUpdateItem.DownloadItem.Date);
                    ttItem.Image = Images.DownloadUpdate_20;
                    break;

                case UpdateStatus.Downloaded:
                    ttItem.Text = string.Format(Strings.MainForm.UpdateNotification_Downloaded,
                                                lastUpdateItem.DownloadItem.Version,
                                                lastUpdateItem.DownloadItem.Date);
                    ttItem.Image = Images.SignInfo_20;
                    break;
            }

            ITooltipService tService = Engine.Services.Get<ITooltipService>();
            tService.ShowTooltip(tParams, ttItem);
        }

        /// <summary>
        /// Sums each preceding item's width plus horizontal margin. For example, two items 50 and
        /// 30 wide with margins of 2 on each side give 54 + 34 = 88. If the label is not in the
        /// strip, the total of all items is returned.
        /// </summary>
        private int GetLabelLocationX()
        {
            ToolStrip ownerStrip = tsNewVersionLabel.Owner;

            int x = 0;
            for (int i = 0; i < ownerStrip.Items.Count; ++i)
            {
                ToolStripItem item = ownerStrip.Items[i];
                if (item == this.tsNewVersionLabel)
                    return x;

                x += item.Width + item.Margin.Horizontal;
            }

            return x;
        }
    }
}
