using System.Linq;

using Engine;
using Engine.Operations;

using System.Windows.Forms;
using Engine.DomainSystem;
using Engine.DataItems;

namespace UIControls.ToolStrips
{
    class DrivesToolStripFactory : IToolStripFactory
    {
        /// <summary>
        /// This method creates toolstrip instances, and registers them as attachments of their panel.
        /// </summary>
        /// <param name="settings">Toolstrip settings.</param>
        /// <returns>Newly created toolstrip instance, or null if the settings don't describe a drives toolstrip.</returns>
        public ToolStrip CreateToolStrip(ToolStripSettings settings)
        {
            // Only panel settings carry the folder view and panel that the drives strip needs.
            var panelSettings = settings as PanelToolStripSettings;
            if (panelSettings == null) return null;

            if (panelSettings.TypeID != typeof(DrivesToolStrip).FullName)
                return null;

            var drives = new DrivesToolStrip(panelSettings.FolderView);
            drives.Tag = settings;
            drives.Dock = DockStyle.None;
            settings.ToolStrip = drives;

            //As FolderView could be null for the time being, we have to wait on the OptionsExtender method for
            //the appearance
            settings.PreventAppearanceEventsSubscription = true;

            // The attachment is only added once a folder view exists, and the flag records this so
            // Destroy removes only what was added.
            if (panelSettings.FolderView != null)
            {
                var panelService = Services.Get<IPanelService>();
                panelService.AddAttachment(panelSettings.Panel, PanelAttachmentType.DrivesToolStrip, drives);
                panelSettings.AttachmentRegistered = true;
            }

            return drives;
        }

        public ToolStripMenuItem CreateMenuItem(ToolStripSettings settings)
        {
            return null;
        }

        /// <summary>
        /// Notifies methods the toolstrip was installed. This method informs created toolstrip about toolstrip which was installed.
        /// </summary>
        /// <param name="settings">Settings of toolstrip.</param>
        /// <param name="form">The parent form.</param>
        public void NotifyInstalled(ToolStripSettings settings, Form form)
        {
            //NO-OP
        }


        /// <summary>
        /// This method removes current toolstrip (with its attachments);
        /// </summary>
        /// <param name="settings">Settings of toolstrip to remove from its parent.</param>
        public void Destroy(ToolStripSettings settings)
        {
            var panelSettings = settings as PanelToolStripSettings;
            if (panelSettings == null) return;

            // Clearing the flag makes a second Destroy on the same settings do nothing.
            if (panelSettings.AttachmentRegistered)
            {
                var panelService = Services.Get<IPanelService>();
                panelService.RemoveAttachment(panelSettings.Panel, PanelAttachmentType.DrivesToolStrip);
                panelSettings.AttachmentRegistered = false;
            }
        }
    }
}
