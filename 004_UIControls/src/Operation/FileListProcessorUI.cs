using System;
using System.Windows.Forms;
using Resources;
using Engine.Operations.Convert;

using System.Collections.Generic;
using Engine;
using UIControls.Operations.Controls;

namespace UIControls.Operation
{
    public partial class FileListProcessorUI : ConvertProcessUIBase
    {
        /// <summary>
        /// Null when the parameterless constructor is used alone; the change handlers skip writing
        /// while it is null.
        /// </summary>
        private Engine.Operations.Convert.FileListProcessor processor;

        #region Constructor

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public FileListProcessorUI()
        {
            InitializeComponent();

            // Setup some stuff
            FileListProcessor.FormatterChanged += new EventHandler(FileListProcessor_FormatterChanged);
            // Default result tags shown before any processor options are applied.
            comboTagSelector.SelectedTags = new Tag[] { new Tag("[N]"), new Tag("[S]") };

            // Fills the formatter combo once with the current list; later it refreshes only when
            // the static event fires.
            FileListProcessor_FormatterChanged(this, null);
        }

        /// <summary>
        /// Create the UI to the specific FileListProcessor
        /// </summary>
        /// <param name="processor"></param>
        public FileListProcessorUI(FileListProcessor processor)
            : this()
        {
            // Show the processor's current choices; the change handlers skip writing until
            // processor is set below.
            if (processor.Formatter != null)
                cbFormatter.SelectedItem = processor.Formatter;
            if (processor.Options.ResultTags != null)
                comboTagSelector.SelectedTags = processor.Options.ResultTags;
            cbGrouping.SelectedItem = processor.Options.GroupHandling;

            this.processor = processor;

            // Any selection made during this() happened before processor was set and was skipped,
            // so the current selection is pushed into the processor here.
            cbFormatter_SelectedIndexChanged(this, null);

            btnChangeFormatters.ClickedNew += new EventHandler(Formatters_ClickedNew);
            btnChangeFormatters.ClickedDuplicate += new EventHandler(Formatters_ClickedDuplicate);
            btnChangeFormatters.ClickedEdit += new EventHandler(Formatters_ClickedEdit);
            btnChangeFormatters.ClickedRemove += new EventHandler(Formatters_ClickedRemove);
        }

        #endregion

        /// <summary>
        /// Copies the final tag and grouping choices into the processor options when the form
        /// closes.
        /// </summary>
        protected override void OnCloseFormCore()
        {
            base.OnCloseFormCore();
            processor.Options.ResultTags = comboTagSelector.SelectedTags;
            processor.Options.GroupHandling = cbGrouping.SelectedItem;

            //remove the evententry from the static formatter
            FileListProcessor.FormatterChanged -= new EventHandler(FileListProcessor_FormatterChanged);
        }

        #region Eventhandler

        private void FileListProcessor_FormatterChanged(object sender, EventArgs e)
        {
            // Get all of the Formatters and set it in the combobox
            FileListFormatterSection[] formatters = FileListProcessor.Formatters;

            cbFormatter.Formatters = formatters;

            // The split button's main action is Edit when formatters exist, and New when the list
            // is empty.
            btnChangeFormatters.DefaultItem = cbFormatter.Items.Count > 0 ? btnChangeFormatters.ToolStripMenuItem_Edit : btnChangeFormatters.ToolStripMenuItem_New;

            ToolStripMenuItem tsmiDuplicate = btnChangeFormatters.ToolStripMenuItem_Duplicate;
            ToolStripMenuItem tsmiEdit = btnChangeFormatters.ToolStripMenuItem_Edit;
            ToolStripMenuItem tsmiRemove = btnChangeFormatters.ToolStripMenuItem_Remove;

            bool lastChange;
            // Edit, Remove and Duplicate all need a selected formatter, so they share the combo's
            // enabled state.
            cbFormatter.Enabled = lastChange = cbFormatter.Items.Count > 0;
            tsmiRemove.Enabled = lastChange = lastChange;
            tsmiEdit.Enabled = lastChange = lastChange;
            tsmiDuplicate.Enabled = lastChange;

            // An existing selection is kept; the first formatter is picked only when nothing is
            // selected.
            if (cbFormatter.SelectedItem == null)
                if(cbFormatter.Items.Count > 0)
                    cbFormatter.SelectedItem = formatters[0];
        }

        private void cbFormatter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(processor != null)
                processor.Formatter = cbFormatter.SelectedItem;
        }

        private void cbGrouping_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(processor != null)
                processor.Options.GroupHandling = cbGrouping.SelectedItem;
        }

        #region Tag-Selector Eventhandler

        private void comboTagSelector_SelectionChanged(object sender, EventArgs e)
        {
            if(processor != null)
                processor.Options.ResultTags = comboTagSelector.SelectedTags;
        }

        #endregion

        #region Formatter-Button Eventhandler

        /// <summary>
        /// The new formatter goes only into a copied list handed to the editor.
        /// FileListProcessor.Formatters is not changed here.
        /// </summary>
        private void Formatters_ClickedNew(object sender, EventArgs e)
        {
            // Create a new Formatter
            
            FileListFormatterSection newFormatter = new FileListFormatterSection();
            newFormatter.Name = Strings.FileListProcessor.FormatterNewName;

            // Take the Formatter List and add the new one
            List<FileListFormatterSection> formatters = new List<FileListFormatterSection>();
            formatters.AddRange(FileListProcessor.Formatters);
            formatters.Add(newFormatter);

            // Get the Window Service so we can only have one Instance of the FormatterEditor
            IWindowService winService = Services.Get<IWindowService>();
            // Only one editor window exists. If it is already open, its list is replaced rather
            // than a second window being created.
            FileListFormatterEditor editor = winService.GetWindow<FileListFormatterEditor>();

            // Check if there is an instance of the FormatterEditor
            if (editor == null)
                editor = new FileListFormatterEditor(formatters);	// If not, make a new one

            else
                editor.Formatters = formatters;						// if yes, fill it up with the list and data

            // Opens the editor with the new formatter selected.
            editor.Formatter = newFormatter;

            // Not open? show it - otherwise focus it
            if (!editor.Visible)
            {
                editor.StartPosition = FormStartPosition.CenterParent;
                editor.Show(this.TopLevelControl);
            }
            else
                editor.Focus();
        }

        private void Formatters_ClickedDuplicate(object sender, EventArgs e)
        {
            // Duplicate the selected Formatter

            FileListFormatterSection duplicateFormatter =
                new FileListFormatterSection(Guid.NewGuid().ToString());

            // Needs a selected formatter; the Duplicate item is disabled while the combo is empty.
            cbFormatter.SelectedItem.CopyTo(duplicateFormatter);
            duplicateFormatter.Name = String.Format(Strings.FileListProcessor.FormatterDuplicateName,
                duplicateFormatter.Name);

            // Take the Formatter List and add the new one
            List<FileListFormatterSection> formatters = new List<FileListFormatterSection>();
            formatters.AddRange(FileListProcessor.Formatters);
            formatters.Add(duplicateFormatter);

            // Get the Window Service so we can only have one Instance of the FormatterEditor
            IWindowService windowService = Services.Get<IWindowService>();
            FileListFormatterEditor editor =
                windowService.GetWindow<FileListFormatterEditor>();

            if (editor == null)
                editor = new FileListFormatterEditor(formatters);
            else
                editor.Formatters = formatters;

            editor.Formatter = duplicateFormatter;

            if (!editor.Visible)
            {
                editor.StartPosition = FormStartPosition.CenterParent;
                editor.Show(this.TopLevelControl);
            }
            else
                editor.Focus();
        }

        private void Formatters_ClickedEdit(object sender, EventArgs e)
        {
            // Copy the Formatters into a List
            List<FileListFormatterSection> formatters = new List<FileListFormatterSection>();
            formatters.AddRange(FileListProcessor.Formatters);

            // Get the Window Service so we can only have one Instance of the FormatterEditor
            IWindowService windowService = Services.Get<IWindowService>();
            FileListFormatterEditor editor =
                windowService.GetWindow<FileListFormatterEditor>();

            // Check if there is an instance of the FormatterEditor
            if (editor == null)
                editor = new FileListFormatterEditor(formatters);	// If not, make a new one

            else
                editor.Formatters = formatters;						// if yes, fill it up with the list and data

            // The editor opens on the formatter currently chosen in the combo.
            editor.Formatter = cbFormatter.SelectedItem;

            // Not open? show it - otherwise focus it
            if (!editor.Visible)
            {
                editor.StartPosition = FormStartPosition.CenterParent;
                editor.Show(this.TopLevelControl);
            }
            else
                editor.Focus();
        }

        /// <summary>
        /// Removal takes two steps. This only asks, using the inline question panel; btnYes_Click
        /// does the actual removal.
        /// </summary>
        private void Formatters_ClickedRemove(object sender, EventArgs e)
        {
            if (cbFormatter.SelectedItem == null)
                return;

            // Input is locked first so the selection cannot change while the question is open. Yes
            // removes whatever cbFormatter.SelectedItem is at that moment.
            EnableControls(false);
            ShowQuestionBox(true);
        }

        #region Message Event Handlers

        private void btnYes_Click(object sender, EventArgs e)
        {
            // Remove the Current Formatter from the List
            FileListProcessor.RemoveFormatter(cbFormatter.SelectedItem);

            // Both answers hide the panel and unlock the controls in the same order.
            ShowQuestionBox(false);
            EnableControls(true);
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            ShowQuestionBox(false);
            EnableControls(true);
        }

        #endregion

        #endregion

        #endregion

        #region Language

        public override void Translate()
        {
            btnChangeFormatters.Translate();
            cbFormatter.Translate();
            cbGrouping.Translate();
            comboTagSelector.Translate();

            lFormatterLabel.Text = Strings.FileListProcessor.FormattersLabel;
            lFolderInfo.Text = Strings.FileListProcessor.FolderInfoLabel;
            lIncludedFields.Text = Strings.FileListProcessor.IncludedFieldsLabel;
            lMessageBoxLabel.Text = Strings.FileListProcessor.MessageBoxLabel;

            btnYes.Text = Strings.Forms.YesButton;
            btnNo.Text = Strings.Forms.NoButton;
        }
        #endregion

        #region Custom Functions

        private void EnableControls(bool enable)
        {
            // Every input control is included so nothing can change the options while the remove
            // question is showing.
            lFolderInfo.Enabled = lFormatterLabel.Enabled = lIncludedFields.Enabled 
                = cbFormatter.Enabled = btnChangeFormatters.Enabled = comboTagSelector.Enabled 
                = cbGrouping.Enabled = enable;
        }

        private void ShowQuestionBox(bool show)
        {
            if (!show)
            {
                panelQuestion.Visible = false;
                return;
            }

            // Spans the full width, 5 px below the formatter combo, and is brought to the front to
            // cover the fields underneath.
            panelQuestion.Width = this.Width;
            panelQuestion.Location = new System.Drawing.Point(0, cbFormatter.Bottom + 5);
            panelQuestion.BringToFront();
            panelQuestion.Visible = true;
        }

        #endregion
    }
}
