/*
 * Shows the update download channels, fetched by a queued work item, and selects the channel
 * stored in the ApplicationUpdate configuration section. While loading, the box is disabled and
 * holds one placeholder entry captioned as loading. A Windows Forms timer checks the work item's
 * state every 250 ms on the UI thread. Depending on that state, it keeps the loading text, shows a
 * failure text, or swaps in the channel entries and enables the box. The channels list is filled
 * by the work item and is read only once the state reports Finished.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace UIControls.Configuration.Controls
{
    using Engine;
    using Resources;

    using UIControls.Controls;

    using Engine.ApplicationUpdate;
    using Engine.ApplicationUpdate.WebAccess;
    using Engine.Configuration;

    using Engine.Operations;
    public class UpdateChannelComboBox : AdvancedComboBox<String>
        , ITranslatable
    {
        private WorkItem getChannelList;
        private System.Windows.Forms.Timer timerCheckChannelListReady = null;
        private List<DownloadChannel> channels;

        /// <summary>
        /// Placeholder entry, kept so that Translate and later ticks can change its caption without
        /// rebuilding the list.
        /// </summary>
        private ComboBoxItem tempComboItem;

        public UpdateChannelComboBox()
        {
            channels = new List<DownloadChannel>();
            Enabled = false;

            FillData();
        }

        public void Cleanup()
        {
            if (timerCheckChannelListReady != null)
            {
                timerCheckChannelListReady.Tick -= timerCheckChannelListReady_Tick;
                timerCheckChannelListReady.Stop();
                // Setting the field to null makes any further Cleanup call do nothing.
                timerCheckChannelListReady = null;
            }
        }

        private void FillData()
        {
            if (ResourceHQ.DesignMode)
                return;

            tempComboItem = new ComboBoxItem(String.Empty, "tempitem");
            Items.Clear();
            Items.Add(tempComboItem);
            tempComboItem.Text = Strings.GlobalConfiguration.UpdateChannelCombo_Loading;
            // Selects the placeholder by comparing the string value "tempitem" with each entry's
            // value.
            SelectedItem = tempComboItem.Value;

            timerCheckChannelListReady = new System.Windows.Forms.Timer();
            timerCheckChannelListReady.Tick += new EventHandler(timerCheckChannelListReady_Tick);
            timerCheckChannelListReady.Interval = 250;
            timerCheckChannelListReady.Start();

            getChannelList = new WorkItem(GetChannelListMethod);
            UIHQ.Operation.AddWorkItem(getChannelList);
        }

        private void timerCheckChannelListReady_Tick(object sender, EventArgs e)
        {
            AfterOperationFinished();
        }

        private void GetChannelListMethod(object[] args)
        {
            channels.Clear();
            Engine.ApplicationUpdate.WebAccess.IWebContact webContact = Services.Get<Engine.ApplicationUpdate.WebAccess.IWebContact>();
            DownloadChannel[] chans = webContact.GetDownloadChannels();
            channels.AddRange(chans);
        }
        private void AfterOperationFinished()
        {
            switch (getChannelList.State)
            {
                case WorkItemState.Unknown:
                case WorkItemState.Created:
                case WorkItemState.Started:
                    tempComboItem.Text = Strings.GlobalConfiguration.UpdateChannelCombo_Loading;
                    this.Invalidate();
                    break;
                
                case WorkItemState.Failed:
                default:
                    Cleanup();
                    tempComboItem.Text = Strings.GlobalConfiguration.UpdateChannelCombo_Failed;
                    this.Invalidate();
                    break;

                case WorkItemState.Finished:
                    // Stopping the timer first keeps later ticks from clearing and rebuilding the
                    // list again.
                    Cleanup();
                    Items.Clear();

                    foreach (DownloadChannel channel in channels)
                        Items.Add(new UIControls.Controls.AdvancedComboBox<String>.ComboBoxItem(channel.Title, channel.ID));


                    IConfigService configservice = Services.Get<IConfigService>();
                    ApplicationUpdateSection section = configservice.FindSection<ApplicationUpdateSection>("ApplicationUpdate");
                    // Picks the entry whose channel ID equals the stored ID; if none matches, the
                    // cleared list leaves nothing selected.
                    SelectedItem = section.ChannelID;

                    Enabled = true;
                    break;
            }
        }


        public void Translate()
        {
            if (ResourceHQ.DesignMode)
                return;
            // Re-evaluates the current state so the placeholder caption is reloaded from the
            // localized strings. After a finished load, this also rebuilds the entries and
            // reselects the configured channel.
            AfterOperationFinished();
        }

    }
}
