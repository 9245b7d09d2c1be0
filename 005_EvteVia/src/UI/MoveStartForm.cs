/*
 * Runs a dialog that collects the settings for a MoveOperation (target folder, how to treat items
 * that already exist at the target, item filters and progress form display) and starts the move
 * when OK is pressed. Alongside, it runs a SelectionEnumeratorOperation over the same move
 * operation, with this form as its consumer, to enumerate the selection and feed the size
 * calculator. Filter controls write straight into the move options. When those options no longer
 * match the enumeration's filter, a five-second timer restarts the enumeration and marks the
 * collected list dirty. On OK, a dirty list is cut back to the initial items and enumerated again
 * before the move starts. The form expects the operation constructor, since OnLoad reads options
 * that only that constructor sets; it registers with the window service on load and unregisters on
 * close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Engine;
using Engine.Operations;
using Engine.DataItems;
using Engine.Tasks;
using Engine.Tasks.Problems;

using Resources;
using static Resources.Strings;

using UIControls;
using UIControls.Controls;
using UIControls.OperationUI;
using UIControls.Operation.Options;
using Engine.DomainSystem;

namespace EvteVia.UI
{
    /// <summary>
    /// Move items start form.
    /// </summary>
    public class MoveStartForm : OperationStartFormBase,
                                 IOperationConsumer,
                                 ITranslatable
    {
        #region Private fields

        /// <summary>
        /// Taken from the operation's option set in the operation constructor; the appearance tab
        /// reads and writes these, and cbSaveAsDefault persists only this object.
        /// </summary>
        private readonly OperationPresentationOptions uiOptions;
        /// <summary>
        /// Shared with the operation: filter controls write into FilterOptions and the
        /// existing-items controls into ExistingOptions, so the move sees every change without a
        /// separate copy step.
        /// </summary>
        private readonly MoveOperationOptions moveOptions;

        /// <summary>
        /// Null only when the parameterless constructor runs alone; RefreshFilterOptions and
        /// RefreshExistingOptions return early in that case.
        /// </summary>
        private readonly MoveOperation operation = null;
        /// <summary>
        /// Replaced on every StartSizeOperation call; Finished compares against this reference, so
        /// callbacks from a replaced enumeration are ignored.
        /// </summary>
        private SelectionEnumeratorOperation sizeOperation = null;
        /// <summary>
        /// Options of the current enumeration, compared with moveOptions through IsFilterDifferent
        /// to tell whether the enumeration used the filter now shown.
        /// </summary>
        private SelectionEnumeratorOperationOptions sizeOperationOptions = null;

        private Label lTargetFolderLabel;
        private TextBox tbTargetPath;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Starts true, so pressing OK before any enumeration has finished forces a fresh
        /// enumeration of the items.
        /// </summary>
        private bool sizeAndFileListDirty = true;

        private CollapsibleGroupbox cgbOptions;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and its handler may touch controls
        /// and fields directly.
        /// </summary>
        private Timer filterSettingTimer = new Timer();

        #endregion

        #region Public properties

        /// <summary>
        /// Gets an operation.
        /// </summary>
        public MoveOperation Operation { get { return operation; } }

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the controls, localizes them and fixes the collapsed height; it leaves the
        /// operation unset, so the operation constructor chains here first.
        /// </summary>
        public MoveStartForm()
        {
            InitializeComponent();

            FormImage = Images.MoveFiles;

            // Translate clears and refills both filter combos, which drops their selection, so the
            // index is set after this call.
            Translate();

            // Height 199 matches the collapsed options box the designer starts with;
            // cgbOptions_ClosedChanged switches between 199 and 436.
            MaximumSize = new Size(1920, 199);

            // Setting the index fires SelectedIndexChanged and so RefreshFilterOptions, which
            // returns at once because operation is still null here.
            cmbDateFilterType.SelectedIndex = 0;
            cmbSizeFilterType.SelectedIndex = 0;

            // Five seconds is also reset in SetCollectedSizeDirty before each restart.
            filterSettingTimer.Interval = 5000;
            filterSettingTimer.Tick += new EventHandler(waitForFilterSetTimer_Tick);

            AddControlToMoveBehaviour(lTargetFolderLabel);
            AddControlToMoveBehaviour(sizeCalculator1);
        }

        /// <summary>
        /// Main entry point: stores the operation and pulls its presentation and move option
        /// objects out of operation.Options.
        /// </summary>
        public MoveStartForm(MoveOperation operation)
            : this()
        {
            if (operation == null) throw new ArgumentNullException("operation", "Operation must not be null.");

            this.operation = operation;
            this.uiOptions = operation.Options.Get<OperationPresentationOptions>();
            this.moveOptions = operation.Options.Get<MoveOperationOptions>();

            // Assigning the text fires tbTargetPath_TextChanged, which points the size calculator
            // at the target's top parent.
            tbTargetPath.Text = operation.TargetFolder;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Copies the stored presentation options into the checkboxes, pushes the current
        /// existing-item controls into the options and starts the first enumeration with the size
        /// calculator attached.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            IWindowService operationUIService = Services.Get<IWindowService>();
            // Paired with RemoveWindow in CopyStartForm_FormClosed.
            operationUIService.AddWindow(this);

            cbPinProgressForm.Checked = uiOptions.PinOperationProgressForm;
            // Inverted mapping: a detailed form means the progress form is not minimized.
            cbDisplayDetailedForm.Checked = !uiOptions.MinimizeOperationProgressForm;
            cbDisplayProgressForm.Checked = uiOptions.DisplayOperationProgressForm;

            IDomainService domainService = Services.Get<IDomainService>();

            // The `as` cast yields null when the top parent is not an IFixedSizeContainer.
            sizeCalculator1.Target = domainService.GetTopParent(tbTargetPath.Text) as IFixedSizeContainer;

            // Writes the defaults (cbIntelligent checked, rbAsk selected) into ExistingOptions
            // before the user changes anything.
            RefreshExistingOptions();

            StartSizeOperation(true);
        }

        /// <summary>
        /// Stops the size calculator and the filter timer so neither acts on a closed form, then
        /// unregisters the window added in OnLoad.
        /// </summary>
        private void CopyStartForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            sizeCalculator1.Stop();
            filterSettingTimer.Stop();

            IWindowService operationUIService = Services.Get<IWindowService>();
            operationUIService.RemoveWindow(this);
        }

        /// <summary>
        /// Copies the target folder, conflict answer and rename pattern into the operation, brings
        /// the item list up to date if needed, then starts the move. It also drops the initial
        /// items from the owner's selection and closes the form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            operation.TargetFolder = tbTargetPath.Text;
            // Read here rather than on each radio change; RefreshExistingOptions only set the
            // answer once, at load.
            moveOptions.ExistingOptions.DefaultAnswer = GetExistingSetting();
            moveOptions.ExistingOptions.RenamePattern = tbNewName.Text;

            // Dirty means the collected list may not match the current filter. Items beyond the
            // initial selection are dropped and a new enumeration is started without the size
            // display.
            if (sizeAndFileListDirty)
            {
                operation.Items.ClearExceptInitialItems();
                StartSizeOperation(false);
            }

            IOperationService operationService = Services.Get<IOperationService>();

            // Detaches the form so the enumeration's Finished no longer reaches it once it closes;
            // the enumeration itself is not cancelled here.
            operationService.RemoveConsumer(sizeOperation, this);
            operationService.StartOperation(operation);

            // Only a multi-select owner has its selection trimmed; other owners are left
            // unchanged.
            if (OwnerControl is IMultiSelectView)
            {
                IMultiSelectView mv = (IMultiSelectView)OwnerControl;

                foreach (IZenItem i in operation.Items.InitialItems)
                {
                    mv.SelectionRemove(i);
                }
            }

            // Only the presentation options are saved as default; filter and existing-item
            // settings are not.
            if (cbSaveAsDefault.Checked) uiOptions.SetAsDefault();

            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // sizeOperation is assigned in OnLoad, so it is set by the time the button can be
            // clicked.
            if (sizeOperation.IsWorking) sizeOperation.Cancel();
            Close();
        }

        /// <summary>
        /// Runs on every keystroke, so the size calculator follows the top parent of whatever path
        /// is typed, valid or not.
        /// </summary>
        private void tbTargetPath_TextChanged(object sender, EventArgs e)
        {
            IDomainService domainService = Services.Get<IDomainService>();
            sizeCalculator1.Target = domainService.GetTopParent(tbTargetPath.Text) as IFixedSizeContainer;
        }

        #endregion

        #region SelectionSizeOperation methods

        /// <summary>
        /// Stopping first makes each countdown fire once. The filter is checked again, and the
        /// enumeration restarts with the size calculator only if it still differs.
        /// </summary>
        private void waitForFilterSetTimer_Tick(object sender, EventArgs e)
        {
            filterSettingTimer.Stop();

            if (sizeOperationOptions.IsFilterDifferent(moveOptions))
            {
                StartSizeOperation(true);
            }
        }

        /// <summary>
        /// Cancels any running enumeration, creates a new one bound to the move operation and
        /// starts it with this form as consumer so Finished reaches the form. The calculator is
        /// restarted only when asked; OK passes false because the form is about to close.
        /// </summary>
        private void StartSizeOperation(bool startSizeCalculator)
        {
            // Cancel if necessary.
            if (sizeOperation != null &&
                sizeOperation.IsWorking)
                sizeOperation.Cancel();

            // Create and start a new SizeOperation.
            sizeOperation = new SelectionEnumeratorOperation(operation);
            // Kept so later filter comparisons use this enumeration's options rather than a
            // replaced one.
            sizeOperationOptions = sizeOperation.Options.Get<SelectionEnumeratorOperationOptions>();

            IOperationService operationService = Services.Get<IOperationService>();
            operationService.StartOperation(sizeOperation, this);

            if (startSizeCalculator) sizeCalculator1.Start(sizeOperation);
        }

        /// <summary>
        /// Required by IOperationConsumer; start notifications need no handling here.
        /// </summary>
        public void Started(OperationBase operation, OperationResultEventArgs state)
        {
        }

        public void StateChanged(OperationBase operation, OperationResultEventArgs state)
        {
        }

        /// <summary>
        /// Reacts only to the current enumeration. A run that finished while the filter had changed
        /// leaves the list marked dirty, so OK enumerates again.
        /// </summary>
        public void Finished(OperationBase operation, OperationResultEventArgs state)
        {
            if (sizeOperation == operation)
            {
                // Up to date unless the filter was changed while this enumeration ran.
                sizeAndFileListDirty = sizeOperationOptions.IsFilterDifferent(moveOptions);

                // Refresh the size label if not yet refreshed.
                if (!sizeCalculator1.IsStopped) sizeCalculator1.Stop();
            }
        }

        #endregion

        #region Method for optimal item renaming

        /// <summary>
        /// Shared by rbCopyWithNewName and rbRenameTargetFile; it moves the pattern box onto the
        /// sender's row (Y 133 or 156) and enables it. It does not read Checked, so it also runs
        /// when one of those buttons is unchecked.
        /// </summary>
        private void cbRenameItem_CheckedChanged(object sender, EventArgs e)
        {
            Control cb = sender as Control;
            if (cb == null) return;

            tbNewName.Top = cb.Top;
            tbNewName.Enabled = true;
        }

        /// <summary>
        /// Shared by the other five conflict radio buttons; it returns the pattern box to its
        /// designer position and disables it.
        /// </summary>
        private void cbNotRenameItem_CheckedChanged(object sender, EventArgs e)
        {
            // 143 is the box's Y position from InitializeComponent.
            tbNewName.Top = 143;
            tbNewName.Enabled = false;
        }

        #endregion

        #region Methods for optimal size change

        /// <summary>
        /// Closed pins the height at 199, open pins it at 436, and the width ranges from 420 to
        /// 1920. The assignment order keeps the minimum from ever rising above the maximum: when
        /// closing, the minimum drops first; when opening, the maximum rises first.
        /// </summary>
        private void cgbOptions_ClosedChanged(object sender, EventArgs e)
        {
            if (cgbOptions.IsClosed)
            {
                MinimumSize = new Size(420, 199);
                MaximumSize = new Size(1920, 199);
            }
            else
            {
                MaximumSize = new Size(1920, 436);
                MinimumSize = new Size(420, 436);
            }
        }

        #endregion

        #region Filter related methods

        /// <summary>
        /// Each filter checkbox enables only its own inputs, then rewrites the whole filter through
        /// RefreshFilterOptions.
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

        /// <summary>
        /// Indices 5 and 6 are "between" and "not between", which need a second limit; for example,
        /// index 5 shows nudSizeLimit2 and the "and" label, while index 4 ("&gt;=") hides them.
        /// </summary>
        private void cmbSizeFilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isBetween = cmbSizeFilterType.SelectedIndex > 4;

            lSizeAndLabel.Visible = isBetween;
            nudSizeLimit2.Visible = isBetween;

            RefreshFilterOptions();
        }

        private void cmbDateFilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 3 and 4 are "Between" and "Not between"; for example, index 3 shows
            // dtpDateLimit2 and index 2 ("Older then") hides it.
            bool isBetween = cmbDateFilterType.SelectedIndex > 2;

            dtpDateLimit2.Visible = isBetween;

            RefreshFilterOptions();
        }

        /// <summary>
        /// Also wired to the name box's TextChanged and to the type combo's Leave, so typing or
        /// leaving either updates the filter.
        /// </summary>
        private void tbNameFilter_Leave(object sender, EventArgs e)
        {
            RefreshFilterOptions();
        }

        /// <summary>
        /// Also wired to the directory checkboxes and the depth spinner.
        /// </summary>
        private void nudSizeLimit_ValueChanged(object sender, EventArgs e)
        {
            RefreshFilterOptions();
        }

        private void dtpDateLimit_ValueChanged(object sender, EventArgs e)
        {
            RefreshFilterOptions();
        }

        /// <summary>
        /// Uses Click rather than CheckedChanged, so every user click on a three-state box updates
        /// the filter.
        /// </summary>
        private void cbAttrib_Click(object sender, EventArgs e)
        {
            RefreshFilterOptions();
        }

        /// <summary>
        /// Rebuilds every section of FilterOptions from the controls on each call, whichever
        /// control changed. A disabled section only clears its flag and keeps its old values. It
        /// then starts the debounce that marks the collected list dirty.
        /// </summary>
        private void RefreshFilterOptions()
        {
            // Guards against change events that fire from the constructor before an operation is
            // assigned.
            if (operation == null) return;

            ItemFilterOptions options = moveOptions.FilterOptions;

            #region Refreshing item filter

            if (cbNameFilter.Checked)
            {
                options.IsNameFilter = true;
                options.NameFilter = tbNameFilter.Text;
            }
            else options.IsNameFilter = false;

            if (cbEntityType.Checked)
            {
                options.IsEntityType = true;
                options.EntityType = cmbEntityType.Text;
            }
            else options.IsEntityType = false;

            if (cbSizeFilter.Checked)
            {
                options.IsSizeFilter = true;
                // The combo index is cast directly, so index 3 becomes SizeComparison value 3;
                // Translate must keep the item order in step with the enum.
                options.SizeOperator = (ItemFilterOptions.SizeComparison)cmbSizeFilterType.SelectedIndex;
                // The spinners are limited to 0 through 100,000,000, so the cast to long cannot
                // lose digits.
                options.Size1 = (long)nudSizeLimit1.Value;
                options.Size2 = (long)nudSizeLimit2.Value;
            }
            else options.IsSizeFilter = false;

            if (cbDateFilter.Checked)
            {
                options.IsDateFilter = true;
                // Same direct index cast as the size operator, against the five date items listed
                // in Translate.
                options.DateOperator = (ItemFilterOptions.DateComparison)cmbDateFilterType.SelectedIndex;
                options.Date1 = dtpDateLimit1.Value;
                options.Date2 = dtpDateLimit2.Value;
            }
            else options.IsDateFilter = false;

            if (cbAttributes.Checked)
            {
                options.IsAttributeFilter = true;
                // Cleared first so boxes switched back to Indeterminate leave no earlier entries
                // behind.
                options.ClearAttributes();
                // CheckBox.Checked is true for Indeterminate as well, so CheckState is tested
                // first. Indeterminate adds nothing; checked requires the attribute and unchecked
                // adds it with false.
                if (cbAttrib_Archive.CheckState != CheckState.Indeterminate) options.AddAttribute(FileAttributes.Archive, cbAttrib_Archive.Checked);
                if (cbAttrib_ReadOnly.CheckState != CheckState.Indeterminate) options.AddAttribute(FileAttributes.ReadOnly, cbAttrib_ReadOnly.Checked);
                if (cbAttrib_Hidden.CheckState != CheckState.Indeterminate) options.AddAttribute(FileAttributes.Hidden, cbAttrib_Hidden.Checked);
                if (cbAttrib_System.CheckState != CheckState.Indeterminate) options.AddAttribute(FileAttributes.System, cbAttrib_System.Checked);
                if (cbAttrib_Encrypted.CheckState != CheckState.Indeterminate) options.AddAttribute(FileAttributes.Encrypted, cbAttrib_Encrypted.Checked);
                if (cbAttrib_Compressed.CheckState != CheckState.Indeterminate) options.AddAttribute(FileAttributes.Compressed, cbAttrib_Compressed.Checked);
            }
            else options.IsAttributeFilter = false;

            if (cbDirectoryOptions.Checked)
            {
                options.IsDirectoryFilter = true;
                // With the depth box unchecked -1 is written; otherwise the spinner value, 10 by
                // default.
                options.DirectoryDepthLimit = cbLimitCopyDepth.Checked ? (int)nudCopyDepthLimit.Value : -1;
                options.IsDontCopyDirectory = cbDontCopyDirectories.Checked;
            }
            else options.IsDirectoryFilter = false;

            #endregion

            SetCollectedSizeDirty();
        }

        /// <summary>
        /// Restarting the timer on every change makes the enumeration rerun five seconds after the
        /// last change. For example, three edits one second apart give one restart, five seconds
        /// after the third edit. When the filter matches again, the timer stays stopped and the
        /// flag keeps its value.
        /// </summary>
        private void SetCollectedSizeDirty()
        {
            filterSettingTimer.Stop();

            if (sizeOperationOptions.IsFilterDifferent(moveOptions))
            {
                filterSettingTimer.Interval = 5000;
                filterSettingTimer.Start();

                sizeAndFileListDirty = true;
            }
        }

        #endregion

        #region Progress Form Display Options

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
            bool isChecked = cbDisplayProgressForm.Checked;

            uiOptions.DisplayOperationProgressForm = isChecked;
            cbPinProgressForm.Enabled = isChecked;
            cbDisplayDetailedForm.Enabled = isChecked;
        }

        #endregion

        #region Existing items solving

        /// <summary>
        /// Copies the existing-item controls into ExistingOptions; it is called only from OnLoad.
        /// The radio buttons share one tab page, so at most one is checked; with none checked,
        /// DefaultAnswer keeps its previous value.
        /// </summary>
        private void RefreshExistingOptions()
        {
            if (operation == null) return;

            ExistingItemOptions options = moveOptions.ExistingOptions;

            options.TryContinue = cbIntelligent.Checked;
            options.RenamePattern = tbNewName.Text;

            if (rbAppend.Checked)
                options.DefaultAnswer =
                    AnswerActions.AppendToTarget;

            else if (rbAsk.Checked)
                options.DefaultAnswer =
                    AnswerActions.None;

            else if (rbOverwriteAll.Checked)
                options.DefaultAnswer =
                    AnswerActions.ForceAction;

            else if (rbOverwriteAllOlder.Checked)
                options.DefaultAnswer =
                    AnswerActions.ForceActionForOlder;

            else if (rbSkipAll.Checked)
                options.DefaultAnswer =
                    AnswerActions.Ignore;

            else if (rbCopyWithNewName.Checked)
                options.DefaultAnswer =
                    AnswerActions.UseNewName;

            else if (rbRenameTargetFile.Checked)
                options.DefaultAnswer =
                    AnswerActions.RenameTarget;
        }

        // It can change independently.
        private void cbIntelligent_CheckedChanged(object sender, EventArgs e)
        {
            moveOptions.ExistingOptions.TryContinue = cbIntelligent.Checked;
        }

        /// <summary>
        /// Same mapping as RefreshExistingOptions, but it returns the answer, and None is used when
        /// no radio button is checked.
        /// </summary>
        private AnswerAction GetExistingSetting()
        {
            AnswerAction answer = AnswerActions.None;

            if (rbAppend.Checked)
                answer = AnswerActions.AppendToTarget;

            else if (rbAsk.Checked)
                answer = AnswerActions.None;

            else if (rbCopyWithNewName.Checked)
                answer = AnswerActions.UseNewName;

            else if (rbOverwriteAll.Checked)
                answer = AnswerActions.ForceAction;

            else if (rbOverwriteAllOlder.Checked)
                answer = AnswerActions.ForceActionForOlder;

            else if (rbRenameTargetFile.Checked)
                answer = AnswerActions.RenameTarget;

            else if (rbSkipAll.Checked)
                answer = AnswerActions.Ignore;


            return answer;
        }

        #endregion

        #region ITranslatable Members

        /// <summary>
        /// Sets every visible text from the resource strings, including the default rename pattern
        /// in tbNewName, so a pattern the user typed is replaced if this runs again. The combo item
        /// order must match the enum casts and the index thresholds used by the filter handlers.
        /// </summary>
        public void Translate()
        {
            Text = OperationStartForm.MoveTitle;

            btnOK.Text = Forms.OKButton;
            btnCancel.Text = Forms.CancelButton;
            lTargetFolderLabel.Text = OperationStartForm.TargetFolderLabel;
            cgbOptions.Text = OperationStartForm.OptionsGroupBox;

            tpExistingItems.Text = OperationStartForm.ExistingItemsTabPage;
            tpFilterItems.Text = OperationStartForm.FilterItemsTabPage;
            tpAppearance.Text = OperationStartForm.AppearanceTabPage;

            rbAsk.Text = OperationStartForm.AskRadioButton;
            rbAppend.Text = OperationStartForm.AppendRadioButton;
            cbIntelligent.Text = OperationStartForm.IntelligentCheckBox;
            tbNewName.Text = OperationStartForm.DefaultNewName;
            rbRenameTargetFile.Text = OperationStartForm.RenameTargetFileRadioButton;
            rbOverwriteAll.Text = OperationStartForm.OverwriteAllRadioButton;
            rbCopyWithNewName.Text = OperationStartForm.CopyWithNewNameRadioButton;
            rbSkipAll.Text = OperationStartForm.SkipAllRadioButton;
            rbOverwriteAllOlder.Text = OperationStartForm.OverwriteAllOlder;

            lDontCopyDirsExplanationLabel.Text = OperationStartForm.DontCopyDirsExplanationLabel;
            cbDontCopyDirectories.Text = OperationStartForm.DontCopyDirectoriesCheckBox;
            lLevelsLabel.Text = OperationStartForm.LevelsLabel;
            cbLimitCopyDepth.Text = OperationStartForm.LimitCopyDepthCheckBox;
            cbDirectoryOptions.Text = OperationStartForm.DirectoryOptionsCheckBox;

            cbAttrib_Compressed.Text = OperationStartForm.Attribute_Compressed;
            cbAttrib_Encrypted.Text = OperationStartForm.Attribute_Encrypted;
            cbAttrib_System.Text = OperationStartForm.Attribute_System;
            cbAttrib_Hidden.Text = OperationStartForm.Attribute_Hidden;
            cbAttrib_ReadOnly.Text = OperationStartForm.Attribute_ReadOnly;
            cbAttrib_Archive.Text = OperationStartForm.Attribute_Archive;
            cbAttributes.Text = OperationStartForm.AttributesLabel;

            dtpDateLimit1.CustomFormat = OperationStartForm.DateCustomFormat;
            dtpDateLimit2.CustomFormat = OperationStartForm.DateCustomFormat;

            cmbDateFilterType.Items.Clear();
            cmbDateFilterType.Items.AddRange(new object[]
                {
                    OperationStartForm.DateFilterType_Is,
                    OperationStartForm.DateFilterType_Younger,
                    OperationStartForm.DateFilterType_Older,
                    OperationStartForm.DateFilterType_Between,
                    OperationStartForm.DateFilterType_NotBetween
                });

            cbDateFilter.Text = OperationStartForm.DateFilter;

            lSizeAndLabel.Text = OperationStartForm.AndLabel;

            cmbSizeFilterType.Items.Clear();
            cmbSizeFilterType.Items.AddRange(new object[]
                {
                    OperationStartForm.SizeFilterType_EQ,
                    OperationStartForm.SizeFilterType_LT,
                    OperationStartForm.SizeFilterType_LTEQ,
                    OperationStartForm.SizeFilterType_GT,
                    OperationStartForm.SizeFilterType_GTEQ,
                    OperationStartForm.SizeFilterType_Between,
                    OperationStartForm.SizeFilterType_NotBetween
                });

            cbSizeFilter.Text = OperationStartForm.SizeFilter;
            cbNameFilter.Text = OperationStartForm.NameFilter;
            cbEntityType.Text = OperationStartForm.EntityType;

            cbDisplayProgressForm.Text = OperationStartForm.DisplayProgressFormCheckBox;
            cbDisplayDetailedForm.Text = OperationStartForm.DisplayDetailedFormCheckBox;
            cbPinProgressForm.Text = OperationStartForm.PinProgressFormCheckBox;
            cbSaveAsDefault.Text = OperationStartForm.SaveAsDefaultCheckBox;

            sizeCalculator1.Translate();
        }

        #endregion

        #region Designer-generated Codes

        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tpExistingItems;
        private RadioButton rbAsk;
        private RadioButton rbAppend;
        private CheckBox cbIntelligent;
        private TextBox tbNewName;
        private RadioButton rbRenameTargetFile;
        private RadioButton rbOverwriteAll;
        private RadioButton rbCopyWithNewName;
        private RadioButton rbSkipAll;
        private RadioButton rbOverwriteAllOlder;
        private TabPage tpFilterItems;
        private CheckBox cbSizeFilter;
        private Label lSizeAndLabel;
        private ComboBox cmbSizeFilterType;
        private DateTimePicker dtpDateLimit1;
        private ComboBox cmbDateFilterType;
        private CheckBox cbDateFilter;
        private CheckBox cbAttributes;
        private DateTimePicker dtpDateLimit2;
        private NumericUpDown nudSizeLimit2;
        private NumericUpDown nudSizeLimit1;
        private CheckBox cbAttrib_Compressed;
        private CheckBox cbAttrib_Encrypted;
        private CheckBox cbAttrib_System;
        private CheckBox cbAttrib_Hidden;
        private CheckBox cbAttrib_ReadOnly;
        private CheckBox cbAttrib_Archive;
        private CheckBox cbDirectoryOptions;
        private NumericUpDown nudCopyDepthLimit;
        private CheckBox cbLimitCopyDepth;
        private CheckBox cbDontCopyDirectories;
        private Label lDontCopyDirsExplanationLabel;
        private Label lLevelsLabel;
        private TextBox tbNameFilter;
        private CheckBox cbNameFilter;
        private CheckBox cbEntityType;
        private ComboBox cmbEntityType;
        private TabPage tpAppearance;
        private CheckBox cbSaveAsDefault;
        private CheckBox cbPinProgressForm;
        private CheckBox cbDisplayDetailedForm;
        private CheckBox cbDisplayProgressForm;
        private UIControls.OperationUI.SizeCalculator sizeCalculator1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires shared handlers: the directory sub-options and depth spinner
        /// go to nudSizeLimit_ValueChanged, and the attribute boxes use Click. The attribute boxes
        /// start three-state and Indeterminate, the options box starts closed at 20 pixels tall,
        /// and rbAsk and cbIntelligent start checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.lTargetFolderLabel = new System.Windows.Forms.Label();
            this.tbTargetPath = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cgbOptions = new UIControls.Controls.CollapsibleGroupbox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpExistingItems = new System.Windows.Forms.TabPage();
            this.rbAsk = new System.Windows.Forms.RadioButton();
            this.rbAppend = new System.Windows.Forms.RadioButton();
            this.cbIntelligent = new System.Windows.Forms.CheckBox();
            this.tbNewName = new System.Windows.Forms.TextBox();
            this.rbRenameTargetFile = new System.Windows.Forms.RadioButton();
            this.rbOverwriteAll = new System.Windows.Forms.RadioButton();
            this.rbCopyWithNewName = new System.Windows.Forms.RadioButton();
            this.rbSkipAll = new System.Windows.Forms.RadioButton();
            this.rbOverwriteAllOlder = new System.Windows.Forms.RadioButton();
            this.tpFilterItems = new System.Windows.Forms.TabPage();
            this.lDontCopyDirsExplanationLabel = new System.Windows.Forms.Label();
            this.cbDontCopyDirectories = new System.Windows.Forms.CheckBox();
            this.lLevelsLabel = new System.Windows.Forms.Label();
            this.nudCopyDepthLimit = new System.Windows.Forms.NumericUpDown();
            this.cbLimitCopyDepth = new System.Windows.Forms.CheckBox();
            this.cbDirectoryOptions = new System.Windows.Forms.CheckBox();
            this.cbAttrib_Compressed = new System.Windows.Forms.CheckBox();
            this.cbAttrib_Encrypted = new System.Windows.Forms.CheckBox();
            this.cbAttrib_System = new System.Windows.Forms.CheckBox();
            this.cbAttrib_Hidden = new System.Windows.Forms.CheckBox();
            this.cbAttrib_ReadOnly = new System.Windows.Forms.CheckBox();
            this.cbAttrib_Archive = new System.Windows.Forms.CheckBox();
            this.cbAttributes = new System.Windows.Forms.CheckBox();
            this.dtpDateLimit2 = new System.Windows.Forms.DateTimePicker();
            this.nudSizeLimit2 = new System.Windows.Forms.NumericUpDown();
            this.nudSizeLimit1 = new System.Windows.Forms.NumericUpDown();
            this.dtpDateLimit1 = new System.Windows.Forms.DateTimePicker();
            this.cmbDateFilterType = new System.Windows.Forms.ComboBox();
            this.cbDateFilter = new System.Windows.Forms.CheckBox();
            this.lSizeAndLabel = new System.Windows.Forms.Label();
            this.cmbSizeFilterType = new System.Windows.Forms.ComboBox();
            this.cbSizeFilter = new System.Windows.Forms.CheckBox();
            this.tbNameFilter = new System.Windows.Forms.TextBox();
            this.cbNameFilter = new System.Windows.Forms.CheckBox();
            this.cbEntityType = new System.Windows.Forms.CheckBox();
            this.cmbEntityType = new System.Windows.Forms.ComboBox();
            this.tpAppearance = new System.Windows.Forms.TabPage();
            this.cbDisplayProgressForm = new System.Windows.Forms.CheckBox();
            this.cbPinProgressForm = new System.Windows.Forms.CheckBox();
            this.cbSaveAsDefault = new System.Windows.Forms.CheckBox();
            this.cbDisplayDetailedForm = new System.Windows.Forms.CheckBox();
            this.sizeCalculator1 = new UIControls.OperationUI.SizeCalculator();
            this.cgbOptions.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpExistingItems.SuspendLayout();
            this.tpFilterItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopyDepthLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeLimit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeLimit1)).BeginInit();
            this.tpAppearance.SuspendLayout();
            this.SuspendLayout();
            // 
            // lTargetFolderLabel
            // 
            this.lTargetFolderLabel.AutoSize = true;
            this.lTargetFolderLabel.BackColor = System.Drawing.Color.Transparent;
            this.lTargetFolderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTargetFolderLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lTargetFolderLabel.Location = new System.Drawing.Point(15, 68);
            this.lTargetFolderLabel.Name = "lTargetFolderLabel";
            this.lTargetFolderLabel.Size = new System.Drawing.Size(103, 20);
            this.lTargetFolderLabel.TabIndex = 0;
            this.lTargetFolderLabel.Text = "Target folder:";
            // 
            // tbTargetPath
            // 
            this.tbTargetPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTargetPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTargetPath.Location = new System.Drawing.Point(18, 92);
            this.tbTargetPath.Name = "tbTargetPath";
            this.tbTargetPath.Size = new System.Drawing.Size(464, 26);
            this.tbTargetPath.TabIndex = 1;
            this.tbTargetPath.TextChanged += new System.EventHandler(this.tbTargetPath_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Location = new System.Drawing.Point(284, 155);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(97, 28);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(387, 155);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cgbOptions
            // 
            this.cgbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cgbOptions.BackColor = System.Drawing.Color.Transparent;
            this.cgbOptions.BigSize = new System.Drawing.Size(463, 257);
            this.cgbOptions.Controls.Add(this.tabControl1);
            this.cgbOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cgbOptions.IsClosed = true;
            this.cgbOptions.Location = new System.Drawing.Point(19, 123);
            this.cgbOptions.Margin = new System.Windows.Forms.Padding(4);
            this.cgbOptions.Name = "cgbOptions";
            this.cgbOptions.Size = new System.Drawing.Size(463, 20);
            this.cgbOptions.SmallSize = new System.Drawing.Size(463, 20);
            this.cgbOptions.TabIndex = 11;
            this.cgbOptions.Text = "Options";
            this.cgbOptions.ClosedChanged += new System.EventHandler(this.cgbOptions_ClosedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpExistingItems);
            this.tabControl1.Controls.Add(this.tpFilterItems);
            this.tabControl1.Controls.Add(this.tpAppearance);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(3, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(457, 227);
            this.tabControl1.TabIndex = 11;
            // 
            // tpExistingItems
            // 
            this.tpExistingItems.Controls.Add(this.rbAsk);
            this.tpExistingItems.Controls.Add(this.rbAppend);
            this.tpExistingItems.Controls.Add(this.cbIntelligent);
            this.tpExistingItems.Controls.Add(this.tbNewName);
            this.tpExistingItems.Controls.Add(this.rbRenameTargetFile);
            this.tpExistingItems.Controls.Add(this.rbOverwriteAll);
            this.tpExistingItems.Controls.Add(this.rbCopyWithNewName);
            this.tpExistingItems.Controls.Add(this.rbSkipAll);
            this.tpExistingItems.Controls.Add(this.rbOverwriteAllOlder);
            this.tpExistingItems.Location = new System.Drawing.Point(4, 25);
            this.tpExistingItems.Name = "tpExistingItems";
            this.tpExistingItems.Padding = new System.Windows.Forms.Padding(3);
            this.tpExistingItems.Size = new System.Drawing.Size(449, 198);
            this.tpExistingItems.TabIndex = 0;
            this.tpExistingItems.Text = "Existing items";
            this.tpExistingItems.UseVisualStyleBackColor = true;
            // 
            // rbAsk
            // 
            this.rbAsk.AutoSize = true;
            this.rbAsk.Checked = true;
            this.rbAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAsk.Location = new System.Drawing.Point(10, 65);
            this.rbAsk.Name = "rbAsk";
            this.rbAsk.Size = new System.Drawing.Size(43, 17);
            this.rbAsk.TabIndex = 11;
            this.rbAsk.TabStop = true;
            this.rbAsk.Text = "Ask";
            this.rbAsk.UseVisualStyleBackColor = true;
            this.rbAsk.CheckedChanged += new System.EventHandler(this.cbNotRenameItem_CheckedChanged);
            // 
            // rbAppend
            // 
            this.rbAppend.AutoSize = true;
            this.rbAppend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAppend.Location = new System.Drawing.Point(10, 110);
            this.rbAppend.Name = "rbAppend";
            this.rbAppend.Size = new System.Drawing.Size(126, 17);
            this.rbAppend.TabIndex = 10;
            this.rbAppend.Text = "Append to target item";
            this.rbAppend.UseVisualStyleBackColor = true;
            this.rbAppend.CheckedChanged += new System.EventHandler(this.cbNotRenameItem_CheckedChanged);
            // 
            // cbIntelligent
            // 
            this.cbIntelligent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbIntelligent.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbIntelligent.Checked = true;
            this.cbIntelligent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIntelligent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbIntelligent.Location = new System.Drawing.Point(10, 7);
            this.cbIntelligent.Name = "cbIntelligent";
            this.cbIntelligent.Size = new System.Drawing.Size(433, 52);
            this.cbIntelligent.TabIndex = 8;
            this.cbIntelligent.Text = "Try to continue the target item, if it is smaller, and their last 10KByte data a" +
                "re the same. If it cannot be continued, then it falls back to the options below:" +
                "";
            this.cbIntelligent.UseVisualStyleBackColor = true;
            this.cbIntelligent.CheckedChanged += new System.EventHandler(this.cbIntelligent_CheckedChanged);
            // 
            // tbNewName
            // 
            this.tbNewName.Enabled = false;
            this.tbNewName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNewName.Location = new System.Drawing.Point(142, 143);
            this.tbNewName.Name = "tbNewName";
            this.tbNewName.Size = new System.Drawing.Size(171, 20);
            this.tbNewName.TabIndex = 7;
            this.tbNewName.Text = "* (%d).*";
            // 
            // rbRenameTargetFile
            // 
            this.rbRenameTargetFile.AutoSize = true;
            this.rbRenameTargetFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbRenameTargetFile.Location = new System.Drawing.Point(10, 156);
            this.rbRenameTargetFile.Name = "rbRenameTargetFile";
            this.rbRenameTargetFile.Size = new System.Drawing.Size(120, 17);
            this.rbRenameTargetFile.TabIndex = 6;
            this.rbRenameTargetFile.Text = "Rename target item:";
            this.rbRenameTargetFile.UseVisualStyleBackColor = true;
            this.rbRenameTargetFile.CheckedChanged += new System.EventHandler(this.cbRenameItem_CheckedChanged);
            // 
            // rbOverwriteAll
            // 
            this.rbOverwriteAll.AutoSize = true;
            this.rbOverwriteAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbOverwriteAll.Location = new System.Drawing.Point(191, 65);
            this.rbOverwriteAll.Name = "rbOverwriteAll";
            this.rbOverwriteAll.Size = new System.Drawing.Size(83, 17);
            this.rbOverwriteAll.TabIndex = 1;
            this.rbOverwriteAll.Text = "Overwrite all";
            this.rbOverwriteAll.UseVisualStyleBackColor = true;
            this.rbOverwriteAll.CheckedChanged += new System.EventHandler(this.cbNotRenameItem_CheckedChanged);
            // 
            // rbCopyWithNewName
            // 
            this.rbCopyWithNewName.AutoSize = true;
            this.rbCopyWithNewName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCopyWithNewName.Location = new System.Drawing.Point(10, 133);
            this.rbCopyWithNewName.Name = "rbCopyWithNewName";
            this.rbCopyWithNewName.Size = new System.Drawing.Size(126, 17);
            this.rbCopyWithNewName.TabIndex = 5;
            this.rbCopyWithNewName.Text = "Copy with new name:";
            this.rbCopyWithNewName.UseVisualStyleBackColor = true;
            this.rbCopyWithNewName.CheckedChanged += new System.EventHandler(this.cbRenameItem_CheckedChanged);
            // 
            // rbSkipAll
            // 
            this.rbSkipAll.AutoSize = true;
            this.rbSkipAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSkipAll.Location = new System.Drawing.Point(10, 87);
            this.rbSkipAll.Name = "rbSkipAll";
            this.rbSkipAll.Size = new System.Drawing.Size(59, 17);
            this.rbSkipAll.TabIndex = 2;
            this.rbSkipAll.Text = "Skip all";
            this.rbSkipAll.UseVisualStyleBackColor = true;
            this.rbSkipAll.CheckedChanged += new System.EventHandler(this.cbNotRenameItem_CheckedChanged);
            // 
            // rbOverwriteAllOlder
            // 
            this.rbOverwriteAllOlder.AutoSize = true;
            this.rbOverwriteAllOlder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbOverwriteAllOlder.Location = new System.Drawing.Point(191, 87);
            this.rbOverwriteAllOlder.Name = "rbOverwriteAllOlder";
            this.rbOverwriteAllOlder.Size = new System.Drawing.Size(109, 17);
            this.rbOverwriteAllOlder.TabIndex = 3;
            this.rbOverwriteAllOlder.Text = "Overwrite all older";
            this.rbOverwriteAllOlder.UseVisualStyleBackColor = true;
            this.rbOverwriteAllOlder.CheckedChanged += new System.EventHandler(this.cbNotRenameItem_CheckedChanged);
            // 
            // tpFilterItems
            // 
            this.tpFilterItems.AutoScroll = true;
            this.tpFilterItems.Controls.Add(this.lDontCopyDirsExplanationLabel);
            this.tpFilterItems.Controls.Add(this.cbDontCopyDirectories);
            this.tpFilterItems.Controls.Add(this.lLevelsLabel);
            this.tpFilterItems.Controls.Add(this.nudCopyDepthLimit);
            this.tpFilterItems.Controls.Add(this.cbLimitCopyDepth);
            this.tpFilterItems.Controls.Add(this.cbDirectoryOptions);
            this.tpFilterItems.Controls.Add(this.cbAttrib_Compressed);
            this.tpFilterItems.Controls.Add(this.cbAttrib_Encrypted);
            this.tpFilterItems.Controls.Add(this.cbAttrib_System);
            this.tpFilterItems.Controls.Add(this.cbAttrib_Hidden);
            this.tpFilterItems.Controls.Add(this.cbAttrib_ReadOnly);
            this.tpFilterItems.Controls.Add(this.cbAttrib_Archive);
            this.tpFilterItems.Controls.Add(this.cbAttributes);
            this.tpFilterItems.Controls.Add(this.dtpDateLimit2);
            this.tpFilterItems.Controls.Add(this.nudSizeLimit2);
            this.tpFilterItems.Controls.Add(this.nudSizeLimit1);
            this.tpFilterItems.Controls.Add(this.dtpDateLimit1);
            this.tpFilterItems.Controls.Add(this.cmbDateFilterType);
            this.tpFilterItems.Controls.Add(this.cbDateFilter);
            this.tpFilterItems.Controls.Add(this.lSizeAndLabel);
            this.tpFilterItems.Controls.Add(this.cmbSizeFilterType);
            this.tpFilterItems.Controls.Add(this.cbSizeFilter);
            this.tpFilterItems.Controls.Add(this.tbNameFilter);
            this.tpFilterItems.Controls.Add(this.cbNameFilter);
            this.tpFilterItems.Controls.Add(this.cbEntityType);
            this.tpFilterItems.Controls.Add(this.cmbEntityType);
            this.tpFilterItems.Location = new System.Drawing.Point(4, 25);
            this.tpFilterItems.Name = "tpFilterItems";
            this.tpFilterItems.Padding = new System.Windows.Forms.Padding(3);
            this.tpFilterItems.Size = new System.Drawing.Size(449, 198);
            this.tpFilterItems.TabIndex = 1;
            this.tpFilterItems.Text = "Filter items";
            this.tpFilterItems.UseVisualStyleBackColor = true;
            // 
            // lDontCopyDirsExplanationLabel
            // 
            this.lDontCopyDirsExplanationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lDontCopyDirsExplanationLabel.Enabled = false;
            this.lDontCopyDirsExplanationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDontCopyDirsExplanationLabel.Location = new System.Drawing.Point(44, 265);
            this.lDontCopyDirsExplanationLabel.Name = "lDontCopyDirsExplanationLabel";
            this.lDontCopyDirsExplanationLabel.Size = new System.Drawing.Size(382, 45);
            this.lDontCopyDirsExplanationLabel.TabIndex = 30;
            this.lDontCopyDirsExplanationLabel.Text = "All files will be copyed to the target folder without their actual hierarchy. Set" +
                " the renaming copyed file option in the existing items tab if you have items with" +
                " the same name.";
            // 
            // cbDontCopyDirectories
            // 
            this.cbDontCopyDirectories.AutoSize = true;
            this.cbDontCopyDirectories.Enabled = false;
            this.cbDontCopyDirectories.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDontCopyDirectories.Location = new System.Drawing.Point(24, 245);
            this.cbDontCopyDirectories.Name = "cbDontCopyDirectories";
            this.cbDontCopyDirectories.Size = new System.Drawing.Size(234, 17);
            this.cbDontCopyDirectories.TabIndex = 29;
            this.cbDontCopyDirectories.Text = "Don\'t copy directory structure, only the items";
            this.cbDontCopyDirectories.UseVisualStyleBackColor = true;
            this.cbDontCopyDirectories.CheckedChanged += new System.EventHandler(this.nudSizeLimit_ValueChanged);
            // 
            // lLevelsLabel
            // 
            this.lLevelsLabel.AutoSize = true;
            this.lLevelsLabel.Enabled = false;
            this.lLevelsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLevelsLabel.Location = new System.Drawing.Point(263, 223);
            this.lLevelsLabel.Name = "lLevelsLabel";
            this.lLevelsLabel.Size = new System.Drawing.Size(37, 13);
            this.lLevelsLabel.TabIndex = 28;
            this.lLevelsLabel.Text = "levels.";
            // 
            // nudCopyDepthLimit
            // 
            this.nudCopyDepthLimit.Enabled = false;
            this.nudCopyDepthLimit.Location = new System.Drawing.Point(212, 219);
            this.nudCopyDepthLimit.Name = "nudCopyDepthLimit";
            this.nudCopyDepthLimit.Size = new System.Drawing.Size(45, 22);
            this.nudCopyDepthLimit.TabIndex = 27;
            this.nudCopyDepthLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCopyDepthLimit.ThousandsSeparator = true;
            this.nudCopyDepthLimit.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudCopyDepthLimit.ValueChanged += new System.EventHandler(this.nudSizeLimit_ValueChanged);
            // 
            // cbLimitCopyDepth
            // 
            this.cbLimitCopyDepth.AutoSize = true;
            this.cbLimitCopyDepth.Enabled = false;
            this.cbLimitCopyDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLimitCopyDepth.Location = new System.Drawing.Point(24, 222);
            this.cbLimitCopyDepth.Name = "cbLimitCopyDepth";
            this.cbLimitCopyDepth.Size = new System.Drawing.Size(118, 17);
            this.cbLimitCopyDepth.TabIndex = 26;
            this.cbLimitCopyDepth.Text = "Limit copy depth to:";
            this.cbLimitCopyDepth.UseVisualStyleBackColor = true;
            this.cbLimitCopyDepth.CheckedChanged += new System.EventHandler(this.nudSizeLimit_ValueChanged);
            // 
            // cbDirectoryOptions
            // 
            this.cbDirectoryOptions.AutoSize = true;
            this.cbDirectoryOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDirectoryOptions.Location = new System.Drawing.Point(10, 200);
            this.cbDirectoryOptions.Name = "cbDirectoryOptions";
            this.cbDirectoryOptions.Size = new System.Drawing.Size(76, 17);
            this.cbDirectoryOptions.TabIndex = 25;
            this.cbDirectoryOptions.Text = "Directories";
            this.cbDirectoryOptions.UseVisualStyleBackColor = true;
            this.cbDirectoryOptions.CheckedChanged += new System.EventHandler(this.cbDirectoryOptions_CheckedChanged);
            // 
            // cbAttrib_Compressed
            // 
            this.cbAttrib_Compressed.AutoSize = true;
            this.cbAttrib_Compressed.Checked = true;
            this.cbAttrib_Compressed.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_Compressed.Enabled = false;
            this.cbAttrib_Compressed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_Compressed.Location = new System.Drawing.Point(294, 174);
            this.cbAttrib_Compressed.Name = "cbAttrib_Compressed";
            this.cbAttrib_Compressed.Size = new System.Drawing.Size(84, 17);
            this.cbAttrib_Compressed.TabIndex = 24;
            this.cbAttrib_Compressed.Text = "Compressed";
            this.cbAttrib_Compressed.ThreeState = true;
            this.cbAttrib_Compressed.UseVisualStyleBackColor = true;
            this.cbAttrib_Compressed.Click += new System.EventHandler(this.cbAttrib_Click);
            // 
            // cbAttrib_Encrypted
            // 
            this.cbAttrib_Encrypted.AutoSize = true;
            this.cbAttrib_Encrypted.Checked = true;
            this.cbAttrib_Encrypted.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_Encrypted.Enabled = false;
            this.cbAttrib_Encrypted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_Encrypted.Location = new System.Drawing.Point(294, 151);
            this.cbAttrib_Encrypted.Name = "cbAttrib_Encrypted";
            this.cbAttrib_Encrypted.Size = new System.Drawing.Size(74, 17);
            this.cbAttrib_Encrypted.TabIndex = 23;
            this.cbAttrib_Encrypted.Text = "Encrypted";
            this.cbAttrib_Encrypted.ThreeState = true;
            this.cbAttrib_Encrypted.UseVisualStyleBackColor = true;
            this.cbAttrib_Encrypted.Click += new System.EventHandler(this.cbAttrib_Click);
            // 
            // cbAttrib_System
            // 
            this.cbAttrib_System.AutoSize = true;
            this.cbAttrib_System.Checked = true;
            this.cbAttrib_System.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_System.Enabled = false;
            this.cbAttrib_System.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_System.Location = new System.Drawing.Point(206, 174);
            this.cbAttrib_System.Name = "cbAttrib_System";
            this.cbAttrib_System.Size = new System.Drawing.Size(60, 17);
            this.cbAttrib_System.TabIndex = 22;
            this.cbAttrib_System.Text = "System";
            this.cbAttrib_System.ThreeState = true;
            this.cbAttrib_System.UseVisualStyleBackColor = true;
            this.cbAttrib_System.Click += new System.EventHandler(this.cbAttrib_Click);
            // 
            // cbAttrib_Hidden
            // 
            this.cbAttrib_Hidden.AutoSize = true;
            this.cbAttrib_Hidden.Checked = true;
            this.cbAttrib_Hidden.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_Hidden.Enabled = false;
            this.cbAttrib_Hidden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_Hidden.Location = new System.Drawing.Point(206, 151);
            this.cbAttrib_Hidden.Name = "cbAttrib_Hidden";
            this.cbAttrib_Hidden.Size = new System.Drawing.Size(60, 17);
            this.cbAttrib_Hidden.TabIndex = 21;
            this.cbAttrib_Hidden.Text = "Hidden";
            this.cbAttrib_Hidden.ThreeState = true;
            this.cbAttrib_Hidden.UseVisualStyleBackColor = true;
            this.cbAttrib_Hidden.Click += new System.EventHandler(this.cbAttrib_Click);
            // 
            // cbAttrib_ReadOnly
            // 
            this.cbAttrib_ReadOnly.AutoSize = true;
            this.cbAttrib_ReadOnly.Checked = true;
            this.cbAttrib_ReadOnly.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_ReadOnly.Enabled = false;
            this.cbAttrib_ReadOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_ReadOnly.Location = new System.Drawing.Point(108, 174);
            this.cbAttrib_ReadOnly.Name = "cbAttrib_ReadOnly";
            this.cbAttrib_ReadOnly.Size = new System.Drawing.Size(76, 17);
            this.cbAttrib_ReadOnly.TabIndex = 20;
            this.cbAttrib_ReadOnly.Text = "Read Only";
            this.cbAttrib_ReadOnly.ThreeState = true;
            this.cbAttrib_ReadOnly.UseVisualStyleBackColor = true;
            this.cbAttrib_ReadOnly.Click += new System.EventHandler(this.cbAttrib_Click);
            // 
            // cbAttrib_Archive
            // 
            this.cbAttrib_Archive.AutoSize = true;
            this.cbAttrib_Archive.Checked = true;
            this.cbAttrib_Archive.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_Archive.Enabled = false;
            this.cbAttrib_Archive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_Archive.Location = new System.Drawing.Point(108, 151);
            this.cbAttrib_Archive.Name = "cbAttrib_Archive";
            this.cbAttrib_Archive.Size = new System.Drawing.Size(62, 17);
            this.cbAttrib_Archive.TabIndex = 19;
            this.cbAttrib_Archive.Text = "Archive";
            this.cbAttrib_Archive.ThreeState = true;
            this.cbAttrib_Archive.UseVisualStyleBackColor = true;
            this.cbAttrib_Archive.Click += new System.EventHandler(this.cbAttrib_Click);
            // 
            // cbAttributes
            // 
            this.cbAttributes.AutoSize = true;
            this.cbAttributes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttributes.Location = new System.Drawing.Point(10, 151);
            this.cbAttributes.Name = "cbAttributes";
            this.cbAttributes.Size = new System.Drawing.Size(70, 17);
            this.cbAttributes.TabIndex = 18;
            this.cbAttributes.Text = "Attributes";
            this.cbAttributes.UseVisualStyleBackColor = true;
            this.cbAttributes.CheckedChanged += new System.EventHandler(this.cbAttributes_CheckedChanged);
            // 
            // dtpDateLimit2
            // 
            this.dtpDateLimit2.CustomFormat = "yyyy. MMMM dd.  HH:mm:ss";
            this.dtpDateLimit2.Enabled = false;
            this.dtpDateLimit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDateLimit2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateLimit2.Location = new System.Drawing.Point(195, 123);
            this.dtpDateLimit2.Name = "dtpDateLimit2";
            this.dtpDateLimit2.Size = new System.Drawing.Size(193, 20);
            this.dtpDateLimit2.TabIndex = 17;
            this.dtpDateLimit2.Visible = false;
            this.dtpDateLimit2.ValueChanged += new System.EventHandler(this.dtpDateLimit_ValueChanged);
            // 
            // nudSizeLimit2
            // 
            this.nudSizeLimit2.Enabled = false;
            this.nudSizeLimit2.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudSizeLimit2.Location = new System.Drawing.Point(316, 67);
            this.nudSizeLimit2.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudSizeLimit2.Name = "nudSizeLimit2";
            this.nudSizeLimit2.Size = new System.Drawing.Size(95, 22);
            this.nudSizeLimit2.TabIndex = 16;
            this.nudSizeLimit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSizeLimit2.ThousandsSeparator = true;
            this.nudSizeLimit2.Value = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudSizeLimit2.Visible = false;
            this.nudSizeLimit2.ValueChanged += new System.EventHandler(this.nudSizeLimit_ValueChanged);
            // 
            // nudSizeLimit1
            // 
            this.nudSizeLimit1.Enabled = false;
            this.nudSizeLimit1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudSizeLimit1.Location = new System.Drawing.Point(194, 67);
            this.nudSizeLimit1.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudSizeLimit1.Name = "nudSizeLimit1";
            this.nudSizeLimit1.Size = new System.Drawing.Size(95, 22);
            this.nudSizeLimit1.TabIndex = 15;
            this.nudSizeLimit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSizeLimit1.ThousandsSeparator = true;
            this.nudSizeLimit1.Value = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudSizeLimit1.ValueChanged += new System.EventHandler(this.nudSizeLimit_ValueChanged);
            // 
            // dtpDateLimit1
            // 
            this.dtpDateLimit1.CustomFormat = "yyyy. MMMM dd.  HH:mm:ss";
            this.dtpDateLimit1.Enabled = false;
            this.dtpDateLimit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDateLimit1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateLimit1.Location = new System.Drawing.Point(195, 97);
            this.dtpDateLimit1.Name = "dtpDateLimit1";
            this.dtpDateLimit1.Size = new System.Drawing.Size(193, 20);
            this.dtpDateLimit1.TabIndex = 14;
            this.dtpDateLimit1.ValueChanged += new System.EventHandler(this.dtpDateLimit_ValueChanged);
            // 
            // cmbDateFilterType
            // 
            this.cmbDateFilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateFilterType.Enabled = false;
            this.cmbDateFilterType.FormattingEnabled = true;
            this.cmbDateFilterType.Items.AddRange(new object[] {
            "Is",
            "Younger then",
            "Older then",
            "Between",
            "Not between"});
            this.cmbDateFilterType.Location = new System.Drawing.Point(68, 96);
            this.cmbDateFilterType.Name = "cmbDateFilterType";
            this.cmbDateFilterType.Size = new System.Drawing.Size(116, 24);
            this.cmbDateFilterType.TabIndex = 13;
            this.cmbDateFilterType.SelectedIndexChanged += new System.EventHandler(this.cmbDateFilterType_SelectedIndexChanged);
            // 
            // cbDateFilter
            // 
            this.cbDateFilter.AutoSize = true;
            this.cbDateFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDateFilter.Location = new System.Drawing.Point(10, 100);
            this.cbDateFilter.Name = "cbDateFilter";
            this.cbDateFilter.Size = new System.Drawing.Size(49, 17);
            this.cbDateFilter.TabIndex = 12;
            this.cbDateFilter.Text = "Date";
            this.cbDateFilter.UseVisualStyleBackColor = true;
            this.cbDateFilter.CheckedChanged += new System.EventHandler(this.cbDateFilter_CheckedChanged);
            // 
            // lSizeAndLabel
            // 
            this.lSizeAndLabel.AutoSize = true;
            this.lSizeAndLabel.Enabled = false;
            this.lSizeAndLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSizeAndLabel.Location = new System.Drawing.Point(291, 71);
            this.lSizeAndLabel.Name = "lSizeAndLabel";
            this.lSizeAndLabel.Size = new System.Drawing.Size(25, 13);
            this.lSizeAndLabel.TabIndex = 10;
            this.lSizeAndLabel.Text = "and";
            this.lSizeAndLabel.Visible = false;
            // 
            // cmbSizeFilterType
            // 
            this.cmbSizeFilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSizeFilterType.Enabled = false;
            this.cmbSizeFilterType.FormattingEnabled = true;
            this.cmbSizeFilterType.Items.AddRange(new object[] {
            "=",
            "<",
            "<=",
            ">",
            ">=",
            "between",
            "not between"});
            this.cmbSizeFilterType.Location = new System.Drawing.Point(68, 66);
            this.cmbSizeFilterType.Name = "cmbSizeFilterType";
            this.cmbSizeFilterType.Size = new System.Drawing.Size(116, 24);
            this.cmbSizeFilterType.TabIndex = 8;
            this.cmbSizeFilterType.SelectedIndexChanged += new System.EventHandler(this.cmbSizeFilterType_SelectedIndexChanged);
            // 
            // cbSizeFilter
            // 
            this.cbSizeFilter.AutoSize = true;
            this.cbSizeFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSizeFilter.Location = new System.Drawing.Point(10, 70);
            this.cbSizeFilter.Name = "cbSizeFilter";
            this.cbSizeFilter.Size = new System.Drawing.Size(46, 17);
            this.cbSizeFilter.TabIndex = 7;
            this.cbSizeFilter.Text = "Size";
            this.cbSizeFilter.UseVisualStyleBackColor = true;
            this.cbSizeFilter.CheckedChanged += new System.EventHandler(this.cbSizeFilter_CheckedChanged);
            // 
            // tbNameFilter
            // 
            this.tbNameFilter.Enabled = false;
            this.tbNameFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNameFilter.Location = new System.Drawing.Point(68, 13);
            this.tbNameFilter.Name = "tbNameFilter";
            this.tbNameFilter.Size = new System.Drawing.Size(343, 20);
            this.tbNameFilter.TabIndex = 5;
            this.tbNameFilter.Text = "*.*";
            this.tbNameFilter.Leave += new System.EventHandler(this.tbNameFilter_Leave);
            this.tbNameFilter.TextChanged += new System.EventHandler(this.tbNameFilter_Leave);
            // 
            // cbNameFilter
            // 
            this.cbNameFilter.AutoSize = true;
            this.cbNameFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbNameFilter.Location = new System.Drawing.Point(10, 15);
            this.cbNameFilter.Name = "cbNameFilter";
            this.cbNameFilter.Size = new System.Drawing.Size(57, 17);
            this.cbNameFilter.TabIndex = 0;
            this.cbNameFilter.Text = "Name:";
            this.cbNameFilter.UseVisualStyleBackColor = true;
            this.cbNameFilter.CheckedChanged += new System.EventHandler(this.cbNameFilter_CheckedChanged);
            // 
            // cbEntityType
            // 
            this.cbEntityType.AutoSize = true;
            this.cbEntityType.Enabled = false;
            this.cbEntityType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEntityType.Location = new System.Drawing.Point(10, 41);
            this.cbEntityType.Name = "cbEntityType";
            this.cbEntityType.Size = new System.Drawing.Size(53, 17);
            this.cbEntityType.TabIndex = 1;
            this.cbEntityType.Text = "Type:";
            this.cbEntityType.UseVisualStyleBackColor = true;
            this.cbEntityType.CheckedChanged += new System.EventHandler(this.cbEntityType_CheckedChanged);
            // 
            // cmbEntityType
            // 
            this.cmbEntityType.Enabled = false;
            this.cmbEntityType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEntityType.FormattingEnabled = true;
            this.cmbEntityType.Location = new System.Drawing.Point(68, 39);
            this.cmbEntityType.Name = "cmbEntityType";
            this.cmbEntityType.Size = new System.Drawing.Size(343, 21);
            this.cmbEntityType.TabIndex = 6;
            this.cmbEntityType.Leave += new System.EventHandler(this.tbNameFilter_Leave);
            // 
            // tpAppearance
            // 
            this.tpAppearance.Controls.Add(this.cbDisplayProgressForm);
            this.tpAppearance.Controls.Add(this.cbPinProgressForm);
            this.tpAppearance.Controls.Add(this.cbSaveAsDefault);
            this.tpAppearance.Controls.Add(this.cbDisplayDetailedForm);
            this.tpAppearance.Location = new System.Drawing.Point(4, 25);
            this.tpAppearance.Name = "tpAppearance";
            this.tpAppearance.Padding = new System.Windows.Forms.Padding(3);
            this.tpAppearance.Size = new System.Drawing.Size(449, 198);
            this.tpAppearance.TabIndex = 2;
            this.tpAppearance.Text = "Appearance";
            this.tpAppearance.UseVisualStyleBackColor = true;
            // 
            // cbDisplayProgressForm
            // 
            this.cbDisplayProgressForm.AutoSize = true;
            this.cbDisplayProgressForm.Checked = true;
            this.cbDisplayProgressForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDisplayProgressForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayProgressForm.Location = new System.Drawing.Point(10, 15);
            this.cbDisplayProgressForm.Name = "cbDisplayProgressForm";
            this.cbDisplayProgressForm.Size = new System.Drawing.Size(126, 17);
            this.cbDisplayProgressForm.TabIndex = 11;
            this.cbDisplayProgressForm.Text = "Display progress form";
            this.cbDisplayProgressForm.UseVisualStyleBackColor = true;
            this.cbDisplayProgressForm.CheckedChanged += new System.EventHandler(this.cbDisplayProgressForm_CheckedChanged);
            // 
            // cbPinProgressForm
            // 
            this.cbPinProgressForm.AutoSize = true;
            this.cbPinProgressForm.Checked = true;
            this.cbPinProgressForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPinProgressForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPinProgressForm.Location = new System.Drawing.Point(33, 67);
            this.cbPinProgressForm.Name = "cbPinProgressForm";
            this.cbPinProgressForm.Size = new System.Drawing.Size(125, 17);
            this.cbPinProgressForm.TabIndex = 9;
            this.cbPinProgressForm.Text = "Pin the progress form";
            this.cbPinProgressForm.UseVisualStyleBackColor = true;
            this.cbPinProgressForm.CheckedChanged += new System.EventHandler(this.cbPinProgressForm_CheckedChanged);
            // 
            // cbSaveAsDefault
            // 
            this.cbSaveAsDefault.AutoSize = true;
            this.cbSaveAsDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSaveAsDefault.Location = new System.Drawing.Point(10, 174);
            this.cbSaveAsDefault.Name = "cbSaveAsDefault";
            this.cbSaveAsDefault.Size = new System.Drawing.Size(168, 17);
            this.cbSaveAsDefault.TabIndex = 10;
            this.cbSaveAsDefault.Text = "Save these settings as default";
            this.cbSaveAsDefault.UseVisualStyleBackColor = true;
            // 
            // cbDisplayDetailedForm
            // 
            this.cbDisplayDetailedForm.AutoSize = true;
            this.cbDisplayDetailedForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayDetailedForm.Location = new System.Drawing.Point(33, 41);
            this.cbDisplayDetailedForm.Name = "cbDisplayDetailedForm";
            this.cbDisplayDetailedForm.Size = new System.Drawing.Size(166, 17);
            this.cbDisplayDetailedForm.TabIndex = 8;
            this.cbDisplayDetailedForm.Text = "Display detailed progress form";
            this.cbDisplayDetailedForm.UseVisualStyleBackColor = true;
            this.cbDisplayDetailedForm.CheckedChanged += new System.EventHandler(this.cbDisplayDetailedForm_CheckedChanged);
            // 
            // sizeCalculator1
            // 
            this.sizeCalculator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sizeCalculator1.BackColor = System.Drawing.Color.Transparent;
            this.sizeCalculator1.Location = new System.Drawing.Point(12, 151);
            this.sizeCalculator1.Name = "sizeCalculator1";
            this.sizeCalculator1.Size = new System.Drawing.Size(223, 36);
            this.sizeCalculator1.TabIndex = 12;
            // 
            // MoveStartForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(500, 199);
            this.Controls.Add(this.sizeCalculator1);
            this.Controls.Add(this.cgbOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lTargetFolderLabel);
            this.Controls.Add(this.tbTargetPath);
            this.Controls.Add(this.btnOK);
            this.MinimumSize = new System.Drawing.Size(420, 199);
            this.Name = "MoveStartForm";
            this.Text = "Move Items";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CopyStartForm_FormClosed);
            this.cgbOptions.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpExistingItems.ResumeLayout(false);
            this.tpExistingItems.PerformLayout();
            this.tpFilterItems.ResumeLayout(false);
            this.tpFilterItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopyDepthLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeLimit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeLimit1)).EndInit();
            this.tpAppearance.ResumeLayout(false);
            this.tpAppearance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
