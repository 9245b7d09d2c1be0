/*
 * Lets the user name a file to create in a given folder and adjust how the item-creating operation
 * is presented, then starts that operation. The checkbox handlers write straight into the
 * operation's presentation options as the user toggles them, so OK only has to set the target item
 * and the open-new-item flag before starting. OnLoad fills the checkboxes from the options, and
 * the constructor's text assignment triggers name validation. The form is registered with the
 * window service while loaded and removed when closed.
 */
using System;
using System.Windows.Forms;
using Engine;
using Engine.DataItems;
using Engine.DomainSystem;
using Engine.Operations;
using UIControls;
using UIControls.Operation.Options;
using Resources;

namespace EvteVia.UI
{
    public partial class CreateFileStartForm : UIControls.OperationUI.OperationStartFormBase, ITranslatable
    {
        public ItemCreatorOperation Operation
        {
            get { return operation; }
        }
        readonly ItemCreatorOperation operation = null;
        readonly OperationPresentationOptions options;
        FileListView sourcePanel;
        string baseFolder = String.Empty;
        string recommendedName = String.Empty;

        #region Contructors

        /// <summary>
        /// Translate must run after InitializeComponent because it writes to controls that method
        /// creates. The 198 maximum height matches the collapsed layout.
        /// </summary>
        public CreateFileStartForm()
        {
            InitializeComponent();

            // Set the form's image
            FormImage = Images.FileCreate;

            // Apply translations
            Translate();

            // Set the form's maximum size
            MaximumSize = new System.Drawing.Size(1920, 198);

            // Add controls to move behaviour
            AddControlToMoveBehaviour(lItemToCreateLabel);
        }

        /// <summary>
        /// A null or empty base folder throws; recommendedName and sourcePanel are not checked
        /// here.
        /// </summary>
        public CreateFileStartForm(ItemCreatorOperation operation, string baseFolder, string recommendedName, FileListView sourcePanel)
            : this()
        {
            if (operation == null) throw new ArgumentNullException("operation", "Operation must not be null.");
            if (string.IsNullOrEmpty(baseFolder)) throw new ArgumentNullException("baseFolder", "Base folder must be specified");

            // Set variables to the members
            this.operation = operation;
            // This is the same options object the checkbox handlers change, so every toggle lands
            // directly in the operation's settings.
            this.options = operation.Options.Get<OperationPresentationOptions>();
            this.baseFolder = baseFolder;
            this.recommendedName = recommendedName;
            this.sourcePanel = sourcePanel;

            // Set the items name to the text box
            this.tbTargetPath.Text = recommendedName;
        }

        #endregion

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value changes, so these assignments also
        /// pass back through the handlers. Display is set last so its handler enables or disables
        /// the two dependent boxes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Register form with the window service
            var service = Services.Get<IWindowService>();
            service.AddWindow(this);

            // Set control properties by options
            cbPinProgressForm.Checked = options.PinOperationProgressForm;
            // Inverted mapping: a checked box means the progress form is not minimized.
            cbDisplayDetailedForm.Checked = (!options.MinimizeOperationProgressForm);
            cbDisplayProgressForm.Checked = options.DisplayOperationProgressForm;
            cbOpenNewFile.Checked = operation.Options.Get<ItemCreatorOperationOptions>().OpenNewItem;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // Unregister form from the window service
            var service = Services.Get<IWindowService>();
            service.RemoveWindow(this);
        }

        /// <summary>
        /// Builds the target from the base folder and the typed name. The activation task is added
        /// to the source panel before the operation is started, and defaults are saved only after
        /// starting.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Create the new file
            operation.TargetItem = new FileItem(baseFolder, tbTargetPath.Text);

            // Set create new file operation options
            operation.Options.Get<ItemCreatorOperationOptions>().OpenNewItem = cbOpenNewFile.Checked;

            // After the creation move the new item into the active position of the items (the active item should be the new file).
            var task = new UIControls.FilePanelControl.SetActiveItemFromSingleOperationTask()
            {
                ActivateOperationType = typeof(ListOperationBase),
                Operation = operation
            };
            sourcePanel.AddPostOperationTask(task);

            // Start the operation
            IOperationService operationService = Services.Get<IOperationService>();
            operationService.StartOperation(operation);

            // Save options as default, if desired
            if (cbSaveAsDefault.Checked)
                options.SetAsDefault();

            // Close this start form.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disables OK whenever the domain service rejects the typed name as a file name.
        /// </summary>
        private void tbTargetPath_TextChanged(object sender, EventArgs e)
        {
            // Check if the item name is valid. If not, signal it via disable the OK button
            IDomainService domainService = Services.Get<IDomainService>();
            btnOK.Enabled = domainService.IsItemNameValid(typeof(FileItem), tbTargetPath.Text);
        }

        /// <summary>
        /// Collapsing restores the small minimum and resets the form to 450 by 198. Expanding only
        /// raises the minimum, which makes the form grow tall enough to show the open options
        /// group.
        /// </summary>
        private void cgbOptions_ClosedChanged(object sender, EventArgs e)
        {
            if (cgbOptions.IsClosed)
            {
                this.MinimumSize = new System.Drawing.Size(395, 198);
                this.Size = new System.Drawing.Size(450, 198);
            }
            else
            {
                this.MinimumSize = new System.Drawing.Size(450, 367);
            }
        }

        /// <summary>
        /// Checked means detailed, so the stored flag is the negation, e.g. checked gives
        /// MinimizeOperationProgressForm = false.
        /// </summary>
        private void cbDisplayDetailedForm_CheckedChanged(object sender, EventArgs e)
        {
            options.MinimizeOperationProgressForm = !cbDisplayDetailedForm.Checked;
        }

        private void cbPinProgressForm_CheckedChanged(object sender, EventArgs e)
        {
            options.PinOperationProgressForm = cbPinProgressForm.Checked;
        }

        /// <summary>
        /// When the progress form is hidden, pinning and the detailed view have no effect, so both
        /// boxes are disabled. Their stored option values keep whatever was last set.
        /// </summary>
        private void cbDisplayProgressForm_CheckedChanged(object sender, EventArgs e)
        {
            bool displayOperation = cbDisplayProgressForm.Checked;
            options.DisplayOperationProgressForm = displayOperation;
            cbPinProgressForm.Enabled = displayOperation;
            cbDisplayDetailedForm.Enabled = displayOperation;
        }

        /// <summary>
        /// Replaces the designer's fixed captions with strings from the resource tables, so any
        /// caption set in the designer is overwritten here.
        /// </summary>
        public void Translate()
        {
            this.Text = Strings.OperationStartForm.CreateItemTitle;
            btnOK.Text = Strings.Forms.OKButton;
            btnCancel.Text = Strings.Forms.CancelButton;
            lItemToCreateLabel.Text = Strings.OperationStartForm.ItemToCreateLabel;
            cgbOptions.Text = Strings.OperationStartForm.OptionsGroupBox;
            tpExistingItems.Text = Strings.OperationStartForm.ExistingItemsTabPage2;
            tpAppearance.Text = Strings.OperationStartForm.AppearanceTabPage;
            cbOpenNewFile.Text = Strings.OperationStartForm.OpenNewFileCheckBox;
            lErrorBehaviorLabel.Text = Strings.OperationStartForm.ErrorBehaviorLabel;
            rbAsk.Text = Strings.OperationStartForm.AskRadioButton2;
            rbSkipAll.Text = Strings.OperationStartForm.SkipAllRadioButton2;
            cbDisplayProgressForm.Text = Strings.OperationStartForm.DisplayProgressFormCheckBox;
            cbDisplayDetailedForm.Text = Strings.OperationStartForm.DisplayDetailedFormCheckBox;
            cbPinProgressForm.Text = Strings.OperationStartForm.PinProgressFormCheckBox;
            cbSaveAsDefault.Text = Strings.OperationStartForm.SaveAsDefaultCheckBox;
        }
    }
}
