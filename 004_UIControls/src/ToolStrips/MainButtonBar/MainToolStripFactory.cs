namespace UIControls.ToolStrips.MainButtonBar
{
    using System.Windows.Forms;
    using UIControls.ToolStrips;
    using Engine;
    using Resources;

    /// <summary>
    /// Implements the IToolStripFactory interface for the 'MainToolStrip'.
    /// </summary>
    public class MainToolStripFactory : IToolStripFactory
    {
        public const string ToolStripID = "6F7E5FDB-B41A-40A8-A2EC-2C66E69391F7";

        #region IToolStripFactory Members

        /// <summary>
        /// Creates the tool strip using the settings.
        /// </summary>
        public ToolStrip CreateToolStrip(ToolStripSettings settings)
        {
            if (settings == null) return null;
            // Only settings written for MainToolStrip are accepted; other types get null so that
            // another factory can handle them.
            if (settings.TypeID != typeof(MainToolStrip).FullName) return null;

            MainToolStrip strip = new MainToolStrip();
            strip.AutoSize = true;
            // The settings are linked both ways: through Tag, and through settings.ToolStrip,
            // which NotifyInstalled reads later.
            strip.Tag = settings;
            strip.Location = settings.Location;
            strip.ShowItemToolTips = false;
            settings.ToolStrip = strip;

            return strip;
        }

        /// <summary>
        /// Creates the menu item that represents this tool strip.
        /// </summary>
        public ToolStripMenuItem CreateMenuItem(ToolStripSettings settings)
        {
            if (settings == null) return null;

            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Tag = settings;
            item.Text = Resources.Strings.MainForm.MainBarTitle;
            item.Checked = settings.Visible;
            item.Enabled = true;

            return item;
        }

        /// <summary>
        /// Notifies the factory that the tool strip had been installed successfully.
        /// </summary>
        /// <param name="settings">Settings of the strip that has been added.</param>
        /// <param name="form">Form that owns the strip.</param>
        public void NotifyInstalled(ToolStripSettings settings, Form form)
        {
            // Does nothing unless CreateToolStrip has already stored a MainToolStrip in these
            // settings.
            MainToolStrip strip = settings.ToolStrip as MainToolStrip;
            if (strip != null)
                strip.NotifyInstalled();
        }

        /// <summary>
        /// Called before the application is exited - change your settings here.
        /// </summary>
        public void Destroy(ToolStripSettings settings)
        {
        }

        #endregion
    }
}
