/*
 * Shows a dialog asking what to do with a downloaded update and records the choice. Translate
 * fills every label and button from the string resources, adding the version and release date only
 * when an update item was supplied. While shown, the form is registered with the window service
 * and it is removed on close. Install now starts the installer, while the other two buttons only
 * set the install manner in the ApplicationUpdate config section, and each then closes the form.
 */
using System;
using System.Windows.Forms;
using Engine;
using Engine.Configuration;
using Engine.DataItems;
using Engine.Operations;
using Engine.ApplicationUpdate;

namespace EvteVia.UI
{
    using Engine.DomainSystem;
    using Resources;
    using UIControls;

    public partial class InstallUpdateForm : TransparentFloatingForm, Resources.ITranslatable
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, so the version and release-date
        /// labels keep their designer text.
        /// </summary>
        private UpdateItemInfo updateItem = null;

        public InstallUpdateForm()
            : base()
        {
            InitializeComponent();
            this.FormImage = Images.InstallUpdate_20;
            // Runs after InitializeComponent, because it writes to the labels that method creates.
            Translate();
        }

        /// <summary>
        /// Translate already ran inside this() before updateItem was assigned, so it runs again to
        /// fill the version and date labels.
        /// </summary>
        public InstallUpdateForm(UpdateItemInfo updateItem)
            : this()
        {
            this.updateItem = updateItem;
            Translate();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            IWindowService windowService = Services.Get<IWindowService>();
            // Paired with RemoveWindow in OnFormClosed, so the window service lists the form only
            // while it is open.
            windowService.AddWindow(this);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            IWindowService windowService = Services.Get<IWindowService>();
            windowService.RemoveWindow(this);
        }

        protected override void SetupControlButtons()
        {
            // Hiding Close leaves the three buttons as the way out; Escape, through CancelButton,
            // acts as Install when exit.
            SetControlButtonVisibility(FloatingFormBase.ControlButtonType.Close, false);
        }


        #region ITranslatable Members

        public void Translate()
        {
            this.Text = Resources.Strings.InstallForm.FormTitle;
            labelMessage.Text = Strings.InstallForm.MessageLabel;
            labelDetails.Text = Strings.InstallForm.DetailsLabel;

            // Both values come from the update's DownloadItem, and the date is shown in the short
            // date format of the current culture.
            if (updateItem != null)
            {
                labelVersion.Text = string.Format(Strings.InstallForm.VersionFormat, updateItem.DownloadItem.Version.ToString());
                labelRelDate.Text = string.Format(Strings.InstallForm.ReleaseDateFormat, updateItem.DownloadItem.Date.ToShortDateString());
            }


            labelInstallNow.Text = Strings.InstallForm.InstallNowLabel;
            labelInstallExit.Text = Strings.InstallForm.InstallExitLabel;
            labelInstallLater.Text = Strings.InstallForm.InstallLaterLabel;

            labelInstallNowDescription.Text = Strings.InstallForm.InstallNowDescription;
            labelInstallExitDescription.Text = Strings.InstallForm.InstallExitDescription;
            labelInstallLaterDescription.Text = Strings.InstallForm.InstallLaterDescription;

            btnInstallNow.Text = Strings.InstallForm.InstallNowButton;
            btnInstallAtExit.Text = Strings.InstallForm.InstallExitButton;
            btnInstallLater.Text = Strings.InstallForm.InstallLaterButton;
        }

        #endregion

        private void btnInstallNow_Click(object sender, EventArgs e)
        {
            // Installing on-the-fly
            IUpdateService updateService = Engine.Services.Get<IUpdateService>();
            // This path leaves the config section unchanged and only starts the installer.
            updateService.StartInstallation();

            Close();
        }

        private void btnInstallAtExit_Click(object sender, EventArgs e)
        {
            IConfigService cs = Engine.Services.Get<IConfigService>();
            ApplicationUpdateSection section = cs.FindSection<ApplicationUpdateSection>("ApplicationUpdate");
            section.InstallUpdateManner = InstallUpdateManner.InstallAtExit;

            Close();
        }

        private void btnInstallLater_Click(object sender, EventArgs e)
        {
            IConfigService cs = Engine.Services.Get<IConfigService>();
            ApplicationUpdateSection section = cs.FindSection<ApplicationUpdateSection>("ApplicationUpdate");
            // DontInstall applies the choice the Install later description gives: no install in
            // this session.
            section.InstallUpdateManner = InstallUpdateManner.DontInstall;

            Close();
        }
    }
}
