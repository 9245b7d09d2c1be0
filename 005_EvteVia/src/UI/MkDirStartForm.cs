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
    /// <summary>
    /// Start form of creating a folder (F7): asks the new folder's name in the current folder of
    /// the file panel, then starts the item creator operation on it.
    /// </summary>
    public partial class MkDirStartForm : UIControls.OperationUI.OperationStartFormBase, ITranslatable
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

        public MkDirStartForm()
        {
            InitializeComponent();

            // Set the form's image
            FormImage = Images.FolderCreate;

            // Apply translations
            Translate();

            // Set the form's maximum size
            MaximumSize = new System.Drawing.Size(1920, 198);

            // Add controls to move behaviour
            AddControlToMoveBehaviour(lFolderToCreateLabel);
        }

        public MkDirStartForm(ItemCreatorOperation operation, string baseFolder, string recommendedName, FileListView sourcePanel)
            : this()
        {
            // Only this overload sets operation, options and baseFolder, which the handlers below
            // use without checks.
            if (operation == null) throw new ArgumentNullException("operation", "Operation must not be null.");
            if (string.IsNullOrEmpty(baseFolder)) throw new ArgumentNullException("baseFolder", "Base folder must be specified");

            // Set variables to the members
            this.operation = operation;
            this.options = operation.Options.Get<OperationPresentationOptions>();
            this.baseFolder = baseFolder;
            this.recommendedName = recommendedName;
            this.sourcePanel = sourcePanel;

            // Set the folder's name to the text box; this validates the OK button too.
            this.tbTargetPath.Text = recommendedName;
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Register form with the window service
            var service = Services.Get<IWindowService>();
            service.AddWindow(this);

            // Set control properties by options
            cbPinProgressForm.Checked = options.PinOperationProgressForm;
            cbDisplayDetailedForm.Checked = (!options.MinimizeOperationProgressForm);
            cbDisplayProgressForm.Checked = options.DisplayOperationProgressForm;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // Unregister form from the window service
            var service = Services.Get<IWindowService>();
            service.RemoveWindow(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Create the new folder
            operation.TargetItem = new FolderItem(baseFolder, tbTargetPath.Text);

            // After the creation move the new item into the active position of the items (the active item should be the new folder).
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

        private void tbTargetPath_TextChanged(object sender, EventArgs e)
        {
            // Check if the folder name is valid. If not, signal it via disable the OK button
            IDomainService domainService = Services.Get<IDomainService>();
            btnOK.Enabled = domainService.IsItemNameValid(typeof(FolderItem), tbTargetPath.Text);
        }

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

        private void cbDisplayDetailedForm_CheckedChanged(object sender, EventArgs e)
        {
            options.MinimizeOperationProgressForm = !cbDisplayDetailedForm.Checked;
        }

        private void cbPinProgressForm_CheckedChanged(object sender, EventArgs e)
        {
            options.PinOperationProgressForm = cbPinProgressForm.Checked;
        }

        private void cbDisplayProgressForm_CheckedChanged(object sender, EventArgs e)
        {
            bool displayOperation = cbDisplayProgressForm.Checked;
            options.DisplayOperationProgressForm = displayOperation;
            cbPinProgressForm.Enabled = displayOperation;
            cbDisplayDetailedForm.Enabled = displayOperation;
        }

        public void Translate()
        {
            this.Text = Strings.OperationStartForm.CreateFolderTitle;
            btnOK.Text = Strings.Forms.OKButton;
            btnCancel.Text = Strings.Forms.CancelButton;
            lFolderToCreateLabel.Text = Strings.OperationStartForm.FolderToCreateLabel;
            cgbOptions.Text = Strings.OperationStartForm.OptionsGroupBox;
            tpErrorHandling.Text = Strings.OperationStartForm.ErrorHandlingTabPage;
            tpAppearance.Text = Strings.OperationStartForm.AppearanceTabPage;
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
