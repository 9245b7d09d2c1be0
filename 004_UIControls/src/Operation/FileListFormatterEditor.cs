/*
 * Edits a list of file list formatters, with a list box of their names on the left and a table of
 * text fields and check boxes on the right. The Formatters setter keeps each handed-over formatter
 * and, at the same index, a clone. Selecting a row first writes the fields back into the clone
 * shown so far (StoreFields) and then loads the newly selected clone (ShowFields). OK stores the
 * fields once more, copies every clone onto its original and adds parentless originals to the main
 * settings. Cancel only closes, so the clones are dropped. The window registers with the window
 * service on load and unregisters when closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Engine;
using Engine.Configuration;
using Engine.Operations.Convert;
using Resources;

namespace UIControls.Operation
{
    /// <summary>
    /// Window for editing the file list formatters. The formatters are edited on copies; OK copies
    /// the changes back and adds the formatters that are not stored yet to the main settings.
    /// Only one editor is open at a time: callers find it through the window service.
    /// </summary>
    public class FileListFormatterEditor : Form, ITranslatable
    {
        #region Fields

        /// <summary>
        /// The formatters as handed over, and at the same index the copy that is edited.
        /// </summary>
        private readonly List<FileListFormatterSection> originals = new List<FileListFormatterSection>();
        /// <summary>
        /// Kept index-aligned with originals and with the list box rows; StoreFields finds the row
        /// of the current copy through its index in this list.
        /// </summary>
        private readonly List<FileListFormatterSection> copies = new List<FileListFormatterSection>();

        /// <summary>
        /// The copy shown in the fields, or null.
        /// </summary>
        private FileListFormatterSection current;

        private ListBox lbFormatters;
        private TableLayoutPanel tlpFields;
        private TextBox tbName, tbExtension, tbFileHeader, tbFileFooter, tbGroupHeader, tbGroupFooter,
            tbBeforeLine, tbAfterLine, tbBeforeField, tbAfterField;
        private CheckBox cbDisplayFieldsList, cbDisplayFieldsListForEachGroup;
        private Button btnOK, btnCancel;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the formatters to edit. Setting it drops the changes not yet accepted.
        /// </summary>
        public IList<FileListFormatterSection> Formatters
        {
            // Returns a new list, so callers who change it do not touch the editor's lists; the
            // formatter objects themselves are shared and change only on OK.
            get { return new List<FileListFormatterSection>(originals); }
            set
            {
                // The current copy is cleared before the lists are emptied, so a selection change
                // raised while clearing has no copy to write the fields into.
                current = null;
                originals.Clear();
                copies.Clear();
                lbFormatters.Items.Clear();
                // A null value leaves all three lists empty.
                if (value == null)
                    return;
                foreach (FileListFormatterSection formatter in value)
                {
                    originals.Add(formatter);
                    copies.Add(formatter.Clone());
                    // A null name is shown as an empty row, so the list box never gets a null
                    // item.
                    lbFormatters.Items.Add(formatter.Name ?? string.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the formatter shown for editing; it has to be one of <see cref="Formatters"/>.
        /// </summary>
        public FileListFormatterSection Formatter
        {
            get
            {
                int index = lbFormatters.SelectedIndex;
                // Index -1 (no selection) gives null; otherwise this returns the original at that
                // index, not the copy being edited.
                return index < 0 ? null : originals[index];
            }
            set
            {
                // A formatter that is not in the list gives -1, which clears the selection; a
                // changed index raises SelectedIndexChanged, which stores and shows the fields.
                lbFormatters.SelectedIndex = originals.IndexOf(value);
            }
        }

        #endregion

        #region Constructors

        public FileListFormatterEditor(IList<FileListFormatterSection> formatters)
        {
            InitializeComponent();
            // Needs lbFormatters, so InitializeComponent must run first; no row is selected
            // afterwards, so current stays null until one is picked.
            Formatters = formatters;
            // Replaces the English title and button texts set in InitializeComponent.
            Translate();
        }

        private void InitializeComponent()
        {
            SuspendLayout();

            lbFormatters = new ListBox { Dock = DockStyle.Left, Width = 160, IntegralHeight = false };
            lbFormatters.SelectedIndexChanged += new EventHandler(lbFormatters_SelectedIndexChanged);

            tlpFields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(6), AutoScroll = true };
            tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbName = AddTextField("Name");
            tbExtension = AddTextField("Extension");
            tbFileHeader = AddTextField("File header");
            tbFileFooter = AddTextField("File footer");
            tbGroupHeader = AddTextField("Group header");
            tbGroupFooter = AddTextField("Group footer");
            tbBeforeLine = AddTextField("Before line");
            tbAfterLine = AddTextField("After line");
            tbBeforeField = AddTextField("Before field");
            tbAfterField = AddTextField("After field");
            cbDisplayFieldsList = AddCheckField("Display the list of fields");
            cbDisplayFieldsListForEachGroup = AddCheckField("Display the list of fields for each group");

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35, Padding = new Padding(3) };
            btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnOK = new Button { Text = "OK" };
            btnOK.Click += new EventHandler(btnOK_Click);
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);

            Controls.Add(tlpFields);
            Controls.Add(lbFormatters);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(560, 380);
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = "File list formatters";
            ResumeLayout(false);
        }

        /// <summary>
        /// Controls fill the two-column table in the order they are added, so each call takes one
        /// row: the label goes into the first column and the text box into the second.
        /// </summary>
        private TextBox AddTextField(string label)
        {
            var textBox = new TextBox { Dock = DockStyle.Fill };
            tlpFields.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            tlpFields.Controls.Add(textBox);
            return textBox;
        }

        private CheckBox AddCheckField(string label)
        {
            var checkBox = new CheckBox { Text = label, AutoSize = true };
            // An empty label takes the first column, so the check box lands in the second column
            // of its own row.
            tlpFields.Controls.Add(new Label());
            tlpFields.Controls.Add(checkBox);
            return checkBox;
        }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The window service may be absent; the editor then simply is not registered.
            IWindowService windowService = Services.Get<IWindowService>();
            if (windowService != null)
                windowService.AddWindow(this);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Mirrors OnLoad, so a closed editor is no longer found through the service.
            IWindowService windowService = Services.Get<IWindowService>();
            if (windowService != null)
                windowService.RemoveWindow(this);
        }

        #endregion

        #region Event Handlers

        private void lbFormatters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The edits still in the fields belong to the previously shown copy, which current
            // still points to; without this step ShowFields would overwrite them.
            StoreFields();
            int index = lbFormatters.SelectedIndex;
            // Points at the copy, not the original, so edits stay off the originals until OK.
            current = index < 0 ? null : copies[index];
            ShowFields();
        }

        /// <summary>
        /// Copies the edited values into the formatters; those that are not stored in any
        /// settings file yet are added to the main settings.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The values of the copy still shown are only in the fields until they are stored
            // here.
            StoreFields();
            IConfigService configService = Services.Get<IConfigService>();
            for (int i = 0; i < originals.Count; i++)
            {
                // The copy's values are written onto the original object, so everything that holds
                // the original sees the changes.
                copies[i].CopyTo(originals[i]);
                // Without a config service the values are still copied, but new formatters are not
                // added to any settings.
                if (originals[i].Parent == null && configService != null)
                    configService.MainSettings.AddConfigSection(originals[i]);
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without copying; the clones go away with the window.
            Close();
        }

        #endregion

        #region Helper Methods

        private void StoreFields()
        {
            // Nothing is shown, so there is nothing to store.
            if (current == null)
                return;
            current.Name = tbName.Text;
            current.Extension = tbExtension.Text;
            current.FileHeader = tbFileHeader.Text;
            current.FileFooter = tbFileFooter.Text;
            current.GroupHeader = tbGroupHeader.Text;
            current.GroupFooter = tbGroupFooter.Text;
            current.BeforeLine = tbBeforeLine.Text;
            current.AfterLine = tbAfterLine.Text;
            current.BeforeField = tbBeforeField.Text;
            current.AfterField = tbAfterField.Text;
            current.DisplayFieldsList = cbDisplayFieldsList.Checked;
            current.DisplayFieldsListForEachGroup = cbDisplayFieldsListForEachGroup.Checked;

            // Keeps the list row in step with a renamed copy; only a changed name rewrites the
            // row, e.g. renaming "CSV" to "CSV2" updates the row at that copy's index.
            int index = copies.IndexOf(current);
            if (index >= 0 && !Equals(lbFormatters.Items[index], current.Name))
                lbFormatters.Items[index] = current.Name ?? string.Empty;
        }

        private void ShowFields()
        {
            // With no copy shown the table is disabled, and a new formatter fills the fields with
            // its default values.
            tlpFields.Enabled = current != null;
            FileListFormatterSection f = current ?? new FileListFormatterSection(string.Empty);
            tbName.Text = f.Name;
            tbExtension.Text = f.Extension;
            tbFileHeader.Text = f.FileHeader;
            tbFileFooter.Text = f.FileFooter;
            tbGroupHeader.Text = f.GroupHeader;
            tbGroupFooter.Text = f.GroupFooter;
            tbBeforeLine.Text = f.BeforeLine;
            tbAfterLine.Text = f.AfterLine;
            tbBeforeField.Text = f.BeforeField;
            tbAfterField.Text = f.AfterField;
            cbDisplayFieldsList.Checked = f.DisplayFieldsList;
            cbDisplayFieldsListForEachGroup.Checked = f.DisplayFieldsListForEachGroup;
        }

        #endregion

        #region ITranslatable Members

        public void Translate()
        {
            Text = Strings.FileListProcessor.FormattersLabel;
            btnOK.Text = Strings.Forms.OKButton;
            btnCancel.Text = Strings.Forms.CancelButton;
        }

        #endregion
    }
}
