/*
 * Builds the help button bar tool strip and its menu entry from ToolStripSettings. Both the strip
 * and the menu item keep the settings in Tag.
 */
using System.Windows.Forms;

namespace UIControls.ToolStrips.HelpButtonBar
{
    internal class HelpButtonBarToolStripFactory : IToolStripFactory
    {
        internal const string ToolStripID = "8F075CE2-D28E-4BD8-8D31-E71AE291B04B";

        #region IToolStripFactory Members

        public ToolStrip CreateToolStrip(ToolStripSettings settings)
        {
            if (settings == null) return null;

            // Only settings whose TypeID equals HelpButtonBarToolStrip's full type name produce a
            // strip. Any other TypeID returns null.
            if (settings.TypeID != typeof(HelpButtonBarToolStrip).FullName) return null;

            HelpButtonBarToolStrip result = new HelpButtonBarToolStrip();
            result.AutoSize = true;

            result.Tag = settings;
            result.Location = settings.Location;
            result.ShowItemToolTips = false;

            // NotifyInstalled later finds the strip through this field. It does nothing when the
            // field holds no HelpButtonBarToolStrip.
            settings.ToolStrip = result;
            return result;
        }

        public ToolStripMenuItem CreateMenuItem(ToolStripSettings settings)
        {
            if (settings == null) return null;

            ToolStripMenuItem result = new ToolStripMenuItem();
            result.Tag = settings;
            result.Text = Resources.Strings.HelpBarButtons.ToolStripTitle;
            // The check mark copies the settings' Visible flag at the moment the item is created.
            result.Checked = settings.Visible;
            result.Enabled = true;

            return result;
        }

        public void NotifyInstalled(ToolStripSettings settings, Form form)
        {

            HelpButtonBarToolStrip strip = settings.ToolStrip as HelpButtonBarToolStrip;

            if (strip != null) strip.NotifyInstalled(form);

        }

        public void Destroy(ToolStripSettings settings)
        {

        }

        #endregion IToolStripFactory Members
    }
}
