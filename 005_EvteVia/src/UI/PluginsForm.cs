using System;
using System.Windows.Forms;
using Engine;
using Engine.Plugins;
using UIControls;
using Resources;

namespace EvteVia.UI
{
    /// <summary>
    /// The plug-ins window opened from the main button bar: lists the loaded plug-ins in a
    /// <see cref="UIControls.Configuration.Controls.PluginPanels.PluginPanel"/>, where clicking
    /// one shows its details. It registers itself with the window service while it is open.
    /// </summary>
    public partial class PluginsForm : TransparentFloatingForm, ITranslatable
    {
        #region Constructor

        public PluginsForm()
        {
            InitializeComponent();

            FormImage = Images.Plugins_20;

            Translate();
        }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Paired with RemoveWindow in OnFormClosed, so the service lists this form only while
            // it is open.
            IWindowService windowService = Services.Get<IWindowService>();
            windowService.AddWindow(this);
            UIControls.Helper.SetMainButtonCheckedState("MainForm.Plugins", true);

            // The list is filled once the panel has its final width, so the items get it too.
            IPluginService pluginService = Services.Get<IPluginService>();
            pluginPanel.AddRange(pluginService.Plugins);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            IWindowService windowService = Services.Get<IWindowService>();
            windowService.RemoveWindow(this);
            UIControls.Helper.SetMainButtonCheckedState("MainForm.Plugins", false);
        }

        #endregion

        #region Event handlers

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region ITranslatable Members

        public void Translate()
        {
            this.Text = Strings.PluginMainConfiguration.PanelText;
            btnClose.Text = Strings.Forms.CloseButton;
            pluginPanel.Translate();
        }

        #endregion
    }
}
