/*
 * Shows the progress of one operation in a floating window that a half-second timer keeps up to
 * date. Setting Operation binds the problem handler to the operation's problems, takes the title
 * and image from its appearance options and refreshes once. OnLoad registers the window and starts
 * the timer; OnFormClosed stops the timer and unregisters. Each tick calls RefreshDisplayData; the
 * first tick that sees the operation finished calls SetFinalResult once and computes closeTime,
 * and a tick at or after that time closes the window unless it is pinned. Derived forms extend
 * RefreshDisplayData and SetFinalResult and place the result label through finalResultLabelTop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Engine;
using Engine.Operations;
using UIControls.Controls;
using UIControls.Operation.Options;
using UIControls.Operation.UI;
using Resources;

namespace UIControls.OperationUI
{
    /// <summary>
    /// Base of the progress windows of the operations. It holds what every progress window has:
    /// the elapsed time, the state image, the issues box with the problem handler, the Cancel,
    /// Pause and Hide buttons and a small Pause button for the minimized strip. A timer refreshes
    /// the display; when the operation has finished the result is shown and the window closes
    /// after the wait time of its <see cref="OperationPresentationOptions"/>, unless it is pinned.
    /// </summary>
    public class OperationProgressFormBase : FloatingFormBase, ITranslatable
    {
        #region Fields

        protected CollapsibleGroupbox cgbIssues;
        protected ProblemHandler problemHandler1;
        protected Button btnCancel;
        protected Button btnPause;
        protected Button btnHide;
        protected Button btnPauseMinimized;
        protected Label lElapsedTimeLabel;
        protected Label lElapsedTime;
        protected PictureBox pbOperationState;

        /// <summary>
        /// Top of the final result label; derived forms set it before calling
        /// <see cref="SetFinalResult"/>.
        /// </summary>
        protected int finalResultLabelTop = 31;

        private Label lFinalResult;
        private Timer refreshTimer;
        private OperationBase operation;
        /// <summary>
        /// Makes SetFinalResult and the close time run only on the first finished tick;
        /// OnMinimizeButtonClick also reads it to decide whether the result label may be shown.
        /// </summary>
        private bool isFinalResultSet = false;
        /// <summary>
        /// Stays at MaxValue while the operation runs and when it has no presentation options, so
        /// the timer never closes the window in those cases.
        /// </summary>
        private DateTime closeTime = DateTime.MaxValue;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the operation whose progress is shown; derived forms set it in their constructor.
        /// </summary>
        public OperationBase Operation
        {
            get { return operation; }
            protected set
            {
                // A null value only clears the field; the problem handler, title and image keep
                // what an earlier operation set.
                operation = value;
                if (operation == null)
                    return;

                problemHandler1.Initialize(operation.Problems);
                OperationAppearanceBase appearance = operation.Options.Get<OperationAppearanceBase>();
                if (appearance != null)
                {
                    Text = appearance.GetTitle(operation);
                    FormImage = appearance.GetSmallImage(operation);
                }
                // Shows the values at once instead of waiting for the first tick.
                RefreshDisplayData();
            }
        }

        #endregion

        #region Class Implementation

        public OperationProgressFormBase()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cgbIssues = new CollapsibleGroupbox();
            this.problemHandler1 = new ProblemHandler();
            this.btnCancel = new Button();
            this.btnPause = new Button();
            this.btnHide = new Button();
            this.btnPauseMinimized = new Button();
            this.lElapsedTimeLabel = new Label();
            this.lElapsedTime = new Label();
            this.pbOperationState = new PictureBox();
            this.lFinalResult = new Label();
            this.refreshTimer = new Timer();
            this.cgbIssues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOperationState)).BeginInit();
            this.SuspendLayout();
            // cgbIssues
            this.cgbIssues.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cgbIssues.BackColor = Color.Transparent;
            this.cgbIssues.Controls.Add(this.problemHandler1);
            this.cgbIssues.Name = "cgbIssues";
            this.cgbIssues.TabIndex = 10;
            this.cgbIssues.Text = "Issues";
            // problemHandler1
            this.problemHandler1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.problemHandler1.Location = new Point(0, 20);
            this.problemHandler1.Name = "problemHandler1";
            // btnCancel
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // btnPause
            this.btnPause.Anchor = AnchorStyles.Bottom;
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new Size(75, 23);
            this.btnPause.TabIndex = 12;
            this.btnPause.Text = "Pause";
            this.btnPause.Click += new EventHandler(this.btnPause_Click);
            // btnHide
            this.btnHide.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new Size(75, 23);
            this.btnHide.TabIndex = 13;
            this.btnHide.Text = "Hide";
            this.btnHide.Click += new EventHandler(this.btnHide_Click);
            // btnPauseMinimized
            this.btnPauseMinimized.FlatStyle = FlatStyle.Flat;
            this.btnPauseMinimized.Location = new Point(250, 3);
            this.btnPauseMinimized.Name = "btnPauseMinimized";
            this.btnPauseMinimized.Size = new Size(20, 20);
            this.btnPauseMinimized.TabIndex = 14;
            this.btnPauseMinimized.Image = Resources.Images.Pause_20;
            this.btnPauseMinimized.Visible = false;
            this.btnPauseMinimized.Click += new EventHandler(this.btnPause_Click);
            // lElapsedTimeLabel
            this.lElapsedTimeLabel.AutoSize = true;
            this.lElapsedTimeLabel.BackColor = Color.Transparent;
            this.lElapsedTimeLabel.Name = "lElapsedTimeLabel";
            this.lElapsedTimeLabel.Text = "Elapsed:";
            // lElapsedTime
            this.lElapsedTime.AutoSize = true;
            this.lElapsedTime.BackColor = Color.Transparent;
            this.lElapsedTime.Name = "lElapsedTime";
            this.lElapsedTime.Text = "00:00:00";
            // pbOperationState
            this.pbOperationState.BackColor = Color.Transparent;
            this.pbOperationState.Location = new Point(28, 3);
            this.pbOperationState.Name = "pbOperationState";
            this.pbOperationState.Size = new Size(20, 20);
            this.pbOperationState.SizeMode = PictureBoxSizeMode.CenterImage;
            // lFinalResult
            this.lFinalResult.AutoSize = true;
            this.lFinalResult.BackColor = Color.Transparent;
            this.lFinalResult.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lFinalResult.Location = new Point(12, 31);
            this.lFinalResult.Name = "lFinalResult";
            this.lFinalResult.Visible = false;
            // refreshTimer
            this.refreshTimer.Interval = 500;
            this.refreshTimer.Tick += new EventHandler(this.refreshTimer_Tick);
            // OperationProgressFormBase
            this.Controls.Add(this.cgbIssues);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.btnPauseMinimized);
            this.Controls.Add(this.lElapsedTimeLabel);
            this.Controls.Add(this.lElapsedTime);
            this.Controls.Add(this.pbOperationState);
            this.Controls.Add(this.lFinalResult);
            this.Name = "OperationProgressFormBase";
            this.cgbIssues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOperationState)).EndInit();
            this.ResumeLayout(false);

            this.AddControlToMoveBehaviour(this.lElapsedTimeLabel);
            this.AddControlToMoveBehaviour(this.lElapsedTime);
            this.AddControlToMoveBehaviour(this.pbOperationState);
            this.AddControlToMoveBehaviour(this.lFinalResult);
        }

        /// <summary>
        /// The timer was created without a container, so it is disposed here together with the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                refreshTimer.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Event Handling

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            IWindowService windowService = Services.Get<IWindowService>();
            if (windowService != null)
                windowService.AddWindow(this);
            // Fills the display before the timer's first tick, which comes 500 ms later.
            RefreshDisplayData();
            refreshTimer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stopped first so no tick runs while the window is being closed.
            refreshTimer.Stop();
            IWindowService windowService = Services.Get<IWindowService>();
            if (windowService != null)
                windowService.RemoveWindow(this);
            base.OnFormClosed(e);
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // Runs on every tick, including after the finish, so the final time and state image
            // are shown.
            RefreshDisplayData();

            // Until the operation has finished, a tick only refreshes the display.
            if (operation == null || operation.State != OperationState.Finished)
                return;

            if (!isFinalResultSet)
            {
                isFinalResultSet = true;
                SetFinalResult();

                // The window waits longer when the operation did not succeed, so its issues can
                // be read.
                OperationPresentationOptions options = operation.Options.Get<OperationPresentationOptions>();
                // Without presentation options closeTime stays at MaxValue and the window stays
                // open; with a zero wait time it closes on this same tick unless it is pinned.
                if (options != null)
                    closeTime = DateTime.Now + (operation.Result == OperationResult.Successful
                        ? options.WaitTimeAfterOperationFinish_Success
                        : options.WaitTimeAfterOperationFinish_Problems);
            }

            // A pinned window stays until the user closes it.
            if (!IsPinned && DateTime.Now >= closeTime)
            {
                // IsPinned is read on each tick, so a window unpinned after closeTime has passed
                // closes on the next tick, within about 500 ms.
                refreshTimer.Stop();
                Close();
            }
        }

        /// <summary>
        /// Cancels a running operation; once it has finished the button closes the window.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A running operation that cannot be cancelled matches neither branch, but
            // RefreshDisplayData keeps the button disabled in that case.
            if (operation != null && operation.State != OperationState.Finished && operation.IsCancellable)
                operation.Cancel();
            else if (operation == null || operation.State == OperationState.Finished)
                Close();
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            // Toggles the pause; the immediate refresh updates the button text without waiting for
            // the next tick.
            if (operation != null)
                operation.SetPause(!operation.IsPaused);
            RefreshDisplayData();
        }

        /// <summary>
        /// Hides a running operation's window (the operation goes on); once it has finished the
        /// button closes the window.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            // The timer keeps running while the window is hidden, so a hidden window still closes
            // itself once the wait time after the finish has passed.
            if (operation != null && operation.State != OperationState.Finished)
                Hide();
            else
                Close();
        }

        #endregion

        #region Virtual Methods

        /// <summary>
        /// Shows the current state of the operation; derived forms add their own values. Called
        /// by a timer on the thread of the window.
        /// </summary>
        protected virtual void RefreshDisplayData()
        {
            // Nothing is shown until Operation is set.
            if (operation == null)
                return;

            bool finished = operation.State == OperationState.Finished;
            // An operation that has not started shows the default time text instead of a measured
            // time.
            lElapsedTime.Text = operation.State == OperationState.NotStarted
                ? Strings.OperationProgressForm.DefaultTimeText
                : Helper.GetFormattedTimeSpan(operation.ElapsedTime);
            pbOperationState.Image = Helper.GetStateImageForOperation(operation);

            // Both Pause buttons follow the same rule, and a finished operation can never be
            // paused.
            btnPause.Enabled = btnPauseMinimized.Enabled = operation.IsPausable && !finished;
            btnPause.Text = operation.IsPaused ? Strings.OperationProgressForm.PauseButton2 : Strings.OperationProgressForm.PauseButton1;
            // After the finish Cancel stays enabled because it then closes the window.
            btnCancel.Enabled = finished || operation.IsCancellable;

            // Problems may be null; any unsolved problem switches the box title to its second
            // text.
            bool hasIssues = operation.Problems != null && operation.Problems.HasUnsolvedProblem();
            cgbIssues.Text = hasIssues ? Strings.OperationProgressForm.IssuesGroupBox2 : Strings.OperationProgressForm.IssuesGroupBox1;
            // Problems raised before the form was made are shown too.
            problemHandler1.RefreshData();
            // The issues are shown as soon as the operation waits for an answer.
            if (operation.State == OperationState.WaitingForUser && cgbIssues.IsClosed && !IsMinimized)
                cgbIssues.IsClosed = false;
        }

        /// <summary>
        /// Shows the result of the finished operation at <see cref="finalResultLabelTop"/> and
        /// turns Cancel and Hide into closing buttons.
        /// </summary>
        protected virtual void SetFinalResult()
        {
            if (operation == null)
                return;

            // Failed and Error share one text; any other result value gets the unknown text.
            switch (operation.Result)
            {
                case OperationResult.Successful:
                    lFinalResult.Text = Strings.OperationProgressForm.FinalResult_Successful;
                    break;
                case OperationResult.Canceled:
                    lFinalResult.Text = Strings.OperationProgressForm.FinalResult_Cancelled;
                    break;
                case OperationResult.TimedOut:
                    lFinalResult.Text = Strings.OperationProgressForm.FinalResult_Timeout;
                    break;
                case OperationResult.Failed:
                case OperationResult.Error:
                    lFinalResult.Text = Strings.OperationProgressForm.FinalResult_Failed;
                    break;
                default:
                    lFinalResult.Text = Strings.OperationProgressForm.FinalResult_Unknown;
                    break;
            }
            // The x position is fixed at 12; finalResultLabelTop is read only here, so a derived
            // form must set it before the first finished tick.
            lFinalResult.Location = new Point(12, finalResultLabelTop);
            // Hidden while minimized; isFinalResultSet is already true at this point, so
            // OnMinimizeButtonClick shows the label once the window is restored.
            lFinalResult.Visible = !IsMinimized;
            // Moved to the front of the z-order so it is drawn over any control it overlaps.
            AddControlToFront(lFinalResult);

            // The Pause buttons stay hidden from now on; OnMinimizeButtonClick keeps them hidden
            // through its finished check.
            btnPause.Visible = false;
            btnPauseMinimized.Visible = false;
            btnCancel.Text = Strings.OperationProgressForm.CancelButton2;
            btnHide.Text = Strings.OperationProgressForm.HideButton2;
        }

        /// <summary>
        /// Swaps between the full window and the minimized strip, which only shows the state
        /// image, the progress of the derived form and the small Pause button.
        /// </summary>
        protected override void OnMinimizeButtonClick()
        {
            // IsMinimized is read after the base call, so the visibility below follows the state
            // that call leaves.
            base.OnMinimizeButtonClick();

            bool minimized = IsMinimized;
            bool finished = operation != null && operation.State == OperationState.Finished;

            cgbIssues.Visible = btnCancel.Visible = btnHide.Visible = !minimized;
            lElapsedTimeLabel.Visible = lElapsedTime.Visible = !minimized;
            // A finished operation keeps both Pause buttons hidden in either mode.
            btnPause.Visible = !minimized && !finished;
            btnPauseMinimized.Visible = minimized && !finished;
            // The result label returns only after SetFinalResult has run.
            lFinalResult.Visible = !minimized && isFinalResultSet;
        }

        public virtual void Translate()
        {
            lElapsedTimeLabel.Text = Strings.OperationProgressForm.ElapsedTimeLabel;
            bool finished = operation != null && operation.State == OperationState.Finished;
            // Button texts follow the state, so translating after the finish keeps the closing
            // texts.
            btnCancel.Text = finished ? Strings.OperationProgressForm.CancelButton2 : Strings.OperationProgressForm.CancelButton1;
            btnHide.Text = finished ? Strings.OperationProgressForm.HideButton2 : Strings.OperationProgressForm.HideButton1;
            btnPause.Text = operation != null && operation.IsPaused ? Strings.OperationProgressForm.PauseButton2 : Strings.OperationProgressForm.PauseButton1;
            // Reset to the first text; the next refresh switches it back to the second text if
            // unsolved problems remain.
            cgbIssues.Text = Strings.OperationProgressForm.IssuesGroupBox1;
            problemHandler1.Translate();
            if (operation != null)
            {
                OperationAppearanceBase appearance = operation.Options.Get<OperationAppearanceBase>();
                if (appearance != null)
                    Text = appearance.GetTitle(operation);
            }
        }

        #endregion

        #region Private Methods

        private void AddControlToFront(Control control)
        {
            // Index 0 is the front of the form's child order, so this control is drawn over its
            // siblings.
            Controls.SetChildIndex(control, 0);
        }

        #endregion
    }
}
