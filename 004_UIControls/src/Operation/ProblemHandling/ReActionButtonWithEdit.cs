/*
 * Wraps a reaction button with a hidden panel where the user types a new name for the item a
 * problem concerns. Clicking the button toggles the panel, growing the control by openHeight. OK
 * checks that the name is not empty, stores it in the answer when that answer carries string data,
 * closes the panel, and raises Answered with the name and the apply-for-similar choice. While the
 * panel is open, the host form's AcceptButton is switched to OK and restored on close.
 */
using System;
using System.Windows.Forms;
using Engine.Tasks;
using Engine.Tasks.Problems;
using Resources;
using UIControls.Controls;
using Engine;
using Engine.DataItems;

namespace UIControls.Operation.ProblemHandling
{
    public partial class ReActionButtonWithEdit : UserControl, IAnswerSourceControl, ITranslatable
    {
        private UIControls.Controls.ReActionButton reActionButton1;
        private System.Windows.Forms.Label lNewName;
        private System.Windows.Forms.TextBox tbNewName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox cbApplyForAll;
        private System.Windows.Forms.Panel panelEdit;

        private bool isOpen = false;
        /// <summary>
        /// Matches panelEdit's designed height, so opening adds exactly the panel beneath the
        /// button.
        /// </summary>
        private int openHeight = 76;

        public ReActionButtonWithEdit()
        {
            InitializeComponent();
        }

        public void SetInfo(ReActionButtonInfo info, ProblemDescription problem)
        {
            reActionButton1.SetInfo(info, problem);
            IZenItem item = null;
            // The prefilled name comes from the task's target item when the task exposes one,
            // otherwise from the problem's related item.
            IHasTargetItem hasTarget = problem.SourceTask as IHasTargetItem;
            if (hasTarget != null)
                item = hasTarget.TargetItem;
            if (item == null)
                item = problem.RelatedItem;
            tbNewName.Text = item.FullName;
        }

        public void Reset()
        {
            IsOpen = false;
        }

        public void Translate()
        {
            reActionButton1.Translate();
            btnOK.Text = Strings.Forms.OKButton;
            btnCancel.Text = Strings.Forms.CancelButton;
        }

        #region Answer handling

        public AnswerAction Answer
        {
            get { return reActionButton1.Answer; }
        }

        /// <summary>
        /// Null whenever the chosen answer carries no string data; OK then reports the name only
        /// through the event.
        /// </summary>
        public AnswerActionWithData<string> AnswerWithData
        {
            get { return Answer as AnswerActionWithData<string>; }
        }

        public event EventHandler<AnswerEventArgs> Answered;
        private void RaiseAnswered(AnswerAction answer, string newName, bool applyForSimilar = false)
        {
            if (Answered != null)
                Answered(this, new EditedAnswerEventArgs(answer, applyForSimilar, newName));
        }

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty name keeps the panel open, flashes the text box and raises no event.
            if (string.IsNullOrEmpty(tbNewName.Text))
            {
                tbNewName.Focus();
                Helper.AnimateErrorTextbox(tbNewName);
                return;
            }
            if (AnswerWithData != null)
                AnswerWithData.Data = tbNewName.Text;
            IsOpen = false;

            RaiseAnswered(Answer, tbNewName.Text, cbApplyForAll.Checked);
        }

        public bool IsOpen
        {
            get { return isOpen; }
            set 
            {
                // Skipping repeated assignments matters: reopening while already open would
                // otherwise save btnOK itself as the form's default button, and the earlier button
                // would not be restored.
                if (isOpen == value)
                    return;
                isOpen = value;
                // With a 45-pixel button the control is 121 pixels tall when open and 45 when
                // closed.
                Height = reActionButton1.Height + (value ? openHeight : 0);
                panelEdit.Visible = isOpen;
                panelEdit.Top = reActionButton1.Height;
                if (isOpen)
                {
                    tbNewName.Focus();
                    Form form = TopLevelControl as Form;
                    if (form != null)
                    {
                        defaultButton = form.AcceptButton;
                        form.AcceptButton = btnOK;
                    }
                }
                else
                {
                    Form form = TopLevelControl as Form;
                    if (form != null)
                    {
                        form.AcceptButton = defaultButton;
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            IsOpen = false;
        }

        private void reActionButton1_Click(object sender, EventArgs e)
        {
            // The checkbox starts ticked only if the click landed on the button's
            // apply-for-similar area.
            cbApplyForAll.Checked = reActionButton1.IsMouseOverApply4Similar();
            IsOpen = !isOpen;
        }

        private IButtonControl defaultButton = null;
        /// <summary>
        /// Keeps the panel directly under the button and as wide as the control whenever the button
        /// resizes, and recomputes the height by the same rule as IsOpen.
        /// </summary>
        private void reActionButton1_Resize(object sender, EventArgs e)
        {
            panelEdit.Top = reActionButton1.Height;
            panelEdit.Width = Width;
            int height = reActionButton1.Height + (isOpen ? openHeight : 0);
            if (Height != height)
                Height = height;
        }

        private void tbNewName_KeyUp(object sender, KeyEventArgs e)
        {
            // Return in the name box acts like pressing OK, including the empty-name check.
            if (e.KeyData == Keys.Return)
            {
                btnOK_Click(sender, e);
                e.Handled = true;
            }
        }
    }
}
