using System;
using System.Windows.Forms;
using Engine;
using UIControls;
using Resources;

namespace EvteVia.UI
{
    /// <summary>
    /// Selects or deselects the items of one file panel whose names fit a pattern (numpad + and
    /// -). There is at most one such window per panel: it registers itself with the window
    /// service while it is open, so the panel's next request finds it through
    /// <see cref="Panel"/>. A pinned window stays open after the pattern is applied.
    /// </summary>
    public partial class SelectItemsForm : TransparentFloatingForm, ITranslatable
    {
        #region Fields

        readonly FileListView panel;
        bool isSelect = true;

        #endregion

        #region Properties

        /// <summary>
        /// The file panel whose items are selected or deselected.
        /// </summary>
        public FileListView Panel
        {
            get { return panel; }
        }

        /// <summary>
        /// True to select the fitting items, false to deselect them; the title and image follow it.
        /// </summary>
        public bool IsSelect
        {
            get { return isSelect; }
            set
            {
                isSelect = value;
                FormImage = isSelect ? Images.SelectionAdd_20 : Images.SelectionRemove_20;
                Translate();
            }
        }

        #endregion

        #region Constructors

        public SelectItemsForm()
        {
            InitializeComponent();

            IsSelect = true;
        }

        public SelectItemsForm(FileListView panel, bool isSelect)
            : this()
        {
            this.panel = panel;
            IsSelect = isSelect;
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

            tbPattern.SelectAll();
            tbPattern.Focus();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            IWindowService windowService = Services.Get<IWindowService>();
            windowService.RemoveWindow(this);
        }

        #endregion

        #region Event handlers

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (panel != null)
                panel.SelectPattern(isSelect, tbPattern.Text);

            // A pinned window stays open for the next pattern.
            if (!IsPinned)
                Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tbPattern_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = !string.IsNullOrEmpty(tbPattern.Text);
        }

        #endregion

        #region ITranslatable Members

        public void Translate()
        {
            this.Text = isSelect ? Strings.SelectItemsForm.FormTitleAdd : Strings.SelectItemsForm.FormTitleDel;
            lPatternLabel.Text = Strings.SelectItemsForm.PatternLabel;
            btnOK.Text = Strings.Forms.OKButton;
            btnCancel.Text = Strings.Forms.CancelButton;
        }

        #endregion
    }
}
