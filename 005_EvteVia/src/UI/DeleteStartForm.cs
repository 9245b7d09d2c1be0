/*
 * Shows a confirmation dialog for a delete operation and previews what it will touch before it
 * starts. The operation constructor reads the presentation and delete options from the operation.
 * On load the form registers with the window service and copies the presentation options into the
 * Appearance checkboxes. It also starts a background SelectionEnumeratorOperation over the same
 * operation and feeds it to the size calculator; the form subscribes to that enumeration as its
 * consumer. When the enumeration reports Finished, the size and file list count as up to date. OK
 * makes sure the item list is built, detaches from the enumeration, and starts the real delete. It
 * then removes the deleted items from the owner's selection before closing.
 */
using System;
using System.Windows.Forms;
using UIControls;
using UIControls.Controls;
using UIControls.OperationUI;
using UIControls.Operation;
using UIControls.Operation.Options;
using Engine;
using Engine.Operations;
using Engine.DataItems;

namespace EvteVia.UI
{
    /// <summary>
    /// Implements IOperationConsumer only to hear about its own enumeration runs; Finished ignores
    /// any other operation it is handed.
    /// </summary>
    public class DeleteStartForm : OperationStartFormBase, IOperationConsumer, Resources.ITranslatable
    {
        private Button btnCancel;
        private Button btnOK;
        private Label lDeleteQuestion;
        private CollapsibleGroupbox cgbOptions;
        private TabControl tabControl1;
        private TabPage tpErrorHandling;
        private RadioButton rbAsk;
        private RadioButton rbSkipAll;
        private TabPage tpFilterItems;
        private CheckBox cbDontDeleteDirectories;
        private CheckBox cbDirectoryOptions;
        private CheckBox cbAttrib_Compressed;
        private CheckBox cbAttrib_Encrypted;
        private CheckBox cbAttrib_System;
        private CheckBox cbAttrib_Hidden;
        private CheckBox cbAttrib_ReadOnly;
        private CheckBox cbAttrib_Archive;
        private CheckBox cbAttributes;
        private DateTimePicker dtpDateLimit2;
        private NumericUpDown nudSizeLimit2;
        private NumericUpDown nudSizeLimit1;
        private DateTimePicker dtpDateLimit1;
        private ComboBox cmbDateFilterType;
        private CheckBox cbDateFilter;
        private Label lSizeAndLabel;
        private ComboBox cmbSizeFilterType;
        private CheckBox cbSizeFilter;
        private TextBox tbNameFilter;
        private CheckBox cbNameFilter;
        private CheckBox cbEntityType;
        private ComboBox cmbEntityType;
        private TabPage tpAppearance;
        private CheckBox cbDisplayProgressForm;
        private CheckBox cbPinProgressForm;
        private CheckBox cbSaveAsDefault;
        private CheckBox cbDisplayDetailedForm;
        private Label lErrorBehaviorLabel;
        private SizeCalculator sizeCalculator1;
        private Label lDontCopyDirsExplanationLabel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Returns null when the form was built with the parameterless constructor, because only
        /// the operation constructor assigns the backing field.
        /// </summary>
        public DeleteOperation Operation { get { return this.operation; } }
        private readonly DeleteOperation operation = null;
        /// <summary>
        /// Taken from the operation's own option set, so the Appearance checkboxes edit the
        /// settings the delete operation will run with.
        /// </summary>
        private readonly OperationPresentationOptions uiOptions;
        private readonly DeleteOperationOptions deleteOptions;
        /// <summary>
        /// Replaced on every StartSizeOperation call, so at any moment it refers to the most recent
        /// enumeration only.
        /// </summary>
        private SelectionEnumeratorOperation sizeOperation = null;
        private SelectionEnumeratorOperationOptions sizeOperationOptions = null;

        /// <summary>
        /// Starts true and is cleared only by Finished for the current enumeration; while it is
        /// true, OK rebuilds the item list before starting the delete.
        /// </summary>
        private bool sizeAndFileListDirty = true;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and can touch controls and options
        /// without marshalling.
        /// </summary>
        private Timer filterSettingTimer = new Timer();
        private object lockObject = new object();

        /// <summary>
        /// Used directly by the designer; a form built this way has no operation, and OnLoad and
        /// Translate would then dereference null options.
        /// </summary>
        public DeleteStartForm()
        {
            this.InitializeComponent();
            this.FormImage = Resources.Images.DeleteFiles;

            // Set after InitializeComponent because the designer fills the combo items first;
            // index 0 is the first entry of each list.
            this.cmbDateFilterType.SelectedIndex = 0;
            this.cmbSizeFilterType.SelectedIndex = 0;

            // 5000 ms, so a filter change is only re-evaluated five seconds after the timer is
            // started, and not on every keystroke.
            this.filterSettingTimer.Interval = 5000;
            this.filterSettingTimer.Tick += waitForFilterSetTimer_Tick;
            this.AddControlToMoveBehaviour(this.lDeleteQuestion);
            this.AddControlToMoveBehaviour(this.sizeCalculator1);
        }

        /// <summary>
        /// Chains to the parameterless constructor first so every control exists before the option
        /// objects are read.
        /// </summary>
        public DeleteStartForm(DeleteOperation operation)
            : this()
        {
            if (operation == null) throw new ArgumentNullException("operation", "Operation must not be null.");
            this.operation = operation;
            this.uiOptions = operation.Options.Get<UIControls.Operation.Options.OperationPresentationOptions>();
            this.deleteOptions = operation.Options.Get<DeleteOperationOptions>();
        }

        /// <summary>
        /// Translate needs the operation because the window title depends on IsDeletePermanent.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Translate();

            IWindowService windowService = Engine.Services.Get<IWindowService>();
            windowService.AddWindow(this);

            // Assigning Checked raises CheckedChanged only when the value actually changes; the
            // handlers then write the same value back into uiOptions. The display checkbox is set
            // last, and its handler enables or disables the other two.
            this.cbPinProgressForm.Checked = this.uiOptions.PinOperationProgressForm;
            this.cbDisplayDetailedForm.Checked = !this.uiOptions.MinimizeOperationProgressForm;
            this.cbDisplayProgressForm.Checked = this.uiOptions.DisplayOperationProgressForm;

            // Starts the preview enumeration with the size calculator attached, so totals appear
            // while the dialog is open.
            this.StartSizeOperation(true);

        }

        /// <summary>
        /// Undoes what OnLoad set up: it stops the calculator and the timer and unregisters the
        /// window that OnLoad added.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            this.sizeCalculator1.Stop();
            this.filterSettingTimer.Stop();

            IWindowService windowService = Engine.Services.Get<IWindowService>();
            windowService.RemoveWindow(this);
        }

        /// <summary>
        /// The order matters. The item list must be complete before the delete starts, and the form
        /// must stop listening before it closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.sizeAndFileListDirty)
            {
                // Drops items added by an unfinished enumeration, keeping only the initial
                // selection, and re-enumerates without the calculator. This replaces
                // sizeOperation, so the RemoveConsumer call below targets the new run.
                this.operation.Items.ClearExceptInitialItems();
                this.StartSizeOperation(false);
            }


            IOperationService operationService = Engine.Services.Get<IOperationService>();
            // Without this, the enumeration would keep reporting to a form that is about to close.
            operationService.RemoveConsumer(this.sizeOperation, this);

            operationService.StartOperation(this.operation);

            // remove items from the selection if it is a MultiSelectView
            if (this.OwnerControl is IMultiSelectView)
            {
                IMultiSelectView msv = (IMultiSelectView)this.OwnerControl;
                // Only the initial items are removed from the owner's selection; items found by
                // enumeration were never selected there.
                foreach (IZenItem item in this.operation.Items.InitialItems)
                    msv.SelectionRemove(item);
            }

            // Persists only the presentation options, and only when the user asked for it.
            if( this.cbSaveAsDefault.Checked )
                this.uiOptions.SetAsDefault();

            this.Close();
        }

        /// <summary>
        /// The designer also makes this the form's CancelButton, so Escape reaches this handler and
        /// stops a running enumeration before closing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.sizeOperation.IsWorking)
                this.sizeOperation.Cancel();

            this.Close();
        }

        /// <summary>
        /// Stopping first makes each timer start produce a single check. The enumeration is
        /// restarted only if its filter no longer matches the delete options.
        /// </summary>
        private void waitForFilterSetTimer_Tick(object sender, EventArgs e)
        {
            this.filterSettingTimer.Stop();
            if( this.sizeOperationOptions.IsFilterDifferent(this.deleteOptions) )
                this.StartSizeOperation(true);
        }

        /// <summary>
        /// Cancels any running enumeration and starts a fresh one over the delete operation, with
        /// this form as consumer. The replaced run is not unregistered, but Finished compares
        /// against sizeOperation and ignores it.
        /// </summary>
        private void StartSizeOperation(bool startSizeCalculator)
        {
            if (this.sizeOperation != null)
            {
                if (this.sizeOperation.IsWorking)
                    this.sizeOperation.Cancel();
            }

            this.sizeOperation = new SelectionEnumeratorOperation(this.operation);
            this.sizeOperationOptions = this.sizeOperation.Options.Get<SelectionEnumeratorOperationOptions>();
            // Turned off so folders are not listed up front by this enumeration.
            this.sizeOperationOptions.AddFoldersToTheListAtTheBeginning = false;
            IOperationService operationService = Engine.Services.Get<IOperationService>();
            operationService.StartOperation(this.sizeOperation, this);

            // False is passed from OK, where the dialog is closing and no size display is needed.
            if (startSizeCalculator)
                this.sizeCalculator1.Start(this.sizeOperation);
        }

        #region IOperationConsumer Members

        public void Started(OperationBase operation, OperationResultEventArgs state)
        {
        }

        public void StateChanged(OperationBase operation, OperationResultEventArgs state)
        {
            if (this.sizeOperation == operation && state.State == OperationState.Paused)
            {
            }
            
        }

        /// <summary>
        /// Acts only when the current enumeration finishes, so a cancelled or replaced run cannot
        /// clear the dirty flag.
        /// </summary>
        public void Finished(OperationBase operation, OperationResultEventArgs state)
        {
            if (this.sizeOperation == operation)
            {
                this.sizeAndFileListDirty = false;
                if (!this.sizeCalculator1.IsStopped)
                    this.sizeCalculator1.Stop();
            }
        }

        #endregion

        

        /// <summary>
        /// Closed: the form is fixed at 395×173 and cannot be resized. Open: the minimum and
        /// maximum heights are both 341, so only the width can vary, from 484 to 1920. In the open
        /// case the group box follows the form width minus 33, so a 500-pixel form gets a 467-pixel
        /// group.
        /// </summary>
        private void cgbOptions_ClosedChanged(object sender, EventArgs e)
        {
            if (this.cgbOptions.IsClosed)
            {
                this.MinimumSize = new System.Drawing.Size(395, 173);
                this.Size = new System.Drawing.Size(395, 173);
                this.cgbOptions.Width = 362;
                this.AllowResize = false;
            }
            else
            {
                this.MaximumSize = new System.Drawing.Size(1920, 341);
                this.MinimumSize = new System.Drawing.Size(484, 341);
                this.cgbOptions.Width = this.Width - 33;
                this.AllowResize = true;
            }
        }

        /// <summary>
        /// The checkbox says "detailed" while the option says "minimize", so the value is inverted.
        /// Checked gives MinimizeOperationProgressForm = false.
        /// </summary>
        private void cbDisplayDetailedForm_CheckedChanged(object sender, EventArgs e)
        {
            this.uiOptions.MinimizeOperationProgressForm = !cbDisplayDetailedForm.Checked;
        }

        private void cbPinProgressForm_CheckedChanged(object sender, EventArgs e)
        {
            this.uiOptions.PinOperationProgressForm = cbPinProgressForm.Checked;
        }

        /// <summary>
        /// When no progress form is shown, pinning and detail have no meaning, so both of those
        /// checkboxes are disabled.
        /// </summary>
        private void cbDisplayProgressForm_CheckedChanged(object sender, EventArgs e)
        {
            bool val = this.cbDisplayProgressForm.Checked;
            this.uiOptions.DisplayOperationProgressForm = val;
            this.cbPinProgressForm.Enabled = val;
            this.cbDisplayDetailedForm.Enabled = val;
        }

        /// <summary>
        /// Also called from OnLoad; it reads the operation, so it requires the operation
        /// constructor.
        /// </summary>
        public void Translate()
        {
            // Permanent deletes and shell deletes get different titles.
            this.Text = operation.IsDeletePermanent ? Resources.Strings.OperationStartForm.DeleteTitle : Resources.Strings.OperationStartForm.ShellDeleteTitle;
            this.btnOK.Text = Resources.Strings.Forms.OKButton;
            this.btnCancel.Text = Resources.Strings.Forms.CancelButton;
            this.lDeleteQuestion.Text = Resources.Strings.OperationStartForm.DeleteQuestionLabel;
            this.cgbOptions.Text = Resources.Strings.OperationStartForm.OptionsGroupBox;
            this.tpErrorHandling.Text = Resources.Strings.OperationStartForm.ErrorHandlingTabPage;
            this.tpFilterItems.Text = Resources.Strings.OperationStartForm.FilterItemsTabPage;
            this.tpAppearance.Text = Resources.Strings.OperationStartForm.AppearanceTabPage;

            #region ErrorHandlingTabPage
            this.lErrorBehaviorLabel.Text = Resources.Strings.OperationStartForm.ErrorBehaviorLabel;
            this.rbAsk.Text = Resources.Strings.OperationStartForm.AskRadioButton2;
            this.rbSkipAll.Text = Resources.Strings.OperationStartForm.SkipAllRadioButton2;
            #endregion

            #region FilterItemsTab
            this.lDontCopyDirsExplanationLabel.Text = Resources.Strings.OperationStartForm.DontCopyDirsExplanationLabel;
            this.cbDirectoryOptions.Text = Resources.Strings.OperationStartForm.DirectoryOptionsCheckBox;
            this.cbAttrib_Compressed.Text = Resources.Strings.OperationStartForm.Attribute_Compressed;
            this.cbAttrib_Encrypted.Text = Resources.Strings.OperationStartForm.Attribute_Encrypted;
            this.cbAttrib_System.Text = Resources.Strings.OperationStartForm.Attribute_System;
            this.cbAttrib_Hidden.Text = Resources.Strings.OperationStartForm.Attribute_Hidden;
            this.cbAttrib_ReadOnly.Text = Resources.Strings.OperationStartForm.Attribute_ReadOnly;
            this.cbAttrib_Archive.Text = Resources.Strings.OperationStartForm.Attribute_Archive;
            this.cbAttributes.Text = Resources.Strings.OperationStartForm.AttributesLabel;

            this.dtpDateLimit1.CustomFormat = Resources.Strings.OperationStartForm.DateCustomFormat;
            this.dtpDateLimit2.CustomFormat = Resources.Strings.OperationStartForm.DateCustomFormat;

            // The refilled entries keep the same order as the designer list, so each index keeps
            // its meaning: 0 is Is and 3 is Between.
            this.cmbDateFilterType.Items.Clear();
            this.cmbDateFilterType.Items.AddRange(new object[] { Resources.Strings.OperationStartForm.DateFilterType_Is,
                Resources.Strings.OperationStartForm.DateFilterType_Younger,
                Resources.Strings.OperationStartForm.DateFilterType_Older,
                Resources.Strings.OperationStartForm.DateFilterType_Between,
                Resources.Strings.OperationStartForm.DateFilterType_NotBetween });

            this.cbDateFilter.Text = Resources.Strings.OperationStartForm.DateFilter;
            this.lSizeAndLabel.Text = Resources.Strings.OperationStartForm.AndLabel;


            // Seven size comparisons in the designer's order, from equals through not between.
            this.cmbSizeFilterType.Items.Clear();
            this.cmbSizeFilterType.Items.AddRange(new object[] { Resources.Strings.OperationStartForm.SizeFilterType_EQ,
                Resources.Strings.OperationStartForm.SizeFilterType_LT,
                Resources.Strings.OperationStartForm.SizeFilterType_LTEQ,
                Resources.Strings.OperationStartForm.SizeFilterType_GT,
                Resources.Strings.OperationStartForm.SizeFilterType_GTEQ,
                Resources.Strings.OperationStartForm.SizeFilterType_Between,
                Resources.Strings.OperationStartForm.SizeFilterType_NotBetween });

            this.cbSizeFilter.Text = Resources.Strings.OperationStartForm.SizeFilter;
            this.cbNameFilter.Text = Resources.Strings.OperationStartForm.NameFilter;
            this.cbEntityType.Text = Resources.Strings.OperationStartForm.EntityType;
            #endregion

            #region AppearanceTab
            this.cbDisplayProgressForm.Text = Resources.Strings.OperationStartForm.DisplayProgressFormCheckBox;
            this.cbDisplayDetailedForm.Text = Resources.Strings.OperationStartForm.DisplayDetailedFormCheckBox;
            this.cbPinProgressForm.Text = Resources.Strings.OperationStartForm.PinProgressFormCheckBox;
            this.cbSaveAsDefault.Text = Resources.Strings.OperationStartForm.SaveAsDefaultCheckBox;
            #endregion

            // The size calculator holds its own texts and translates them itself.
            this.sizeCalculator1.Translate();
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form cleans up its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout. The options group starts collapsed at its 387×20 small size, inside a
        /// 420×173 client area. Most filter inputs start disabled, the second date and size limits
        /// are hidden, and the six attribute boxes start in the indeterminate state.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lDeleteQuestion = new System.Windows.Forms.Label();
            this.cgbOptions = new UIControls.Controls.CollapsibleGroupbox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpErrorHandling = new System.Windows.Forms.TabPage();
            this.lErrorBehaviorLabel = new System.Windows.Forms.Label();
            this.rbAsk = new System.Windows.Forms.RadioButton();
            this.rbSkipAll = new System.Windows.Forms.RadioButton();
            this.tpFilterItems = new System.Windows.Forms.TabPage();
            this.lDontCopyDirsExplanationLabel = new System.Windows.Forms.Label();
            this.cbDontDeleteDirectories = new System.Windows.Forms.CheckBox();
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
            this.tpErrorHandling.SuspendLayout();
            this.tpFilterItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeLimit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeLimit1)).BeginInit();
            this.tpAppearance.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(307, 129);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 28);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Location = new System.Drawing.Point(204, 129);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(97, 28);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lDeleteQuestion
            // 
            this.lDeleteQuestion.AutoSize = true;
            this.lDeleteQuestion.BackColor = System.Drawing.Color.Transparent;
            this.lDeleteQuestion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDeleteQuestion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lDeleteQuestion.Location = new System.Drawing.Point(21, 70);
            this.lDeleteQuestion.Name = "lDeleteQuestion";
            this.lDeleteQuestion.Size = new System.Drawing.Size(288, 20);
            this.lDeleteQuestion.TabIndex = 16;
            this.lDeleteQuestion.Text = "Do you really want to delete those files?";
            // 
            // cgbOptions
            // 
            this.cgbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cgbOptions.BackColor = System.Drawing.Color.Transparent;
            this.cgbOptions.BigSize = new System.Drawing.Size(387, 190);
            this.cgbOptions.Controls.Add(this.tabControl1);
            this.cgbOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cgbOptions.IsClosed = true;
            this.cgbOptions.Location = new System.Drawing.Point(17, 97);
            this.cgbOptions.Margin = new System.Windows.Forms.Padding(4);
            this.cgbOptions.Name = "cgbOptions";
            this.cgbOptions.Size = new System.Drawing.Size(387, 20);
            this.cgbOptions.SmallSize = new System.Drawing.Size(387, 20);
            this.cgbOptions.TabIndex = 17;
            this.cgbOptions.Text = "Options";
            this.cgbOptions.ClosedChanged += new System.EventHandler(this.cgbOptions_ClosedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpErrorHandling);
            this.tabControl1.Controls.Add(this.tpFilterItems);
            this.tabControl1.Controls.Add(this.tpAppearance);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(3, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(381, 164);
            this.tabControl1.TabIndex = 11;
            // 
            // tpErrorHandling
            // 
            this.tpErrorHandling.Controls.Add(this.lErrorBehaviorLabel);
            this.tpErrorHandling.Controls.Add(this.rbAsk);
            this.tpErrorHandling.Controls.Add(this.rbSkipAll);
            this.tpErrorHandling.Location = new System.Drawing.Point(4, 25);
            this.tpErrorHandling.Name = "tpErrorHandling";
            this.tpErrorHandling.Padding = new System.Windows.Forms.Padding(3);
            this.tpErrorHandling.Size = new System.Drawing.Size(373, 135);
            this.tpErrorHandling.TabIndex = 0;
            this.tpErrorHandling.Text = "Error handling";
            this.tpErrorHandling.UseVisualStyleBackColor = true;
            // 
            // lErrorBehaviorLabel
            // 
            this.lErrorBehaviorLabel.AutoSize = true;
            this.lErrorBehaviorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lErrorBehaviorLabel.Location = new System.Drawing.Point(8, 16);
            this.lErrorBehaviorLabel.Name = "lErrorBehaviorLabel";
            this.lErrorBehaviorLabel.Size = new System.Drawing.Size(279, 13);
            this.lErrorBehaviorLabel.TabIndex = 29;
            this.lErrorBehaviorLabel.Text = "In case of any error happened during the deletion, do this:";
            // 
            // rbAsk
            // 
            this.rbAsk.AutoSize = true;
            this.rbAsk.Checked = true;
            this.rbAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAsk.Location = new System.Drawing.Point(35, 40);
            this.rbAsk.Name = "rbAsk";
            this.rbAsk.Size = new System.Drawing.Size(143, 17);
            this.rbAsk.TabIndex = 11;
            this.rbAsk.TabStop = true;
            this.rbAsk.Text = "Report the failed deletion";
            this.rbAsk.UseVisualStyleBackColor = true;
            // 
            // rbSkipAll
            // 
            this.rbSkipAll.AutoSize = true;
            this.rbSkipAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSkipAll.Location = new System.Drawing.Point(35, 66);
            this.rbSkipAll.Name = "rbSkipAll";
            this.rbSkipAll.Size = new System.Drawing.Size(126, 17);
            this.rbSkipAll.TabIndex = 2;
            this.rbSkipAll.Text = "Don't report anything.";
            this.rbSkipAll.UseVisualStyleBackColor = true;
            // 
            // tpFilterItems
            // 
            this.tpFilterItems.AutoScroll = true;
            this.tpFilterItems.Controls.Add(this.lDontCopyDirsExplanationLabel);
            this.tpFilterItems.Controls.Add(this.cbDontDeleteDirectories);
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
            this.tpFilterItems.Size = new System.Drawing.Size(373, 135);
            this.tpFilterItems.TabIndex = 1;
            this.tpFilterItems.Text = "Filter items";
            this.tpFilterItems.UseVisualStyleBackColor = true;
            // 
            // lDontCopyDirsExplanationLabel
            // 
            this.lDontCopyDirsExplanationLabel.Enabled = false;
            this.lDontCopyDirsExplanationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDontCopyDirsExplanationLabel.Location = new System.Drawing.Point(44, 244);
            this.lDontCopyDirsExplanationLabel.Name = "lDontCopyDirsExplanationLabel";
            this.lDontCopyDirsExplanationLabel.Size = new System.Drawing.Size(368, 5);
            this.lDontCopyDirsExplanationLabel.TabIndex = 30;
            // 
            // cbDontDeleteDirectories
            // 
            this.cbDontDeleteDirectories.AutoSize = true;
            this.cbDontDeleteDirectories.Enabled = false;
            this.cbDontDeleteDirectories.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDontDeleteDirectories.Location = new System.Drawing.Point(24, 223);
            this.cbDontDeleteDirectories.Name = "cbDontDeleteDirectories";
            this.cbDontDeleteDirectories.Size = new System.Drawing.Size(226, 17);
            this.cbDontDeleteDirectories.TabIndex = 29;
            this.cbDontDeleteDirectories.Text = "Don't delete folder structure, only the items";
            this.cbDontDeleteDirectories.UseVisualStyleBackColor = true;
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
            // 
            // cbAttrib_System
            // 
            this.cbAttrib_System.AutoSize = true;
            this.cbAttrib_System.Checked = true;
            this.cbAttrib_System.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_System.Enabled = false;
            this.cbAttrib_System.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_System.Location = new System.Drawing.Point(208, 174);
            this.cbAttrib_System.Name = "cbAttrib_System";
            this.cbAttrib_System.Size = new System.Drawing.Size(60, 17);
            this.cbAttrib_System.TabIndex = 22;
            this.cbAttrib_System.Text = "System";
            this.cbAttrib_System.ThreeState = true;
            this.cbAttrib_System.UseVisualStyleBackColor = true;
            // 
            // cbAttrib_Hidden
            // 
            this.cbAttrib_Hidden.AutoSize = true;
            this.cbAttrib_Hidden.Checked = true;
            this.cbAttrib_Hidden.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_Hidden.Enabled = false;
            this.cbAttrib_Hidden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_Hidden.Location = new System.Drawing.Point(208, 151);
            this.cbAttrib_Hidden.Name = "cbAttrib_Hidden";
            this.cbAttrib_Hidden.Size = new System.Drawing.Size(60, 17);
            this.cbAttrib_Hidden.TabIndex = 21;
            this.cbAttrib_Hidden.Text = "Hidden";
            this.cbAttrib_Hidden.ThreeState = true;
            this.cbAttrib_Hidden.UseVisualStyleBackColor = true;
            // 
            // cbAttrib_ReadOnly
            // 
            this.cbAttrib_ReadOnly.AutoSize = true;
            this.cbAttrib_ReadOnly.Checked = true;
            this.cbAttrib_ReadOnly.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_ReadOnly.Enabled = false;
            this.cbAttrib_ReadOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_ReadOnly.Location = new System.Drawing.Point(112, 174);
            this.cbAttrib_ReadOnly.Name = "cbAttrib_ReadOnly";
            this.cbAttrib_ReadOnly.Size = new System.Drawing.Size(76, 17);
            this.cbAttrib_ReadOnly.TabIndex = 20;
            this.cbAttrib_ReadOnly.Text = "Read Only";
            this.cbAttrib_ReadOnly.ThreeState = true;
            this.cbAttrib_ReadOnly.UseVisualStyleBackColor = true;
            // 
            // cbAttrib_Archive
            // 
            this.cbAttrib_Archive.AutoSize = true;
            this.cbAttrib_Archive.Checked = true;
            this.cbAttrib_Archive.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.cbAttrib_Archive.Enabled = false;
            this.cbAttrib_Archive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAttrib_Archive.Location = new System.Drawing.Point(112, 151);
            this.cbAttrib_Archive.Name = "cbAttrib_Archive";
            this.cbAttrib_Archive.Size = new System.Drawing.Size(62, 17);
            this.cbAttrib_Archive.TabIndex = 19;
            this.cbAttrib_Archive.Text = "Archive";
            this.cbAttrib_Archive.ThreeState = true;
            this.cbAttrib_Archive.UseVisualStyleBackColor = true;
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
            // 
            // nudSizeLimit2
            // 
            this.nudSizeLimit2.Enabled = false;
            this.nudSizeLimit2.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudSizeLimit2.Location = new System.Drawing.Point(316, 67);
            this.nudSizeLimit2.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudSizeLimit2.Name = "nudSizeLimit2";
            this.nudSizeLimit2.Size = new System.Drawing.Size(95, 22);
            this.nudSizeLimit2.TabIndex = 16;
            this.nudSizeLimit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSizeLimit2.ThousandsSeparator = true;
            this.nudSizeLimit2.Value = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudSizeLimit2.Visible = false;
            // 
            // nudSizeLimit1
            // 
            this.nudSizeLimit1.Enabled = false;
            this.nudSizeLimit1.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudSizeLimit1.Location = new System.Drawing.Point(194, 67);
            this.nudSizeLimit1.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudSizeLimit1.Name = "nudSizeLimit1";
            this.nudSizeLimit1.Size = new System.Drawing.Size(95, 22);
            this.nudSizeLimit1.TabIndex = 15;
            this.nudSizeLimit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSizeLimit1.ThousandsSeparator = true;
            this.nudSizeLimit1.Value = new decimal(new int[] { 100000000, 0, 0, 0 });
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
            this.tpAppearance.Size = new System.Drawing.Size(373, 135);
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
            this.cbPinProgressForm.Location = new System.Drawing.Point(34, 67);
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
            this.cbSaveAsDefault.Location = new System.Drawing.Point(10, 111);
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
            this.cbDisplayDetailedForm.Location = new System.Drawing.Point(34, 41);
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
            this.sizeCalculator1.Location = new System.Drawing.Point(12, 126);
            this.sizeCalculator1.Name = "sizeCalculator1";
            this.sizeCalculator1.Size = new System.Drawing.Size(153, 36);
            this.sizeCalculator1.TabIndex = 18;
            // 
            // DeleteStartForm
            // 
            this.AcceptButton = this.btnOK;
            this.AllowResize = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 173);
            this.Controls.Add(this.sizeCalculator1);
            this.Controls.Add(this.cgbOptions);
            this.Controls.Add(this.lDeleteQuestion);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MinimumSize = new System.Drawing.Size(420, 173);
            this.Name = "DeleteStartForm";
            this.Text = "Delete Items";
            this.cgbOptions.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpErrorHandling.ResumeLayout(false);
            this.tpErrorHandling.PerformLayout();
            this.tpFilterItems.ResumeLayout(false);
            this.tpFilterItems.PerformLayout();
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
