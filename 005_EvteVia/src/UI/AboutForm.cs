using System;
using System.Windows.Forms;
using Engine;
using UIControls;
using Resources;

namespace EvteVia.UI
{
    /// <summary>
    /// The about box opened from the main button bar: product title, version, homepage and the
    /// texts of its tab pages. It registers itself with the window service while it is open.
    /// </summary>
    public partial class AboutForm : TransparentFloatingForm, ITranslatable
    {
        #region Constants

        /// <summary>
        /// The product's web address, the same host the update service contacts.
        /// </summary>
        private const string CHomepage = "http://updates.example";

        /// <summary>
        /// Text of the tab page n is read from the embedded resource of this name (n = 1..3).
        /// </summary>
        private const string CTabPageTextResource = "EvteVia.AboutForm.TabPage{0}.txt";

        #endregion

        #region Constructor

        public AboutForm()
        {
            InitializeComponent();

            FormImage = Images.EvteViaLogo_20;

            // The version comes from the running program, the same as on the main window's
            // status bar.
            ZenIdentity ident = Services.Get<ZenIdentity>();
            lVersion.Text = string.Format("{0} ({1})", ident.Version.ToString(2), ident.ReleaseDate.ToShortDateString());
            llHomepage.Text = CHomepage;

            tbTabPage1.Text = Helper.GetStringFromEmbeddedResource(string.Format(CTabPageTextResource, 1));
            tbTabPage2.Text = Helper.GetStringFromEmbeddedResource(string.Format(CTabPageTextResource, 2));
            tbTabPage3.Text = Helper.GetStringFromEmbeddedResource(string.Format(CTabPageTextResource, 3));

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
            UIControls.Helper.SetMainButtonCheckedState("MainForm.AboutBox", true);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            IWindowService windowService = Services.Get<IWindowService>();
            windowService.RemoveWindow(this);
            UIControls.Helper.SetMainButtonCheckedState("MainForm.AboutBox", false);
        }

        protected override void SetupControlButtons()
        {
            SetControlButtonVisibility(ControlButtonType.Minimize, false);
        }

        #endregion

        #region Event handlers

        private void llHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Helper.NavigateToWebPage(CHomepage);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region ITranslatable Members

        public void Translate()
        {
            this.Text = Strings.AboutForm.FormTitle;
            lTitle.Text = Strings.AboutForm.TitleLabel;
            lVersionLabel.Text = Strings.AboutForm.VersionLabel;
            lHomepageLabel.Text = Strings.AboutForm.HomepageLabel;
            lShortFreeText.Text = Strings.AboutForm.ShortFreeTextLabel;
            tpTabPage1.Text = Strings.AboutForm.TabPage1;
            tpTabPage2.Text = Strings.AboutForm.TabPage2;
            tpTabPage3.Text = Strings.AboutForm.TabPage3;
            btnClose.Text = Strings.Forms.CloseButton;
        }

        #endregion
    }
}
