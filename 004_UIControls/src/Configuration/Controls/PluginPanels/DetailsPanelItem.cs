/*
 * Shows the details of one plugin in a fixed-layout WinForms control. OnPaint draws the header
 * itself: a framed logo, a bold title, an optional update-status line and the version. The
 * designer-built child controls hold a tab control with description, author and links, two status
 * icons and two buttons. FillData copies the plugin's info objects into those controls and stores
 * the enabled flag, which Translate later reads to label the enable button, so FillData must run
 * before Translate. Link clicks, the enable button and update-state events route back through the
 * link data set in FillData or through RefreshPanelItem.
 */
namespace UIControls.Configuration.Controls.PluginPanels {
    using System.Diagnostics;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using Engine;
    using Engine.Plugins;
    using Resources;

    /// <summary> Plugin manager panel item showing the details of a plugin. </summary>
    public class DetailsPanelItem : PluginPanelItemBase {

        #region Public types

        #endregion Public types

        #region Public components

        #endregion Public components

        #region Public operations

        /// <summary> Returns new details panel item instance. </summary>
        public DetailsPanelItem() {
            // This call is required by the WinForms Designer.
            InitializeComponent();
        }

        #endregion Public operations

        #region Protected types

        #endregion Protected types

        #region Protected components

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing) {
            // The designer code here never assigns components, so it can still be null at this
            // point.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> Paints logo, title, update status and version of the plugin. </summary>
        protected override void OnPaint(PaintEventArgs e) {
            // The base paints the background first, so everything below is drawn over it.
            base.OnPaint(e);

            Graphics graph = e.Graphics;

            // draw plugin logo with a surrounding rectangle
            graph.DrawRectangle(Pens.Black, 3, 3, 33, 33);
            // The outline spans x and y 3 to 36. The fill and the image cover only 4 to 35, so
            // they leave the one-pixel border visible.
            graph.FillRectangle(Brushes.White, 4, 4, 32, 32);

            // the default plugin logo image
            Image defaultPluginLogo = (logo == null) ? Images.Plugin_DefaultLogo_32 : logo;

            // The image is scaled into 32x32 whatever its own size. When logo is null, the default
            // plugin logo is drawn instead.
            graph.DrawImage(defaultPluginLogo, new Rectangle(4, 4, 32, 32));

            // draw plugin title
            StringFormat sfTitle = new StringFormat() {
                Trimming = StringTrimming.EllipsisCharacter,
            };
            SizeF szTitle;

            // cut title
            using (Font font = new Font(this.Font, FontStyle.Bold)) {
                // The title starts at x 42, right of the logo. Its width is Width - 150, so at the
                // default Width of 400 it gets 250 px and leaves room for the version and icons.
                // Ellipsis trimming cuts titles that are too long. The bold Font is created on
                // each paint and disposed by the using block.
                graph.DrawString(title, font, Brushes.Black, new RectangleF(42, 3, Width - 150, 14), sfTitle);
            }

            // write updated status
            if (Plugin.StatusUpdate != PluginStatusUpdateType.None) {
                Image statusIcon = null;
                string statusText = string.Empty;

                // Update statuses not listed here leave the icon null and the text empty.
                switch (Plugin.StatusUpdate) {
                    case PluginStatusUpdateType.Enabled:
                        statusIcon = Images.SignInfo_16;
                        statusText = Strings.PluginMainConfiguration.UpdateStatus_Enabled;
                        break;
                    case PluginStatusUpdateType.Disabled:
                        statusIcon = Images.SignStop_16;
                        statusText = Strings.PluginMainConfiguration.UpdateStatus_Disabled;
                        break;
                    case PluginStatusUpdateType.NewlyInstalled:
                        statusIcon = Images.SignSuccess_16;
                        statusText = Strings.PluginMainConfiguration.UpdateStatus_NewlyInstalled;
                        break;
                    case PluginStatusUpdateType.Uninstalled:
                        statusIcon = Images.SignError_16;
                        statusText = Strings.PluginMainConfiguration.UpdateStatus_Uninstalled;
                        break;
                };

                // Draws the status on the row at y 21, below the title, with the same width as the
                // title.
                PaintImageText(graph, statusIcon, statusText,
                    new Rectangle(42, 21, Width - 150, 14),
                    new Padding(0, 0, 3, 0),
                    new Padding(0, 1, 0, 0),
                    Color.Black);
            }

            // The same StringFormat is reused for the version, and trimming is turned off so the
            // version is never cut.
            sfTitle.Trimming = StringTrimming.None;

            // draw plugin version
            szTitle = graph.MeasureString(version, Font);
            // The version is centred on y 10. For a 14 px high string, lineHeight is 7, so the box
            // starts at y 3 and is 17 high. It is right-aligned to end at Width - 25, just left of
            // the status icons at x 381.
            float lineHeight = szTitle.Height / 2;
            graph.DrawString(version, Font, Brushes.Black, new RectangleF(Width - 25 - szTitle.Width, 10 - lineHeight, szTitle.Width, 10 + lineHeight), sfTitle);
        }

        /// <summary>
        /// The child controls are invalidated here too, so every invalidation of this item also
        /// repaints the tabs and both status icons.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e) {
            base.OnInvalidated(e);

            tabControl1.Invalidate();
            pbLoadStatus.Invalidate();
            pbUpgradeStatus.Invalidate();
        }

        #endregion Protected components

        #region Private components

        private Label labelDescription;
        private Button btnEnable;
        private Button btnUninstall;
        private TabControl tabControl1;
        private TabPage tabInformation;
        private Label labelWebpageLabel;
        private Label labelEmailLabel;
        private Label labelAuthorLabel;
        private LinkLabel webLinkLabel;
        private TabPage tabStatistics;
        private TabPage tabLogs;
        private Label labelDescriptionLabel;
        private PictureBox pbLoadStatus;
        private PictureBox pbUpgradeStatus;
        private LinkLabel emailLinkLabel;
        private Label labelAuthor;
        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Private components

        #region Private operations
        /// <summary>
        /// Lays out a 400x236 item. The tab control fills the space between the painted header at y
        /// 43 and the buttons at y 208. Anchors keep the icons at the top right and the buttons at
        /// the bottom right when the item is resized. The fixed texts are placeholders that
        /// FillData and Translate overwrite. Both link labels share a single click handler.
        /// </summary>
        private void InitializeComponent() {
            this.pbLoadStatus = new System.Windows.Forms.PictureBox();
            this.pbUpgradeStatus = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabInformation = new System.Windows.Forms.TabPage();
            this.emailLinkLabel = new System.Windows.Forms.LinkLabel();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.labelDescriptionLabel = new System.Windows.Forms.Label();
            this.labelWebpageLabel = new System.Windows.Forms.Label();
            this.labelEmailLabel = new System.Windows.Forms.Label();
            this.labelAuthorLabel = new System.Windows.Forms.Label();
            this.webLinkLabel = new System.Windows.Forms.LinkLabel();
            this.labelDescription = new System.Windows.Forms.Label();
            this.tabStatistics = new System.Windows.Forms.TabPage();
            this.tabLogs = new System.Windows.Forms.TabPage();
            this.btnUninstall = new System.Windows.Forms.Button();
            this.btnEnable = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpgradeStatus)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbLoadStatus
            // 
            this.pbLoadStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLoadStatus.BackColor = System.Drawing.Color.Transparent;
            this.pbLoadStatus.Location = new System.Drawing.Point(381, 3);
            this.pbLoadStatus.Name = "pbLoadStatus";
            this.pbLoadStatus.Size = new System.Drawing.Size(16, 16);
            this.pbLoadStatus.TabIndex = 17;
            this.pbLoadStatus.TabStop = false;
            // 
            // pbUpgradeStatus
            // 
            this.pbUpgradeStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbUpgradeStatus.BackColor = System.Drawing.Color.Transparent;
            this.pbUpgradeStatus.Location = new System.Drawing.Point(381, 21);
            this.pbUpgradeStatus.Name = "pbUpgradeStatus";
            this.pbUpgradeStatus.Size = new System.Drawing.Size(16, 16);
            this.pbUpgradeStatus.TabIndex = 16;
            this.pbUpgradeStatus.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabInformation);
            this.tabControl1.Controls.Add(this.tabStatistics);
            this.tabControl1.Controls.Add(this.tabLogs);
            this.tabControl1.Location = new System.Drawing.Point(3, 43);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(394, 161);
            this.tabControl1.TabIndex = 15;
            // 
            // tabInformation
            // 
            this.tabInformation.Controls.Add(this.emailLinkLabel);
            this.tabInformation.Controls.Add(this.labelAuthor);
            this.tabInformation.Controls.Add(this.labelDescriptionLabel);
            this.tabInformation.Controls.Add(this.labelWebpageLabel);
            this.tabInformation.Controls.Add(this.labelEmailLabel);
            this.tabInformation.Controls.Add(this.labelAuthorLabel);
            this.tabInformation.Controls.Add(this.webLinkLabel);
            this.tabInformation.Controls.Add(this.labelDescription);
            this.tabInformation.Location = new System.Drawing.Point(4, 22);
            this.tabInformation.Name = "tabInformation";
            this.tabInformation.Padding = new System.Windows.Forms.Padding(3);
            this.tabInformation.Size = new System.Drawing.Size(386, 135);
            this.tabInformation.TabIndex = 0;
            this.tabInformation.Text = "Information";
            this.tabInformation.UseVisualStyleBackColor = true;
            // 
            // emailLinkLabel
            // 
            this.emailLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.emailLinkLabel.Location = new System.Drawing.Point(72, 96);
            this.emailLinkLabel.Name = "emailLinkLabel";
            this.emailLinkLabel.Size = new System.Drawing.Size(308, 14);
            this.emailLinkLabel.TabIndex = 19;
            this.emailLinkLabel.TabStop = true;
            this.emailLinkLabel.Text = "author@plugin.example";
            this.emailLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // labelAuthor
            // 
            this.labelAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAuthor.Location = new System.Drawing.Point(72, 76);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(308, 14);
            this.labelAuthor.TabIndex = 18;
            this.labelAuthor.Text = "The Author Of The Plugin";
            // 
            // labelDescriptionLabel
            // 
            this.labelDescriptionLabel.Location = new System.Drawing.Point(0, 2);
            this.labelDescriptionLabel.Name = "labelDescriptionLabel";
            this.labelDescriptionLabel.Size = new System.Drawing.Size(63, 14);
            this.labelDescriptionLabel.TabIndex = 17;
            this.labelDescriptionLabel.Text = "Description:";
            this.labelDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelWebpageLabel
            // 
            this.labelWebpageLabel.Location = new System.Drawing.Point(3, 115);
            this.labelWebpageLabel.Name = "labelWebpageLabel";
            this.labelWebpageLabel.Size = new System.Drawing.Size(63, 14);
            this.labelWebpageLabel.TabIndex = 16;
            this.labelWebpageLabel.Text = "Webpage:";
            this.labelWebpageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEmailLabel
            // 
            this.labelEmailLabel.Location = new System.Drawing.Point(6, 95);
            this.labelEmailLabel.Name = "labelEmailLabel";
            this.labelEmailLabel.Size = new System.Drawing.Size(60, 14);
            this.labelEmailLabel.TabIndex = 15;
            this.labelEmailLabel.Text = "Email:";
            this.labelEmailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAuthorLabel
            // 
            this.labelAuthorLabel.Location = new System.Drawing.Point(6, 75);
            this.labelAuthorLabel.Name = "labelAuthorLabel";
            this.labelAuthorLabel.Size = new System.Drawing.Size(60, 14);
            this.labelAuthorLabel.TabIndex = 14;
            this.labelAuthorLabel.Text = "Author:";
            this.labelAuthorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // webLinkLabel
            // 
            this.webLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.webLinkLabel.Location = new System.Drawing.Point(72, 116);
            this.webLinkLabel.Name = "webLinkLabel";
            this.webLinkLabel.Size = new System.Drawing.Size(308, 14);
            this.webLinkLabel.TabIndex = 13;
            this.webLinkLabel.TabStop = true;
            this.webLinkLabel.Text = "http://plugin.example";
            this.webLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.Location = new System.Drawing.Point(69, 3);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(311, 68);
            this.labelDescription.TabIndex = 7;
            this.labelDescription.Text = "Description of the plugin. Length is truncated...";
            // 
            // tabStatistics
            // 
            this.tabStatistics.Location = new System.Drawing.Point(4, 22);
            this.tabStatistics.Name = "tabStatistics";
            this.tabStatistics.Padding = new System.Windows.Forms.Padding(3);
            this.tabStatistics.Size = new System.Drawing.Size(386, 135);
            this.tabStatistics.TabIndex = 1;
            this.tabStatistics.Text = "Statistics";
            this.tabStatistics.UseVisualStyleBackColor = true;
            // 
            // tabLogs
            // 
            this.tabLogs.Location = new System.Drawing.Point(4, 22);
            this.tabLogs.Name = "tabLogs";
            this.tabLogs.Padding = new System.Windows.Forms.Padding(3);
            this.tabLogs.Size = new System.Drawing.Size(386, 135);
            this.tabLogs.TabIndex = 2;
            this.tabLogs.Text = "Logs";
            this.tabLogs.UseVisualStyleBackColor = true;
            // 
            // btnUninstall
            // 
            this.btnUninstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUninstall.Location = new System.Drawing.Point(317, 208);
            this.btnUninstall.Name = "btnUninstall";
            this.btnUninstall.Size = new System.Drawing.Size(75, 23);
            this.btnUninstall.TabIndex = 14;
            this.btnUninstall.Text = "Uninstall";
            this.btnUninstall.UseVisualStyleBackColor = true;
            this.btnUninstall.Click += new System.EventHandler(this.btnUninstall_Click);
            // 
            // btnEnable
            // 
            this.btnEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnable.Location = new System.Drawing.Point(236, 208);
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.Size = new System.Drawing.Size(75, 23);
            this.btnEnable.TabIndex = 13;
            this.btnEnable.Text = "Disable";
            this.btnEnable.UseVisualStyleBackColor = true;
            this.btnEnable.Click += new System.EventHandler(this.btnEnable_Click);
            // 
            // DetailsPanelItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pbLoadStatus);
            this.Controls.Add(this.pbUpgradeStatus);
            this.Controls.Add(this.btnUninstall);
            this.Controls.Add(this.btnEnable);
            this.Name = "DetailsPanelItem";
            this.Size = new System.Drawing.Size(400, 236);
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpgradeStatus)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabInformation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set by FillData from the runtime info and read by Translate to choose the button text.
        /// </summary>
        private bool isPluginEnabled = true;

        /// <summary>
        /// Subscribed in FillData, so a change in update state refreshes the item.
        /// </summary>
        private void pluginUpdate_StateChanged(object sender, PluginUpdateInfo.StateChangedEventArgs e) {
            RefreshPanelItem();
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // LinkData is set by FillData to either "mailto:" plus the address or the page's
            // absolute URI. Links without data are ignored.
            string link = e.Link.LinkData as string;

            // check all links if not empty
            if (string.IsNullOrEmpty(link)) {
                return;
            }
            // open links only as absolute URI
            string linkUri = e.Link.LinkData as string;
            // Only absolute URIs pass this check, and "mailto:" addresses count as absolute.
            // Process.Start hands the string to the shell, which opens it with its registered
            // handler.
            if (!string.IsNullOrEmpty(linkUri) && System.Uri.IsWellFormedUriString(linkUri, System.UriKind.Absolute)) {
                // visit the link
                Process.Start(linkUri);
            }
        }

        private void btnEnable_Click(object sender, System.EventArgs e) {
            IPluginManagerService pluginManager = Services.Get<IPluginManagerService>();
            // Reads the current runtime state and asks the manager for the opposite one. For
            // example, if Enabled is true, the call is EnablePlugin(Plugin, false).
            var pluginInfo = Plugin.Get<PluginRuntimeInfo>();

            // enable/disable plugins
            pluginManager.EnablePlugin(Plugin, !pluginInfo.Enabled);

            // refresh panel item
            RefreshPanelItem();
        }

        private void btnUninstall_Click(object sender, System.EventArgs e) {
            IPluginManagerService pluginManager = Services.Get<IPluginManagerService>();
        }
        #endregion Private operations

        #region Public operations

        /// <summary> Fill data into UI components. </summary>
        protected override void FillData() {
            // The base class fills its own data before this class's controls are set.
            base.FillData();

            // If there is no PluginInfoBase, the description, author and link labels keep their
            // previous texts.
            PluginInfoBase pluginInfo = Plugin.Get<PluginInfoBase>();

            if (pluginInfo != null) {
                labelDescription.Text = pluginInfo.Description;
                labelAuthor.Text = pluginInfo.Author;

                // E-Mail link
                emailLinkLabel.Links.Clear();

                // Links are cleared first so that no link from an earlier fill stays active. An
                // empty address shows the localized placeholder with no clickable link.
                if (string.IsNullOrEmpty(pluginInfo.ContactEmail)) {
                    emailLinkLabel.Text = Strings.PluginMainConfiguration.NoEmailLink;
                }
                else {
                    emailLinkLabel.Text = pluginInfo.ContactEmail;
                    // The link spans the whole text, from 0 to its Length, and carries a mailto:
                    // URI for the click handler.
                    emailLinkLabel.Links.Add(0, emailLinkLabel.Text.Length, "mailto:" + emailLinkLabel.Text);
                }

                // Weblink
                webLinkLabel.Links.Clear();

                // WebPage is checked for null before AbsoluteUri is read.
                if (pluginInfo.WebPage == null || string.IsNullOrEmpty(pluginInfo.WebPage.AbsoluteUri)) {
                    webLinkLabel.Text = Strings.PluginMainConfiguration.NoWebLink;
                }
                else {
                    webLinkLabel.Text = pluginInfo.WebPage.AbsoluteUri;
                    webLinkLabel.Links.Add(0, webLinkLabel.Text.Length, pluginInfo.WebPage.AbsoluteUri);
                }
            }

            // check if plugins has updated status flag
            PluginUpdateInfo pluginUpdate = Plugin.Get<PluginUpdateInfo>();
            bool showUpdateStatus = true;

            // The update icon's visibility changes only when update info exists. It stays visible
            // only for the Installed, Downloaded and HasNewVersion states.
            if (pluginUpdate != null) {
                // watch update status changes
                pluginUpdate.StateChanged += pluginUpdate_StateChanged;

                // update status icon
                switch (pluginUpdate.State) {
                    case PluginUpdateInfo.StateType.Checking: showUpdateStatus = false; break;
                    case PluginUpdateInfo.StateType.Downloading: showUpdateStatus = false; break;
                    case PluginUpdateInfo.StateType.NoNewVersion: showUpdateStatus = false; break;
                    case PluginUpdateInfo.StateType.Installed:
                    case PluginUpdateInfo.StateType.Downloaded:
                    case PluginUpdateInfo.StateType.HasNewVersion: break;
                    default: showUpdateStatus = false; break;
                }

                pbUpgradeStatus.Visible = showUpdateStatus;
            }

            // Both error statuses share one icon. Any status not listed clears the image.
            switch (Plugin.Status) {
                case PluginStatus.Loaded: pbLoadStatus.Image = Images.Plugin_LoadOK_16; break;
                case PluginStatus.ErrorDuringLoad: pbLoadStatus.Image = Images.SignError_16; break;
                case PluginStatus.ErrorDuringUsage: pbLoadStatus.Image = Images.SignError_16; break;
                case PluginStatus.Warnings: pbLoadStatus.Image = Images.Plugin_LoadWarning_16; break;
                case PluginStatus.Disabled: pbLoadStatus.Image = Images.Plugin_Disabled_16; break;
                default: pbLoadStatus.Image = null; break;
            }

            // set the state of the plugin
            PluginRuntimeInfo pluginInfoRuntime = Plugin.Get<PluginRuntimeInfo>();
            // Stored for Translate, which reads this flag to set the enable button's text.
            this.isPluginEnabled = pluginInfoRuntime.Enabled;
        }

        /// <summary> Update strings </summary>
        public override void Translate() {
            base.Translate();

            tabInformation.Text = Strings.PluginMainConfiguration.TabInformation;
            tabStatistics.Text = Strings.PluginMainConfiguration.TabStatistics;
            tabLogs.Text = Strings.PluginMainConfiguration.TabLogs;

            labelAuthorLabel.Text = Strings.PluginMainConfiguration.Author;
            labelEmailLabel.Text = Strings.PluginMainConfiguration.Email;
            labelWebpageLabel.Text = Strings.PluginMainConfiguration.WebPage;
            labelDescriptionLabel.Text = Strings.PluginMainConfiguration.Description;

            // An enabled plugin gets a "Disable" button, and a disabled one gets "Enable".
            btnEnable.Text = this.isPluginEnabled ? Strings.PluginMainConfiguration.Disable : Strings.PluginMainConfiguration.Enable;
            btnUninstall.Text = Strings.PluginMainConfiguration.Uninstall;
        }

        #endregion Public operations
    }
}
