/*
 * Collects the target folder, existing-item handling, item filters and progress-window settings
 * for a copy operation, writes them into the operation's option objects and starts the copy. While
 * the dialog is open, a background enumeration (sizeOperation) walks the selection with the
 * current filters and feeds sizeCalculator1. Filter edits go straight into
 * copyOptions.FilterOptions. If they then differ from the options the last enumeration used, a
 * 5-second timer restarts the enumeration once editing pauses. On OK the item list is rebuilt if
 * it is stale, the form stops listening to the enumeration, and the copy is started. The
 * operation-taking constructor must be used, because OnLoad reads uiOptions and the handlers need
 * operation.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

using UIControls;
using UIControls.Controls;
using UIControls.Operation.Options;
using UIControls.OperationUI;

using Engine;
using Engine.Operations;
using Engine.Tasks.Problems;
using Engine.DomainSystem;
using Engine.DataItems;
using Resources;

using Forms = Resources.Strings.Forms;
using OperationStartForm = Resources.Strings.OperationStartForm;

namespace EvteVia.UI
{
    /// <summary>
    /// Acts as an IOperationConsumer only for its own enumeration runs; Finished ignores any other
    /// operation passed in.
    /// </summary>
    public class CopyStartForm : OperationStartFormBase, IOperationConsumer, ITranslatable
    {
        /// <summary>
        /// Both option objects come from the operation in the second constructor; with the
        /// parameterless constructor they stay null, and OnLoad and most handlers would then throw.
        /// </summary>
        private readonly OperationPresentationOptions uiOptions;
        private readonly CopyOperationOptions copyOptions;

        private System.Windows.Forms.Label lTargetFolderLabel;
        private System.Windows.Forms.TextBox tbTargetPath;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private UIControls.Controls.CollapsibleGroupbox cgbOptions;
        private System.Windows.Forms.ComboBox cmbEntityType;
        private System.Windows.Forms.TextBox tbNameFilter;
        private System.Windows.Forms.CheckBox cbEntityType;
        private System.Windows.Forms.CheckBox cbNameFilter;
        private System.Windows.Forms.RadioButton rbCopyWithNewName;
        private System.Windows.Forms.RadioButton rbOverwriteAllOlder;
        private System.Windows.Forms.RadioButton rbSkipAll;
        private System.Windows.Forms.RadioButton rbOverwriteAll;
        private System.Windows.Forms.RadioButton rbRenameTargetFile;
        private System.Windows.Forms.CheckBox cbSaveAsDefault;
        private System.Windows.Forms.CheckBox cbPinProgressForm;
        private System.Windows.Forms.CheckBox cbDisplayDetailedForm;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpExistingItems;
        private System.Windows.Forms.TabPage tpFilterItems;
        private System.Windows.Forms.TabPage tpAppearance;
        private System.Windows.Forms.TextBox tbNewName;
        private System.Windows.Forms.CheckBox cbIntelligent;
        private System.Windows.Forms.RadioButton rbAppend;
        private System.Windows.Forms.RadioButton rbAsk;
        private System.Windows.Forms.CheckBox cbSizeFilter;
        private System.Windows.Forms.Label lSizeAndLabel;
        private System.Windows.Forms.ComboBox cmbSizeFilterType;
        private System.Windows.Forms.DateTimePicker dtpDateLimit1;
        private System.Windows.Forms.ComboBox cmbDateFilterType;
        private System.Windows.Forms.CheckBox cbDateFilter;
        private System.Windows.Forms.CheckBox cbAttributes;
        private System.Windows.Forms.DateTimePicker dtpDateLimit2;
        private System.Windows.Forms.NumericUpDown nudSizeLimit2;
        private System.Windows.Forms.NumericUpDown nudSizeLimit1;
        private System.Windows.Forms.CheckBox cbAttrib_Compressed;
        private System.Windows.Forms.CheckBox cbAttrib_Encrypted;
        private System.Windows.Forms.CheckBox cbAttrib_System;
        private System.Windows.Forms.CheckBox cbAttrib_Hidden;
        private System.Windows.Forms.CheckBox cbAttrib_ReadOnly;
        private System.Windows.Forms.CheckBox cbAttrib_Archive;
        private System.Windows.Forms.CheckBox cbDirectoryOptions;
        private System.Windows.Forms.NumericUpDown nudCopyDepthLimit;
        private System.Windows.Forms.CheckBox cbLimitCopyDepth;
        private System.Windows.Forms.CheckBox cbDontCopyDirectories;
        private System.Windows.Forms.Label lDontCopyDirsExplanationLabel;
        private System.Windows.Forms.Label lLevelsLabel;
        private System.Windows.Forms.CheckBox cbDisplayProgressForm;
        private UIControls.OperationUI.SizeCalculator sizeCalculator1;

        /// <summary>
        /// Null when the parameterless constructor was used; RefreshFilterOptions and
        /// RefreshExistingOptions return early in that case.
        /// </summary>
        public CopyOperation Operation { get { return this.operation; } }
        private readonly CopyOperation operation = null;
        /// <summary>
        /// Replaced by a new instance on every StartSizeOperation call; null until the first call
        /// in OnLoad, so OK and Cancel must not run before load.
        /// </summary>
        private SelectionEnumeratorOperation sizeOperation = null;
        /// <summary>
        /// Options of the current enumeration run; IsFilterDifferent compares them with copyOptions
        /// to decide whether the listed items and size still match the filters.
        /// </summary>
        private SelectionEnumeratorOperationOptions sizeOperationOptions = null;
        /// <summary>
        /// Starts true; Finished clears it only when the finished run's filters equal copyOptions,
        /// and SetCollectedSizeDirty sets it again on a differing edit.
        /// </summary>
        private bool sizeAndFileListDirty = true;
        /// <summary>
        /// Used as a one-shot debounce: each filter edit stops and restarts it, and the tick
        /// handler stops it before doing anything.
        /// </summary>
        private Timer filterSettingTimer = new Timer();
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Translate runs after InitializeComponent because it refills the combo boxes. The
        /// SelectedIndex assignments must come after it, since clearing the items drops the
        /// selection. Their SelectedIndexChanged handlers reach RefreshFilterOptions, which returns
        /// at once here because operation is still null.
        /// </summary>
        public CopyStartForm()
        {
            InitializeComponent();

            this.FormImage = Resources.Images.CopyFiles;

            Translate();

            // Height 199 is the collapsed-options height; cgbOptions_ClosedChanged switches
            // between 199 and 436 while keeping width free between 420 and 1920.
            this.MaximumSize = new System.Drawing.Size(1920, 199);
            cmbDateFilterType.SelectedIndex = 0;
            cmbSizeFilterType.SelectedIndex = 0;

            filterSettingTimer.Interval = 5000;
            filterSettingTimer.Tick += new EventHandler(waitForFilterSetTimer_Tick);

            this.AddControlToMoveBehaviour(this.lTargetFolderLabel);
            this.AddControlToMoveBehaviour(this.sizeCalculator1);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so all controls exist and are translated
        /// before the operation's options are read.
        /// </summary>
        public CopyStartForm(CopyOperation operation)
            : this()
        {
            if (operation == null) throw new ArgumentNullException("operation", "Operation must not be null.");

            this.operation = operation;

            uiOptions = operation.Options.Get<OperationPresentationOptions>();
            copyOptions = operation.Options.Get<CopyOperationOptions>();
            // Setting Text raises TextChanged, which points sizeCalculator1 at the container of
            // the initial target folder.
            tbTargetPath.Text = operation.TargetFolder;
        }


        /// <summary>
        /// Setting the Checked values below raises the CheckedChanged handlers, which write the
        /// same values back into uiOptions. The display handler also enables or disables the two
        /// dependent boxes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            IWindowService windowService = Services.Get<IWindowService>();
            windowService.AddWindow(this);

            cbPinProgressForm.Checked = uiOptions.PinOperationProgressForm;
            cbDisplayDetailedForm.Checked = !uiOptions.MinimizeOperationProgressForm;
            cbDisplayProgressForm.Checked = uiOptions.DisplayOperationProgressForm;

            // Pushes the designer defaults of the existing-items tab (Ask, try-continue on) into
            // the operation before any enumeration or copy starts.
            RefreshExistingOptions();

            StartSizeOperation(true);
        }

        /// <summary>
        /// Stopping the timer here keeps a pending tick from starting a new enumeration after the
        /// form has closed.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            this.sizeCalculator1.Stop();
            this.filterSettingTimer.Stop();

            IWindowService windowService = Services.Get<IWindowService>();
            windowService.RemoveWindow(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Target folder is taken from the text box only here, so typing changes only the
            // calculator target until OK.
            operation.TargetFolder = tbTargetPath.Text;

            // Save rename settings
            Operation.Options.Get<CopyOperationOptions>().ExistingOptions.DefaultAnswer = this.GetExistingSetting();
            Operation.Options.Get<CopyOperationOptions>().ExistingOptions.RenamePattern = tbNewName.Text;

            // Picks up filter text still being edited, since Enter fires this button without Leave.
            RefreshFilterOptions();

            // If the filters changed after the last finished enumeration and none is running for
            // them, the item list is rebuilt with the current filters before the copy starts. The
            // calculator is not restarted because the form is about to close.
            if (sizeAndFileListDirty && (!sizeOperation.IsWorking || sizeOperationOptions.IsFilterDifferent(copyOptions)))
            {
                // Drops the previously enumerated items but keeps the user's original selection,
                // so the new enumeration starts from the initial items.
                operation.Items.ClearExceptInitialItems();
                // false: the form closes right after, so the calculator is not attached to this
                // last run.
                StartSizeOperation(false);
            }

            // Detaches this form from the current enumeration, so its later Finished callback no
            // longer reaches the closing form.
            IOperationService os = Services.Get<IOperationService>();
            os.RemoveConsumer(this.sizeOperation, this);

            os.StartOperation(operation);

            // When opened from a multi-select view, the items being copied are deselected there
            // once the copy has been handed to the operation service.
            if (this.OwnerControl is IMultiSelectView)
            {
                IMultiSelectView view = (IMultiSelectView)this.OwnerControl;
                foreach (IZenItem item in operation.Items.InitialItems)
                {
                    view.SelectionRemove(item);
                }
            }

            // Only the presentation options are saved as default; filter and existing-item
            // settings are not.
            if (cbSaveAsDefault.Checked) uiOptions.SetAsDefault();

            Close();
        }

        /// <summary>
        /// Cancel is also the form's CancelButton, so Escape reaches this handler too. A running
        /// enumeration is cancelled before closing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (sizeOperation.IsWorking)
                sizeOperation.Cancel();

            Close();
        }

        /// <summary>
        /// Retargets the size calculator on every keystroke. The `as` cast gives null when the
        /// path's top parent is not an IFixedSizeContainer.
        /// </summary>
        private void tbTargetPath_TextChanged(object sender, EventArgs e)
        {
            IDomainService domainService = Services.Get<IDomainService>();
            sizeCalculator1.Target = domainService.GetTopParent(tbTargetPath.Text) as IFixedSizeContainer;
        }

        /// <summary>
        /// Fires 5 seconds after the last differing filter edit. The check is repeated because
        /// later edits may have brought the filters back to what the running enumeration already
        /// uses.
        /// </summary>
        private void waitForFilterSetTimer_Tick(object sender, EventArgs e)
        {
            filterSettingTimer.Stop();

            if (sizeOperationOptions.IsFilterDifferent(copyOptions))
                this.StartSizeOperation(true);
        }

        /// <summary>
        /// Cancels any unfinished previous run so only one enumeration reports to this form. The
        /// new run is built from the copy operation, registered with this form as consumer, and
        /// optionally shown by the calculator.
        /// </summary>
        private void StartSizeOperation(bool startSizeCalculator)
        {
            if (sizeOperation != null)
            {
                if (sizeOperation.IsWorking)
                    sizeOperation.Cancel();
            }

            sizeOperation = new SelectionEnumeratorOperation(operation);
            sizeOperationOptions = sizeOperation.Options.Get<SelectionEnumeratorOperationOptions>();
            IOperationService operationService = Services.Get<IOperationService>();
            operationService.StartOperation(sizeOperation, this);

            if (startSizeCalculator)
                sizeCalculator1.Start(sizeOperation);
        }

        #region IOperationConsumer Members

        /// <summary>
        /// Nothing is needed on start; the interface requires the method.
        /// </summary>
        public void Started(OperationBase operation, OperationResultEventArgs state)
        {
        }

        public void StateChanged(OperationBase operation, OperationResultEventArgs state)
        {
            if (this.sizeOperation == operation
                && state.State == OperationState.Finished)
            {
            }
        }

        /// <summary>
        /// For this form's own run: if the filters changed while it ran, the list stays dirty, so
        /// OK will enumerate again. E.g. a name filter edited mid-run makes IsFilterDifferent true,
        /// leaving sizeAndFileListDirty true.
        /// </summary>
        public void Finished(OperationBase operation, OperationResultEventArgs state)
        {
            if (this.sizeOperation == operation)
            {
                this.sizeAndFileListDirty = sizeOperationOptions.IsFilterDifferent(copyOptions);

                if (!sizeCalculator1.IsStopped)
                    this.sizeCalculator1.Stop();
            }
        }

        #endregion

        /// <summary>
        /// Minimum and maximum are set in an order that never leaves the minimum above the maximum.
        /// Collapsing lowers the minimum to 199 before the maximum, and expanding raises the
        /// maximum to 436 before the minimum.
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

        /// <summary>
        /// Shared by rbCopyWithNewName and rbRenameTargetFile: the rename pattern box is moved to
        /// the row of whichever of them raised the event and enabled.
        /// </summary>
        private void cbRenameItem_CheckedChanged(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null)
                return;

            tbNewName.Top = ctrl.Top;
            tbNewName.Enabled = true;
        }

        /// <summary>
        /// Shared by the other five radio buttons; 143 is the pattern box's designer position,
        /// where it is parked disabled.
        /// </summary>
        private void cbNotRenameItem_CheckedChanged(object sender, EventArgs e)
        {
            tbNewName.Top = 143;
            tbNewName.Enabled = false;
        }

        /// <summary>
        /// Each filter checkbox enables its own inputs and then republishes the whole filter state.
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

        /// <summary>
        /// The second bound and its label are enabled here but stay hidden unless a range
        /// comparison is chosen.
        /// </summary>
        private void cbSizeFilter_CheckedChanged(object sender, EventArgs e)
        {
            bool check = cbSizeFilter.Checked;

            cmbSizeFilterType.Enabled = check;
            lSizeAndLabel.Enabled = check;
            nudSizeLimit1.Enabled = check;
            nudSizeLimit2.Enabled = check;

            RefreshFilterOptions();
        }

        private void cbDateFilter_CheckedChanged(object sender, EventArgs e)
        {
            bool check = cbDateFilter.Checked;

            cmbDateFilterType.Enabled = check;
            dtpDateLimit1.Enabled = check;
            dtpDateLimit2.Enabled = check;

            RefreshFilterOptions();
        }

        private void cbAttributes_CheckedChanged(object sender, EventArgs e)
        {
            bool check = cbAttributes.Checked;

            cbAttrib_Archive.Enabled = check;
            cbAttrib_ReadOnly.Enabled = check;
            cbAttrib_Hidden.Enabled = check;
            cbAttrib_System.Enabled = check;
            cbAttrib_Encrypted.Enabled = check;
            cbAttrib_Compressed.Enabled = check;

            RefreshFilterOptions();
        }

        /// <summary>
        /// The two sub-checkboxes and the depth box report changes through
        /// nudSizeLimit_ValueChanged, which also just calls RefreshFilterOptions.
        /// </summary>
        private void cbDirectoryOptions_CheckedChanged(object sender, EventArgs e)
        {
            bool check = cbDirectoryOptions.Checked;
            
            cbDontCopyDirectories.Enabled = check;
            lDontCopyDirsExplanationLabel.Enabled = check;
            cbLimitCopyDepth.Enabled = check;
            lLevelsLabel.Enabled = check;
            nudCopyDepthLimit.Enabled = check;

            RefreshFilterOptions();
        }

        private void cmbSizeFilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 5 and 6 are "between" and "not between", the only comparisons that need a
            // second size bound.
            bool check = cmbSizeFilterType.SelectedIndex > 4;
            lSizeAndLabel.Visible = check;
            nudSizeLimit2.Visible = check;
            RefreshFilterOptions();
        }

        private void cmbDateFilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 3 and 4 are Between and Not between, which need the second date.
            bool check = cmbDateFilterType.SelectedIndex > 2;
            dtpDateLimit2.Visible = check;
            RefreshFilterOptions();
        }

        /// <summary>
        /// Also wired to cmbEntityType.Leave, so typed name and type text reach the options only
        /// when focus leaves or on OK.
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

        /// <summary>
        /// Attribute boxes are three-state and use Click, so each click in the cycle republishes
        /// the filter.
        /// </summary>
        private void cbAttrib_Click(object sender, EventArgs e)
        {
            RefreshFilterOptions();
        }

        /// <summary>
        /// Copies every filter control into copyOptions.FilterOptions in one pass. A disabled
        /// filter only gets its flag cleared, so its previous values stay in the options. Ends by
        /// checking whether the enumeration is now stale.
        /// </summary>
        private void RefreshFilterOptions()
        {
            if (operation == null)
                return;

            ItemFilterOptions fo = copyOptions.FilterOptions;

            // NAME
            if (cbNameFilter.Checked)
            {
                fo.IsNameFilter = true;
                fo.NameFilter = tbNameFilter.Text;
            }
            else
                fo.IsNameFilter = false;

            // TYPE
            if (cbEntityType.Checked)
            {
                fo.IsEntityType = true;
                fo.EntityType = cmbEntityType.Text;
            }
            else
                fo.IsEntityType = false;

            // SIZE
            if (cbSizeFilter.Checked)
            {
                fo.IsSizeFilter = true;
                // The combo index is cast directly to the enum, so the item order filled in
                // Translate must match SizeComparison's order.
                fo.SizeOperator = (ItemFilterOptions.SizeComparison)cmbSizeFilterType.SelectedIndex;
                // Decimal values are truncated to long; the designer caps both boxes at
                // 100,000,000.
                fo.Size1 = (long)nudSizeLimit1.Value;
                fo.Size2 = (long)nudSizeLimit2.Value;
            }
            else
                fo.IsSizeFilter = false;

            // DATE
            if (cbDateFilter.Checked)
            {
                fo.IsDateFilter = true;
                // Same direct cast as the size comparison: the date item order in Translate must
                // match DateComparison.
                fo.DateOperator = (ItemFilterOptions.DateComparison)cmbDateFilterType.SelectedIndex;
                fo.Date1 = dtpDateLimit1.Value;
                fo.Date2 = dtpDateLimit2.Value;
            }
            else
                fo.IsDateFilter = false;

            // ATTRIBUTES
            if (cbAttributes.Checked)
            {
                fo.IsAttributeFilter = true;
                // Attributes are rebuilt from scratch; an indeterminate box adds nothing, and the
                // others add their checked state. E.g. Archive checked, Hidden unchecked, the rest
                // indeterminate gives two entries.
                fo.ClearAttributes();
                if (cbAttrib_Archive.CheckState != CheckState.Indeterminate)
                    fo.AddAttribute(FileAttributes.Archive, cbAttrib_Archive.Checked);
                if (cbAttrib_ReadOnly.CheckState != CheckState.Indeterminate)
                    fo.AddAttribute(FileAttributes.ReadOnly, cbAttrib_ReadOnly.Checked);
                if (cbAttrib_Hidden.CheckState != CheckState.Indeterminate)
                    fo.AddAttribute(FileAttributes.Hidden, cbAttrib_Hidden.Checked);
                if (cbAttrib_System.CheckState != CheckState.Indeterminate)
                    fo.AddAttribute(FileAttributes.System, cbAttrib_System.Checked);
                if (cbAttrib_Encrypted.CheckState != CheckState.Indeterminate)
                    fo.AddAttribute(FileAttributes.Encrypted, cbAttrib_Encrypted.Checked);
                if (cbAttrib_Compressed.CheckState != CheckState.Indeterminate)
                    fo.AddAttribute(FileAttributes.Compressed, cbAttrib_Compressed.Checked);
            }
            else
                fo.IsAttributeFilter = false;

            if (cbDirectoryOptions.Checked)
            {
                fo.IsDirectoryFilter = true;
                // -1 when depth limiting is off; otherwise the box value, 10 by default.
                fo.DirectoryDepthLimit = (cbLimitCopyDepth.Checked) ? (int)nudCopyDepthLimit.Value : -1;
                fo.IsDontCopyDirectory = cbDontCopyDirectories.Checked;
            }
            else
                fo.IsDirectoryFilter = false;

            SetCollectedSizeDirty();
        }

        /// <summary>
        /// Each call stops the timer, so rapid edits keep postponing the restart. E.g. edits at 0 s
        /// and 3 s give one tick at 8 s. If an edit makes the filters equal again, the timer stays
        /// stopped and the dirty flag is left as it was.
        /// </summary>
        private void SetCollectedSizeDirty()
        {
            this.filterSettingTimer.Stop();

            if (sizeOperationOptions.IsFilterDifferent(copyOptions))
            {
                this.filterSettingTimer.Interval = 5000;
                this.filterSettingTimer.Start();
                this.sizeAndFileListDirty = true;
            }
        }

        /// <summary>
        /// Stored inverted: the box shows "detailed", the option says "minimize".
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
            bool check = cbDisplayProgressForm.Checked;
            uiOptions.DisplayOperationProgressForm = check;
            // Pin and detailed options only apply while the progress form is shown, so their boxes
            // follow this one.
            cbPinProgressForm.Enabled = check;
            cbDisplayDetailedForm.Enabled = check;
        }

        /// <summary>
        /// Writes try-continue, rename pattern and the chosen default answer into the existing-item
        /// options. If no radio button is checked, DefaultAnswer keeps its previous value.
        /// </summary>
        private void RefreshExistingOptions()
        {
            if (operation == null)
                return;

            ExistingItemOptions eio = operation.Options.Get<CopyOperationOptions>().ExistingOptions;

            eio.TryContinue = cbIntelligent.Checked;
            eio.RenamePattern = tbNewName.Text;

            if (rbAppend.Checked) eio.DefaultAnswer = AnswerActions.AppendToTarget;
            else if (rbAsk.Checked) eio.DefaultAnswer = AnswerActions.None;
            else if (rbOverwriteAll.Checked) eio.DefaultAnswer = AnswerActions.ForceAction;
            else if (rbOverwriteAllOlder.Checked) eio.DefaultAnswer = AnswerActions.ForceActionForOlder;
            else if (rbSkipAll.Checked) eio.DefaultAnswer = AnswerActions.Ignore;
            else if (rbCopyWithNewName.Checked) eio.DefaultAnswer = AnswerActions.UseNewName;
            else if (rbRenameTargetFile.Checked) eio.DefaultAnswer = AnswerActions.RenameTarget;
        }

        private void cbIntelligent_CheckedChanged(object sender, EventArgs e)
        {
            copyOptions.ExistingOptions.TryContinue = cbIntelligent.Checked;
        }

        /// <summary>
        /// Same radio-to-answer mapping as RefreshExistingOptions, but returned instead of stored.
        /// It falls back to None, which Ask also maps to, when no button is checked.
        /// </summary>
        private AnswerAction GetExistingSetting()
        {
            AnswerAction action = AnswerActions.None;

            if (rbAppend.Checked) action = AnswerActions.AppendToTarget;
            else if (rbAsk.Checked) action = AnswerActions.None;
            else if (rbCopyWithNewName.Checked) action = AnswerActions.UseNewName;
            else if (rbOverwriteAll.Checked) action = AnswerActions.ForceAction;
            else if (rbOverwriteAllOlder.Checked) action = AnswerActions.ForceActionForOlder;
            else if (rbRenameTargetFile.Checked) action = AnswerActions.RenameTarget;
            else if (rbSkipAll.Checked) action = AnswerActions.Ignore;

            return action;
        }

        #region ITranslatable Members

        public void Translate()
        {
            // this title should be set in constructor only (no operation)!
            this.Text = OperationStartForm.CopyTitle;

            // Control texts come from the localized resources, replacing the designer's texts.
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
            // Replaces the designer's rename pattern with the localized default, so any earlier
            // edit of the box is lost when this runs.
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

            // Refilling clears the selection, so callers must set SelectedIndex again afterwards,
            // as the parameterless constructor does.
            cmbDateFilterType.Items.Clear();
            this.cmbDateFilterType.Items.AddRange(new object[] {
                                                                  OperationStartForm.DateFilterType_Is,
                                                                  OperationStartForm.DateFilterType_Younger,
                                                                  OperationStartForm.DateFilterType_Older,
                                                                  OperationStartForm.DateFilterType_Between,
                                                                  OperationStartForm.DateFilterType_NotBetween
                                                                  });
            cbDateFilter.Text = OperationStartForm.DateFilter;

            lSizeAndLabel.Text = OperationStartForm.AndLabel;

            cmbSizeFilterType.Items.Clear();
            this.cmbSizeFilterType.Items.AddRange(new object[] {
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

        /// <summary>
        /// Only the designer's components container is disposed here; child controls are disposed
        /// by the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout and event wiring. Several controls share handlers: the depth and
        /// directory boxes use nudSizeLimit_ValueChanged, and the type combo uses
        /// tbNameFilter_Leave. The radio buttons are split between the two rename handlers.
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
            this.tbTargetPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.cgbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.cbIntelligent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbIntelligent.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbIntelligent.Checked = true;
            this.cbIntelligent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIntelligent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbIntelligent.Location = new System.Drawing.Point(10, 7);
            this.cbIntelligent.Name = "cbIntelligent";
            this.cbIntelligent.Size = new System.Drawing.Size(433, 52);
            this.cbIntelligent.TabIndex = 8;
            this.cbIntelligent.Text = "Try to continue the target item, if it is smaller, and their last 10KByte data are the same. If it cannot be continued, then it falls back to the options below:";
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
            this.lDontCopyDirsExplanationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lDontCopyDirsExplanationLabel.Enabled = false;
            this.lDontCopyDirsExplanationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDontCopyDirsExplanationLabel.Location = new System.Drawing.Point(44, 265);
            this.lDontCopyDirsExplanationLabel.Name = "lDontCopyDirsExplanationLabel";
            this.lDontCopyDirsExplanationLabel.Size = new System.Drawing.Size(372, 45);
            this.lDontCopyDirsExplanationLabel.TabIndex = 30;
            this.lDontCopyDirsExplanationLabel.Text = "All files will be copyed to the target folder without their actual hierarchy. Set the renaming copyed file option in the existing items tab if you have items with the same name.";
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
            this.cbDontCopyDirectories.Text = "Don't copy directory structure, only the items";
            this.cbDontCopyDirectories.UseVisualStyleBackColor = true;
            this.cbDontCopyDirectories.CheckedChanged += new System.EventHandler(this.nudSizeLimit_ValueChanged);
            // 
            // lLevelsLabel
            // 
            this.lLevelsLabel.AutoSize = true;
            this.lLevelsLabel.Enabled = false;
            this.lLevelsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLevelsLabel.Location = new System.Drawing.Point(246, 223);
            this.lLevelsLabel.Name = "lLevelsLabel";
            this.lLevelsLabel.Size = new System.Drawing.Size(37, 13);
            this.lLevelsLabel.TabIndex = 28;
            this.lLevelsLabel.Text = "levels.";
            // 
            // nudCopyDepthLimit
            // 
            this.nudCopyDepthLimit.Enabled = false;
            this.nudCopyDepthLimit.Location = new System.Drawing.Point(195, 219);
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
            this.cbLimitCopyDepth.Size = new System.Drawing.Size(109, 17);
            this.cbLimitCopyDepth.TabIndex = 26;
            this.cbLimitCopyDepth.Text = "Limit copy dept to";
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
            this.cbAttrib_Compressed.Location = new System.Drawing.Point(300, 174);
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
            this.cbAttrib_Encrypted.Location = new System.Drawing.Point(300, 151);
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
            this.cbAttrib_System.Location = new System.Drawing.Point(211, 174);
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
            this.cbAttrib_Hidden.Location = new System.Drawing.Point(211, 151);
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
            this.cbAttrib_ReadOnly.Location = new System.Drawing.Point(113, 174);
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
            this.cbAttrib_Archive.Location = new System.Drawing.Point(113, 151);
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
            this.sizeCalculator1.Size = new System.Drawing.Size(190, 36);
            this.sizeCalculator1.TabIndex = 12;
            // 
            // CopyStartForm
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
            this.Name = "CopyStartForm";
            this.Text = "Copy Files";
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
