/*
 * Keeps one file panel's state in a configuration section: current folder, sort order, whether the
 * special tab panel is visible and which tab it shows. GetFilePanelSettings finds or creates the
 * section for a panel index. ApplySettings binds a FilePanel and pushes the stored values into it.
 * Before saving, OnBeforeSaveCore reads the bound panel's current state back and marks the section
 * dirty when anything differs. Until ApplySettings has run there is no bound panel, and the save
 * hook changes nothing.
 */
using Engine.Configuration;
using System;
using System.Linq;
using UIControls.FilePanelControl.Order;
using SerializableAttribute = Engine.Configuration.SerializableAttribute;

namespace UIControls.FilePanelControl.Settings
{
    [ConfigurationSection(FilePanelSettings.OwnTypeID, "v0.50")]
    public class FilePanelSettings : ConfigSectionBase
    {
        public const string OwnTypeID = "FilePanelSettings";

        /// <summary>
        /// Bound by ApplySettings and never written to the configuration.
        /// </summary>
        [Serializable(SerializableAttribute.Serialize.Never)]
        private FilePanel ownerPanel = null;

        [Serializable(Name = "CurrentFolder", AsAttribute = false)]
        private string currentFolder = "\\\\";

        [Serializable(Name = "Order")]
        private FilePanelOrderInfo orderInfo = new FilePanelOrderInfo(null);

        [Serializable(Name = "SpecialPanelVisible", AsAttribute = false)]
        private bool specialPanelVisible = false;

        [Serializable(Name = "ActiveSpecialPanelID", AsAttribute = false)]
        private string activeSpecialPanelID = "ItemDetails";

        public FilePanelSettings(string id)
            : base(id)
        {
        }

        public FilePanel Panel { get { return ownerPanel; } }

        /// <summary>
        /// Holds the stored folder, which is refreshed from the panel only in OnBeforeSaveCore.
        /// </summary>
        public string CurrentFolder { get { return currentFolder; } }

        public FilePanelOrderInfo OrderInfo { get { return orderInfo; } }

        public bool SpecialPanelVisible
        {
            get { return specialPanelVisible; }
            set
            {
                if (specialPanelVisible == value)
                    return;

                specialPanelVisible = value;
                SetDirty();
            }
        }

        public string ActiveSpecialPanelID
        {
            get { return activeSpecialPanelID; }
            set
            {
                if (activeSpecialPanelID == value)
                    return;

                activeSpecialPanelID = value;
                SetDirty();
            }
        }

        public void ApplySettings(FilePanel fp)
        {
            this.ownerPanel = fp;

            fp.FileListView.Order.CopyFrom(orderInfo);

            fp.FileListView.NavigateTo(this.currentFolder);

            // The tab settings are applied only when the panel has a special tab panel.
            if (fp.SpecTabPanel != null)
            {
                fp.SpecTabPanel.SelectedID = this.activeSpecialPanelID;
                // A false flag does not hide the tab panel; it leaves its current visibility.
                if (specialPanelVisible)
                    fp.SpecTabPanel.Show();
            }
        }

        protected override void OnBeforeSaveCore()
        {
            if (ownerPanel == null)
                return;

            if (currentFolder != ownerPanel.CurrentFolder)
            {
                currentFolder = ownerPanel.CurrentFolder;
                SetDirty();
            }

            // A loaded section may lack an order, so one is recreated before comparing.
            if (orderInfo == null)
            {
                orderInfo = new FilePanelOrderInfo(null);
                SetDirty();
            }

            if (!orderInfo.Equals(ownerPanel.FileListView.Order))
            {
                orderInfo.CopyFrom(ownerPanel.FileListView.Order);
                SetDirty();
            }

            if (ownerPanel.SpecTabPanel != null)
            {
                // Using the property setters marks the section dirty only when these values
                // actually differ.
                this.SpecialPanelVisible = ownerPanel.SpecTabPanel.Visible;
                this.ActiveSpecialPanelID = ownerPanel.SpecTabPanel.SelectedID;
            }
        }

        public static FilePanelSettings GetFilePanelSettings(int index)
        {
            // The index is padded to two digits: index 3 gives "FilePanelSettings03" and index 12
            // gives "FilePanelSettings12".
            string id = string.Format("FilePanelSettings{0:00}", index);

            var cs = Engine.Services.Get<Engine.Configuration.IConfigService>();
            var ret = cs.FindSection<FilePanelSettings>(id);

            // A missing section is created and added to the main settings, so later lookups with
            // this index find it.
            if (ret == null)
            {
                ret = new FilePanelSettings(id);
                cs.MainSettings.AddConfigSection(ret);
            }

            return ret;
        }
    }
}
