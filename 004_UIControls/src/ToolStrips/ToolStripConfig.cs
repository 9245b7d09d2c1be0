namespace UIControls.ToolStrips
{
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using Engine.Configuration;
    using Resources;

    /// <summary>
    /// This class can store the configuration for tool strips that are in use.
    /// </summary>
    [ConfigurationSection("ToolStripConfig", "v0.50")]
    public class ToolStripConfig : ConfigSectionBase
    {
        #region: Members

        /// <summary>
        /// Out type ID.
        /// </summary>
        public const string OwnTypeID = "ToolStripConfig";

        /// <summary>
        /// Variable that stores the tool strip settings that are to be installed.
        /// </summary>
        private List<ToolStripSettings> settings = new List<ToolStripSettings>();

        #endregion

        #region: Constructor

        /// <summary>
        /// Initializes a new instance (to be used internally only).
        /// </summary>
        internal ToolStripConfig()
        {
            // The section ID is fixed to the type ID so that the configuration system can find
            // this section.
            base.ID = OwnTypeID;   
        }

        #endregion

        #region: Properties

        /// <summary>
        /// Gets the tool strip settings.
        /// </summary>
        public List<ToolStripSettings> Settings
        {
            // The live list is returned, so callers edit the stored settings directly.
            get { return this.settings; }
        }

        #endregion
    }
}
