using System;
using System.Collections.Generic;
using Engine.Configuration;
using Engine;
using System.Windows.Forms;

namespace UIControls
{
    /// <summary>
    /// This file contains settings for the panel service
    /// </summary>
    [ConfigurationSection(PanelSettings.OwnTypeID, "v0.50")]
    public class PanelSettings : ConfigSectionBase
    {
        #region public const fields
        /// <summary>
        /// The configpage typeid this section belongs to.
        /// </summary>
        public const string OwnTypeID = "PanelSettings";
        #endregion

        #region private fields
        /// <summary>
        /// By default two FilePanel panels are created. The saved value is a list of full type
        /// names, in creation order.
        /// </summary>
        [Engine.Configuration.Serializable(Name = "PanelTypes")]
        private string[] panelTypes = new string[] {"UIControls.FilePanel", "UIControls.FilePanel"};
        #endregion

        #region ctor
        /// <summary>
        /// Constructor
        /// </summary>
        internal PanelSettings()
        {
            ID = OwnTypeID;
        }
        #endregion

        #region public properties (accessors)
        /// <summary>
        /// Gets / Sets that panels to create in sorted order.
        /// </summary>
        public string[] PanelTypes
        {
            get { return panelTypes; }
            set 
            { 
                panelTypes = value;
                // Marks the section as changed so it gets saved. The array is stored as given and
                // is not copied.
                SetDirty();
            }
        }
        #endregion

        #region panel collection handling

        /// <summary>
        /// Implementation for Before Save implementation
        /// </summary>
        protected override void OnBeforeSaveCore()
        {
            // generate panel settings for types

            IPanelService service = Services.Get<IPanelService>();
            // Before saving, the stored list is rebuilt from the panels the panel service holds
            // right now. Any value assigned through PanelTypes is overwritten, and SetDirty is not
            // called.
            List<string> newNames = new List<string>();

            for (int i = 0; i < service.Count; i++)
            {
                Control panel = service[i];

                newNames.Add(panel.GetType().FullName);
            }

            panelTypes = newNames.ToArray();
        }
        #endregion
    }
}
