/*
 * Collects the settings for a convert operation and starts it: target path, output processor, item
 * filters, what to do with existing items, and how the progress window looks. Each filter control
 * writes its state straight into the operation's ConvertOperationOptions.FilterOptions. A
 * background SelectionEnumeratorOperation enumerates the selection so sizeCalculator1 can show its
 * size. After a filter change, a five-second timer restarts that enumeration when its filter no
 * longer matches. Processors and their option panels are created on first selection and cached per
 * processor ID. OnLoad reads exportOptions and uiOptions, which only the constructor taking an
 * operation sets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using UIControls.Operation;
using UIControls.Operation.Options;
using Engine;
using Engine.Operations;
using Engine.DataItems;
using Engine.Tasks.Problems;
using UIControls;
using UIControls.Controls;
using T = Resources.Strings.OperationStartForm;
using CFG = Resources.Strings.ConvertForm;
using FRM = Resources.Strings.Forms;

namespace EvteVia.UI
{
    using Resources;

    public partial class ConvertStartForm : UIControls.OperationUI.OperationStartFormBase, IOperationConsumer, ITranslatable
    {
        /// <summary>
        /// Cache entry for one processor choice in comboProcessor. The selection handler assigns
        /// Processor before anything reads Panel, because Panel passes the current processor to
        /// info.CreateUI.
        /// </summary>
        private class Data
        {
            private readonly string id;
            private readonly ConvertProcessUIInfoBase info;
            private ConvertProcessUIBase panel;
            private ConvertOperationProcessorBase processor;

            public string ID { get { return id; } }
            public ConvertProcessUIInfoBase Info { get { return info; } }
            public ConvertProcessUIBase Panel
            {
                get
                {
                    // The options UI is built only on first access, so processors the user never
                    // opens cost nothing.
                    if (panel == null)
                        panel = info.CreateUI(processor);
                    return panel;
                }
            }
            /// <summary>
            /// Lets OnFormClosed check for a panel without creating one just to close it.
            /// </summary>
            public bool IsPanelAlive { get { return panel != null; } }
            public ConvertOperationProcessorBase Processor { get { return processor; } set { processor = value; } }

            public Data(ConvertProcessUIInfoBase info)
            {
                this.id = info.ID;
                this.info = info;
            }
        }

        /// <summary>
        /// Stays null when only the parameterless constructor ran; RefreshFilterOptions returns
        /// early in that state.
        /// </summary>
        readonly ConvertOperation operation = null;
        /// <summary>
        /// Replaced by each StartSizeOperation call; an older, cancelled instance is no longer
        /// referenced here, so Finished ignores it.
        /// </summary>
        SelectionEnumeratorOperation sizeOperation = null;
        /// <summary>
        /// The options of the latest enumeration, compared with exportOptions to tell whether the
        /// displayed size still matches the chosen filter.
        /// </summary>
        SelectionEnumeratorOperationOptions sizeOperationOptions = null;
        /// <summary>
        /// True means the collected items may not match the current filter, so OK must enumerate
        /// again; it starts true because nothing has been enumerated yet.
        /// </summary>
        bool sizeAndFileListDirty = true;
        /// <summary>
        /// Keyed by ConvertProcessUIInfoBase.ID, so reselecting a processor reuses the same
        /// processor instance and panel with their settings.
        /// </summary>
        Dictionary<string, Data> processorPanels = new Dictionary<string, Data>();
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread and may touch controls
        /// directly.
        /// </summary>
        Timer filterSettingTimer = new Timer();

        private readonly OperationPresentationOptions uiOptions;
        private readonly ConvertOperationOptions exportOptions;
        /// <summary>
        /// Read only in OnLoad to choose the processor shown first.
        /// </summary>
        private string currentProcessorID;
        /// <summary>
        /// SetTarget joins these three values into the text shown in tbTargetPath.
        /// </summary>
        private string targetFolder;
        private string targetFileName;
        private string targetFileExtension;

        public OperationBase Operation
        {
            get { return operation; }
        }

        /// <summary>
        /// Resolves the selected combo entry through processorPanels; returns null when nothing is
        /// selected or the entry has not been cached yet.
        /// </summary>
        private ConvertOperationProcessorBase CurrentProcessor
        {
            get
            {
                ConvertProcessUIInfoBase info = comboProcessor.SelectedItem;
                if (info == null)
                    return null;
                else if (processorPanels.ContainsKey(info.ID))
                    return processorPanels[info.ID].Processor;
                else
                    return null;
            }
        }

        /// <summary>
        /// Reading this creates the panel if it does not exist yet, because it goes through
        /// Data.Panel.
        /// </summary>
        private ConvertProcessUIBase CurrentPanel
        {
            get
            {
                ConvertProcessUIInfoBase info = comboProcessor.SelectedItem;
                if (info == null)
                    return null;
                else if (processorPanels.ContainsKey(info.ID))
                    return processorPanels[info.ID].Panel;
                else
                    return null;
            }
        }

        #region Constructor
        /// <summary>
        /// Translate must run before the filter-type combos get SelectedIndex 0, because Translate
        /// clears and refills their items and that drops any selection. Setting the size combo's
        /// index fires its handler, which reaches RefreshFilterOptions. That call returns early
        /// because operation is still null while the chained constructor body has not run.
        /// </summary>
        public ConvertStartForm()
        {
            InitializeComponent();

            this.FormImage = Resources.Images.ConvertFiles_Nto1_48;
            Translate();

            // Called with a null sender only to apply the size limits for the group box's initial
            // state.
            cgbOptions_ClosedChanged(this, null);
            cmbDateFilterType.SelectedIndex = 0;
            cmbSizeFilterType.SelectedIndex = 0;
            // 5 seconds. The same value is set again in SetCollectedSizeDirty.
            filterSettingTimer.Interval = 5 * 1000;
            filterSettingTimer.Tick += waitForFilterSetTimer_Tick;

            AddControlToMoveBehaviour(lTargetLabel);
            AddControlToMoveBehaviour(sizeCalculator1);
        }

        /// <summary>
        /// Throws ArgumentNullException for a null operation. targetFolder and selectProcessor are
        /// stored for OnLoad and SetTarget.
        /// </summary>
        public ConvertStartForm(string targetFolder, ConvertOperation operation, string selectProcessor = null)
            : this()
        {
            if (operation == null)
                throw new ArgumentNullException("operation", "Operation must not be null.");

            this.operation = operation;
            this.targetFolder = targetFolder;

            this.uiOptions = operation.Options.Get<OperationPresentationOptions>();
            this.exportOptions = operation.Options.Get<ConvertOperationOptions>();

            this.currentProcessorID = selectProcessor;
        }
        #endregion

        #region Form life cycle
        /// <summary>
        /// Processor choice follows this order: the ID passed to the constructor, then
        /// exportOptions.DefaultProcessor, then the first combo item. Setting the selection fires
        /// convertProcessUIComboBox1_SelectedIndexChanged, which builds the processor and panel and
        /// fills the target path. Only after that does the first size enumeration start.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            IWindowService windowService = Services.Get<IWindowService>();
            windowService.AddWindow(this);

            // select the processor
            if (currentProcessorID == null)
            {
                if (exportOptions.DefaultProcessor == null)
                {
                    // select the first control
                    if (comboProcessor.Items.Count > 0)
                        comboProcessor.SelectedIndex = 0;
                }
                else
                    comboProcessor.SelectItemByID(exportOptions.DefaultProcessor);
            }
            else
                comboProcessor.SelectItemByID(currentProcessorID);

            // Each assignment fires its CheckedChanged handler, which writes the same value back
            // into uiOptions. The display checkbox comes last so its handler leaves the pin and
            // detailed boxes enabled or disabled to match.
            cbPinProgressForm.Checked = uiOptions.PinOperationProgressForm;
            cbDisplayDetailedForm.Checked = !uiOptions.MinimizeOperationProgressForm;
            cbDisplayProgressForm.Checked = uiOptions.DisplayOperationProgressForm;

            StartSizeOperation(true);
        }

        /// <summary>
        /// Stops the size display and the pending filter timer, lets every panel that was created
        /// close itself, and detaches from all cached processors so they no longer call
        /// ConvertOperationProcessorChanged on a closed form.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            sizeCalculator1.Stop();
            filterSettingTimer.Stop();

            // close form of plugins
            foreach (Data data in processorPanels.Values)
            {
                if (data.IsPanelAlive)
                    data.Panel.OnCloseForm();

                // Every cached Data has a Processor, because the selection handler assigns it
                // right after adding the entry.
                data.Processor.Changed -= ConvertOperationProcessorChanged;
            }

            IWindowService windowService = Services.Get<IWindowService>();
            windowService.RemoveWindow(this);
        }

        #region IOperationConsumer implementation
        public void Started(OperationBase operation, OperationResultEventArgs state)
        {
            // do nothing
        }

        public void StateChanged(OperationBase operation, OperationResultEventArgs state)
        {
            // do nothing
        }

        /// <summary>
        /// Only the latest size enumeration counts. Dirty is recomputed here, so it stays true if
        /// the filter changed while that enumeration ran with an older one.
        /// </summary>
        public void Finished(OperationBase operation, OperationResultEventArgs state)
        {
            if (sizeOperation == operation)
            {
                sizeAndFileListDirty = sizeOperationOptions.IsFilterDifferent(exportOptions);
                if (!sizeCalculator1.IsStopped)
                    sizeCalculator1.Stop();
            }
        }
        #endregion
        #endregion

        #region ITranslatable implementation
        /// <summary>
        /// Fills every visible text from the resource classes, then refreshes the target label and
        /// the current processor panel in the new language.
        /// </summary>
        public void Translate()
        {
            this.Text = T.ConvertTitle;

            btnOK.Text = FRM.OKButton;
            btnCancel.Text = FRM.CancelButton;
            sizeCalculator1.Translate();

            lConverterLabel.Text = CFG.ConverterLabel;
            cgbOptions.Text = T.OptionsGroupBox;
            tpResultOptions.Text = CFG.ResultOptionsTab;
            tpExistingItems.Text = T.ExistingItemsTabPage;
            tpFilterItems.Text = T.FilterItemsTabPage;
            tpAppearance.Text = T.AppearanceTabPage;
            lExistingItemWhatToDo.Text = CFG.ExistingItemWhatToDo;
            rbAsk.Text = T.AskRadioButton;
            rbAppend.Text = T.AppendRadioButton;
            // Overwrites the rename pattern set in the designer with the localized default.
            tbNewName.Text = T.DefaultNewName;
            rbRenameTargetFile.Text = T.RenameTargetFileRadioButton;
            rbOverwriteAll.Text = T.OverwriteAllRadioButton;
            rbCopyWithNewName.Text = T.CopyWithNewNameRadioButton;
            rbSkipAll.Text = T.SkipAllRadioButton;
            lDontCopyDirsExplanationLabel.Text = T.DontCopyDirsExplanationLabel;
            cbDontCopyDirectories.Text = T.DontCopyDirectoriesCheckBox;
            lLevelsLabel.Text = T.LevelsLabel;
            cbLimitCopyDepth.Text = T.LimitCopyDepthCheckBox;
            cbDirectoryOptions.Text = T.DirectoryOptionsCheckBox;
            cbAttrib_Compressed.Text = T.Attribute_Compressed;
            cbAttrib_Encrypted.Text = T.Attribute_Encrypted;
            cbAttrib_System.Text = T.Attribute_System;
            cbAttrib_Hidden.Text = T.Attribute_Hidden;
            cbAttrib_ReadOnly.Text = T.Attribute_ReadOnly;
            cbAttrib_Archive.Text = T.Attribute_Archive;
            cbAttributes.Text = T.AttributesLabel;
            dtpDateLimit1.CustomFormat = T.DateCustomFormat;
            dtpDateLimit2.CustomFormat = T.DateCustomFormat;
            cmbDateFilterType.Items.Clear();
            // Item order is significant: RefreshFilterOptions casts SelectedIndex to
            // ItemFilterOptions.DateComparison, and indices 3 and 4 are the two-date cases that
            // show dtpDateLimit2.
            cmbDateFilterType.Items.AddRange(new object[] {
                T.DateFilterType_Is,    // idx 0
                T.DateFilterType_Younger,   // idx 1
                T.DateFilterType_Older, // idx 2
                T.DateFilterType_Between,   // idx 3
                T.DateFilterType_NotBetween // idx 4
            });
            cbDateFilter.Text = T.DateFilter;
            lSizeAndLabel.Text = T.AndLabel;
            cmbSizeFilterType.Items.Clear();
            // Item order is significant: RefreshFilterOptions casts SelectedIndex to
            // ItemFilterOptions.SizeComparison, and indices 5 and 6 are the range cases that need
            // nudSizeLimit2.
            cmbSizeFilterType.Items.AddRange(new object[] {
                T.SizeFilterType_EQ,     // idx 0
                T.SizeFilterType_LT,     // idx 1
                T.SizeFilterType_LTEQ,   // idx 2
                T.SizeFilterType_GT,     // idx 3
                T.SizeFilterType_GTEQ,   // idx 4
                T.SizeFilterType_Between,    // idx 5
                T.SizeFilterType_NotBetween  // idx 6
            });
            cbSizeFilter.Text = T.SizeFilter;
            cbNameFilter.Text = T.NameFilter;
            cbEntityType.Text = T.EntityType;
            cbDisplayProgressForm.Text = T.DisplayProgressFormCheckBox;
            cbDisplayDetailedForm.Text = T.DisplayDetailedFormCheckBox;
            cbPinProgressForm.Text = T.PinProgressFormCheckBox;
            cbSaveAsDefault.Text = T.SaveAsDefaultCheckBox;

            // Rewrites the target label in the new language. It does nothing while no processor is
            // selected, as during the constructor.
            SetTarget();

            if (CurrentPanel != null)
                CurrentPanel.Translate();
        }
        #endregion

        /// <summary>
        /// Pins the form height to 199 when collapsed or 436 when expanded, with widths from 420 to
        /// 1920. In each branch the bound moved first keeps MinimumSize from ever exceeding
        /// MaximumSize: expanding raises the maximum before the minimum, and collapsing lowers the
        /// minimum first.
        /// </summary>
        private void cgbOptions_ClosedChanged(object sender, EventArgs e)
        {
            if (cgbOptions.IsClosed)
            {
                this.MinimumSize = new System.Drawing.Size(420, 199);
                this.MaximumSize = new System.Drawing.Size(1920, 199);
            }
            else
            {
                this.MaximumSize = new System.Drawing.Size(1920, 436);
                this.MinimumSize = new System.Drawing.Size(420, 436);
            }
        }

        #region Filter tab
        /// <summary>
        /// Each toggle below enables its related controls and then rewrites the whole filter, not
        /// just the changed part.
        /// </summary>
        private void cbNameFilter_CheckedChanged(object sender, EventArgs e)
        {
            tbNameFilter.Enabled = cbNameFilter.Checked;
            RefreshFilterOptions();
        }

        private void cbEntityType_CheckedChanged(object sender, EventArgs e)
        {
            cmbEntityType.Enabled = cbEntityType.Checked;
            RefreshFilterOptions();
        }

        private void cbSizeFilter_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = cbSizeFilter.Checked;
            cmbSizeFilterType.Enabled = isChecked;
            lSizeAndLabel.Enabled = isChecked;
            nudSizeLimit1.Enabled = isChecked;
            nudSizeLimit2.Enabled = isChecked;
            RefreshFilterOptions();
        }

        private void cbDateFilter_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = cbDateFilter.Checked;
            cmbDateFilterType.Enabled = isChecked;
            dtpDateLimit1.Enabled = isChecked;
            dtpDateLimit2.Enabled = isChecked;
            RefreshFilterOptions();
        }

        private void cbAttributes_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = cbAttributes.Checked;
            cbAttrib_Archive.Enabled = isChecked;
            cbAttrib_ReadOnly.Enabled = isChecked;
            cbAttrib_Hidden.Enabled = isChecked;
            cbAttrib_System.Enabled = isChecked;
            cbAttrib_Encrypted.Enabled = isChecked;
            cbAttrib_Compressed.Enabled = isChecked;
            RefreshFilterOptions();
        }

        private void cbDirectoryOptions_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = cbDirectoryOptions.Checked;
            cbDontCopyDirectories.Enabled = isChecked;
            lDontCopyDirsExplanationLabel.Enabled = isChecked;
            cbLimitCopyDepth.Enabled = isChecked;
            lLevelsLabel.Enabled = isChecked;
            nudCopyDepthLimit.Enabled = isChecked;
            RefreshFilterOptions();
        }

        private void cmbSizeFilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 5 and 6 (between, not between) need an upper bound; for example index 5
            // gives 5 > 4, which shows the "and" label and the second box.
            bool isVisible = cmbSizeFilterType.SelectedIndex > 4;
            lSizeAndLabel.Visible = isVisible;
            nudSizeLimit2.Visible = isVisible;
            RefreshFilterOptions();
        }

        private void cmbDateFilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only indices 3 and 4 (between, not between) use a second date.
            bool isVisible = cmbDateFilterType.SelectedIndex > 2;
            dtpDateLimit2.Visible = isVisible;
            RefreshFilterOptions();
        }

        /// <summary>
        /// Name text is committed when focus leaves the box rather than on each keystroke;
        /// btnOK_Click calls RefreshFilterOptions again for the case where Enter skips Leave.
        /// </summary>
        private void tbNameFilter_Leave(object sender, EventArgs e)
        {
            RefreshFilterOptions();
        }

        private void nudSizeLimit_ValueChanged(object sender, EventArgs e)
        {
            RefreshFilterOptions();
        }

        private void dtpDateLimit_ValueChanged(object sender, EventArgs e)
        {
            RefreshFilterOptions();
        }

        private void cbAttrib_Click(object sender, EventArgs e)
        {
            RefreshFilterOptions();
        }

        /// <summary>
        /// Copies every filter control into exportOptions.FilterOptions each time, so the options
        /// always mirror the whole tab, then schedules a size recount if the result differs from
        /// the last enumeration. Unchecked sections only clear their Is... flag and leave their old
        /// values in place.
        /// </summary>
        private void RefreshFilterOptions()
        {
            if (operation == null)
                return;

            ItemFilterOptions filter = exportOptions.FilterOptions;

            // name filter
            if (cbNameFilter.Checked)
            {
                filter.IsNameFilter = true;
                filter.NameFilter = tbNameFilter.Text;
            }
            else
                filter.IsNameFilter = false;

            // entity type filter
            if (cbEntityType.Checked)
            {
                filter.IsEntityType = true;
                filter.EntityType = cmbEntityType.Text;
            }
            else
                filter.IsEntityType = false;

            // size filter
            if (cbSizeFilter.Checked)
            {
                filter.IsSizeFilter = true;
                filter.SizeOperator = (ItemFilterOptions.SizeComparison)cmbSizeFilterType.SelectedIndex;
                // The NumericUpDown values are decimals capped at 100000000 by the designer, so
                // the cast to long cannot overflow.
                filter.Size1 = (long)nudSizeLimit1.Value;
                filter.Size2 = (long)nudSizeLimit2.Value;
            }
            else
                filter.IsSizeFilter = false;

            // date filter
            if (cbDateFilter.Checked)
            {
                filter.IsDateFilter = true;
                filter.DateOperator = (ItemFilterOptions.DateComparison)cmbDateFilterType.SelectedIndex;
                filter.Date1 = dtpDateLimit1.Value;
                filter.Date2 = dtpDateLimit2.Value;
            }
            else
                filter.IsDateFilter = false;

            // attribute filter
            if (cbAttributes.Checked)
            {
                filter.IsAttributeFilter = true;
                // Clears earlier attributes first so an attribute switched back to indeterminate
                // is dropped. Indeterminate means "don't care"; checked or unchecked adds a
                // required state. Example: Hidden unchecked and the rest indeterminate adds only
                // (Hidden, false).
                filter.ClearAttributes();
                if (cbAttrib_Archive.CheckState != CheckState.Indeterminate)
                    filter.AddAttribute(FileAttributes.Archive, cbAttrib_Archive.Checked);

                if (cbAttrib_ReadOnly.CheckState != CheckState.Indeterminate)
                    filter.AddAttribute(FileAttributes.ReadOnly, cbAttrib_ReadOnly.Checked);

                if (cbAttrib_Hidden.CheckState != CheckState.Indeterminate)
                    filter.AddAttribute(FileAttributes.Hidden, cbAttrib_Hidden.Checked);

                if (cbAttrib_System.CheckState != CheckState.Indeterminate)
                    filter.AddAttribute(FileAttributes.System, cbAttrib_System.Checked);

                if (cbAttrib_Encrypted.CheckState != CheckState.Indeterminate)
                    filter.AddAttribute(FileAttributes.Encrypted, cbAttrib_Encrypted.Checked);

                if (cbAttrib_Compressed.CheckState != CheckState.Indeterminate)
                    filter.AddAttribute(FileAttributes.Compressed, cbAttrib_Compressed.Checked);
            }
            else
                filter.IsAttributeFilter = false;

            // directory options
            if (cbDirectoryOptions.Checked)
            {
                filter.IsDirectoryFilter = true;
                // -1 stands for no depth limit; with the box checked and the default 10, the limit
                // is 10.
                filter.DirectoryDepthLimit = cbLimitCopyDepth.Checked ? (int)nudCopyDepthLimit.Value : -1;
                filter.IsDontCopyDirectory = cbDontCopyDirectories.Checked;
            }
            else
                filter.IsDirectoryFilter = false;

            SetCollectedSizeDirty();
        }
        #endregion

        /// <summary>
        /// Acts as a debounce: every change restarts the five-second wait, so a burst of edits
        /// triggers one recount. When the filter already matches the last enumeration, the timer
        /// stays stopped and the dirty flag is left unchanged.
        /// </summary>
        private void SetCollectedSizeDirty()
        {
            filterSettingTimer.Stop();  // a re-start

            if (sizeOperationOptions.IsFilterDifferent(exportOptions))
            {
                filterSettingTimer.Interval = 5 * 1000; // ms
                filterSettingTimer.Start();

                sizeAndFileListDirty = true;
            }
        }

        /// <summary>
        /// Stops first so the timer fires once per burst. It checks again because a new enumeration
        /// may already have picked up the current filter.
        /// </summary>
        private void waitForFilterSetTimer_Tick(object sender, EventArgs e)
        {
            filterSettingTimer.Stop();

            if (sizeOperationOptions.IsFilterDifferent(exportOptions))
                StartSizeOperation(true);
        }

        /// <summary>
        /// Cancels any running enumeration and starts a fresh one for the convert operation, with
        /// this form as consumer so Finished is called. btnOK_Click passes false because the form
        /// is closing and needs no size display.
        /// </summary>
        private void StartSizeOperation(bool startSizeCalculator)
        {
            if (sizeOperation != null)
            {
                if (sizeOperation.IsWorking)
                    sizeOperation.Cancel();

                // explicit close of old operation etc. is unnecessary:
                // they will be released by  garbage collection eventually
            }

            sizeOperation = new SelectionEnumeratorOperation(operation);
            // From here on, the dirty checks compare exportOptions with this new enumeration's
            // options.
            sizeOperationOptions = sizeOperation.Options.Get<SelectionEnumeratorOperationOptions>();
            IOperationService operationService = Services.Get<IOperationService>();

            operationService.StartOperation(sizeOperation, this);
            if (startSizeCalculator)
                sizeCalculator1.Start(sizeOperation);
        }

        #region OK - Cancel
        private void btnOK_Click(object sender, EventArgs e)
        {
            // set target
            operation.TargetFilePath = tbTargetPath.Text;

            // set converter
            operation.Processor = CurrentProcessor;
            // The panel gets its close call before the operation starts, after the processor has
            // been assigned.
            CurrentPanel.OnCloseForm();

            // set existing item saving
            Operation.Options.Get<ConvertOperationOptions>().ExistingOptions.DefaultAnswer = GetExistingSetting();

            // Picks up filter text still being edited, since Enter fires this button without Leave.
            RefreshFilterOptions();

            // stop size calculator form
            sizeCalculator1.Stop();
            filterSettingTimer.Stop();

            // With stale results and no enumeration running, the collected items are reset to the
            // initial selection and enumerated again, without the size display, before the convert
            // operation starts. An enumeration that is already running is kept only if it was
            // started for the current filter.
            if (sizeAndFileListDirty)
            {
                // A running enumeration is kept only while its filter still matches exportOptions;
                // otherwise the item list is cut back to the initial selection and enumerated
                // again.
                if (!sizeOperation.IsWorking || sizeOperationOptions.IsFilterDifferent(exportOptions))
                {
                    operation.Items.ClearExceptInitialItems();
                    StartSizeOperation(false);
                }
            }

            // remove/start
            IOperationService operationService = Services.Get<IOperationService>();
            // Detaches the form so its Finished handler is not called after the form closes.
            operationService.RemoveConsumer(this.sizeOperation, this);

            // start operation
            operationService.StartOperation(operation);

            // set selectd and marked items
            if (OwnerControl is IMultiSelectView)
            {
                IMultiSelectView multiView = (IMultiSelectView)OwnerControl;
                // Removes the items about to be converted from the owner's selection, but only
                // when the owner view supports multi-select.
                foreach (IZenItem item in operation.Items.InitialItems)
                    multiView.SelectionRemove(item);
            }

            // save result options
            if (cbSaveAsDefault.Checked)
                uiOptions.SetAsDefault();

            this.Close();
        }

        /// <summary>
        /// Stops a running size enumeration before closing; btnCancel also carries
        /// DialogResult.Cancel from the designer.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (sizeOperation.IsWorking)
                sizeOperation.Cancel();

            this.Close();
        }
        #endregion

        /// <summary>
        /// Empties the options host first, so selecting nothing leaves it blank. A processor is
        /// created and subscribed only once per ID, and later selections reuse it along with its
        /// panel. The target name and extension are reset to that processor's defaults each time it
        /// is selected.
        /// </summary>
        private void convertProcessUIComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelProcessorOptions.Controls.Clear();

            ConvertProcessUIInfoBase info = comboProcessor.SelectedItem;
            if (info == null)
                return;

            string id = info.ID;
            Data panelInfo;
            if (processorPanels.ContainsKey(id))
                panelInfo = processorPanels[id];
            else
            {
                panelInfo = new Data(info);
                processorPanels.Add(id, panelInfo);
            }

            if (panelInfo.Processor == null)
            {
                panelInfo.Processor = ConvertOperation.GetInstanceFor(panelInfo.Info.ProcessorType, this.operation);
                panelInfo.Processor.Changed += ConvertOperationProcessorChanged;
            }

            ConvertProcessUIBase uiProcessor = panelInfo.Panel;
            // When the info yields no panel, the host stays empty and the target fields are not
            // recomputed.
            if (uiProcessor == null)
                return;

            // Placed at the top of the scrolling panel at full width, so it widens with the form
            // and scrolls vertically if taller.
            uiProcessor.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            uiProcessor.Location = new Point(0, 0);
            uiProcessor.Width = panelProcessorOptions.Width;

            uiProcessor.Translate();
            panelProcessorOptions.Controls.Add(uiProcessor);

            targetFileName = panelInfo.Processor.DefaultFileName;
            targetFileExtension = panelInfo.Processor.DefaultExtension;
            SetTarget();
        }

        /// <summary>
        /// These handlers write straight into uiOptions as the boxes change, not only when OK is
        /// pressed.
        /// </summary>
        private void cbDisplayDetailedForm_CheckedChanged(object sender, EventArgs e)
        {
            uiOptions.MinimizeOperationProgressForm = !cbDisplayDetailedForm.Checked;
        }

        private void cbPinProgressForm_CheckedChanged(object sender, EventArgs e)
        {
            uiOptions.PinOperationProgressForm = cbPinProgressForm.Checked;
        }

        private void cbDisplayProgressForm_CheckedChanged(object sender, EventArgs e)
        {
            bool value = cbDisplayProgressForm.Checked;

            uiOptions.DisplayOperationProgressForm = value;
            // Pin and detailed settings only matter when the progress form is shown, so they are
            // disabled along with it.
            cbPinProgressForm.Enabled = value;
            cbDisplayDetailedForm.Enabled = value;
        }

        /// <summary>
        /// Every cached processor stays subscribed, so events from processors not currently
        /// selected are dropped here. Name and extension changes are cached before the target is
        /// rebuilt, while a change of output name type only needs SetTarget.
        /// </summary>
        void ConvertOperationProcessorChanged(ConvertOperationProcessorBase sender, ConvertOperationProcessorChangedEventArgs args)
        {
            if (!object.ReferenceEquals(sender, CurrentProcessor))
                return; // not interested

            switch (args.ChangeType)
            {
                case ConvertOperationProcessorChangeType.OutputNameTypeChanged:
                    SetTarget();
                    break;
                case ConvertOperationProcessorChangeType.DefaultFilenameChanged:
                    targetFileName = sender.DefaultFileName;
                    SetTarget();
                    break;
                case ConvertOperationProcessorChangeType.DefaultExtensionChanged:
                    targetFileExtension = sender.DefaultExtension;
                    SetTarget();
                    break;
            }
        }

        /// <summary>
        /// Rebuilds tbTargetPath and its label from the processor's OutputItemNameType, replacing
        /// whatever the user typed. The extension is appended directly, so it must include its dot;
        /// for example folder C:\out, name "result" and ".zip" give C:\out\result.zip. NeedsNothing
        /// disables the box and shows an explanatory text instead.
        /// </summary>
        private void SetTarget()
        {
            ConvertOperationProcessorBase processor = CurrentProcessor;
            if (processor == null)
                return;

            bool enable = true;

            string label = T.TargetFolderLabel;
            string target = string.Empty;
            switch (processor.OutputItemNameType)
            {
                case OutputItemNameType.NeedsFolder:
                    target = targetFolder;
                    break;
                case OutputItemNameType.NeedsOneFile:
                    target = Path.Combine(targetFolder, targetFileName + targetFileExtension);
                    label = CFG.TargetFile;
                    break;
                case OutputItemNameType.NeedsFileFormat:
                    target = Path.Combine(targetFolder, targetFileName + targetFileExtension);
                    label = CFG.TargetFileFormat;
                    break;
                case OutputItemNameType.NeedsNothing:
                    enable = false;
                    target = CFG.NoNeedTargetFile;
                    break;
            }

            tbTargetPath.Enabled = lTargetLabel.Enabled = enable;
            tbTargetPath.Text = target;
            lTargetLabel.Text = label;
        }

        /// <summary>
        /// Maps the checked radio button on the Existing items tab to the default answer for
        /// conflicts; rbAsk is checked by the designer and maps to None, the same value returned if
        /// no button is checked.
        /// </summary>
        private AnswerAction GetExistingSetting()
        {
            AnswerAction result = AnswerActions.None;

            if (rbAppend.Checked)
                result = AnswerActions.AppendToTarget;
            else if (rbAsk.Checked)
                result = AnswerActions.None;
            else if (rbCopyWithNewName.Checked)
                result = AnswerActions.UseNewName;
            else if (rbOverwriteAll.Checked)
                result = AnswerActions.ForceAction;
            else if (rbRenameTargetFile.Checked)
                result = AnswerActions.RenameTarget;
            else if (rbSkipAll.Checked)
                result = AnswerActions.Ignore;

            return result;
        }
    }
}
