/*
 * A WinForms control that shows one unsolved problem at a time from a ProblemManager, with
 * first/previous/next/last navigation, source and target item labels, and a column of answer
 * controls built for the problem on screen. Initialize must run before RefreshData, because
 * RefreshData reads the manager without checking for null. Initialize also subscribes to the
 * manager's events, so later list or item changes redraw the display. The fields actualIndex and
 * actualProblem form the shared cursor: the navigation handlers move the index, SetProblemDisplay
 * loads the problem at that index into actualProblem, and answer controls write their answer back
 * into it. Answer controls are reused through a ControlStore, and the panel's layout handler
 * resizes the whole control to fit them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Engine.Tasks.Problems;
using UIControls.Operation.ProblemHandling;
using Engine;
using Resources;

namespace UIControls.Operation.UI
{
	public class ProblemHandler : UserControl, ITranslatable
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lProblemPos;
		private System.Windows.Forms.Button btnLast;
		private System.Windows.Forms.Button btnFirst;
		private System.Windows.Forms.Button btnPrevious;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Label lSeparator;
		private System.Windows.Forms.Label lTarget;
		private System.Windows.Forms.Label lTargetLabel;
		private System.Windows.Forms.Label lSource;
		private System.Windows.Forms.Label lSourceLabel;
		private System.Windows.Forms.Label lProblem;
		private System.Windows.Forms.Label lProblemLabel;
		private System.Windows.Forms.FlowLayoutPanel flpActionButtons;

		/// <summary>
		/// Zero-based position in problems.UnsolvedProblems, or -1 when nothing is selected; the
		/// position label shows it as actualIndex + 1.
		/// </summary>
		private int actualIndex = -1;
		/// <summary>
		/// The problem that SetProblemDisplay last put on screen; ProblemItemChanged matches
		/// against it by reference, and answers are written to it.
		/// </summary>
		private ProblemDescription actualProblem = null;

		private ProblemManager problems;
		public ProblemManager Problems
		{
			get { return problems; }
		}

		private ITaskProblemReActionInfoService reactionService;

		/// <summary>
		/// Holds answer controls taken out of the panel so SetProblemDisplay can pop one of the
		/// requested control type instead of building a new one.
		/// </summary>
		private ControlStore buttonStore = new ControlStore();

		public ProblemHandler()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lProblemPos = new System.Windows.Forms.Label();
			this.btnLast = new System.Windows.Forms.Button();
			this.btnFirst = new System.Windows.Forms.Button();
			this.btnPrevious = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.lSeparator = new System.Windows.Forms.Label();
			this.lTarget = new System.Windows.Forms.Label();
			this.lTargetLabel = new System.Windows.Forms.Label();
			this.lSource = new System.Windows.Forms.Label();
			this.lSourceLabel = new System.Windows.Forms.Label();
			this.lProblem = new System.Windows.Forms.Label();
			this.lProblemLabel = new System.Windows.Forms.Label();
			this.flpActionButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// lProblemPos
			// 
			this.lProblemPos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lProblemPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lProblemPos.Location = new System.Drawing.Point(76, 3);
			this.lProblemPos.Name = "lProblemPos";
			this.lProblemPos.Size = new System.Drawing.Size(113, 34);
			this.lProblemPos.TabIndex = 21;
			this.lProblemPos.Text = "8888/8888";
			this.lProblemPos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnLast
			// 
			this.btnLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLast.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.btnLast.Location = new System.Drawing.Point(228, 3);
			this.btnLast.Name = "btnLast";
			this.btnLast.Size = new System.Drawing.Size(34, 34);
			this.btnLast.TabIndex = 22;
			this.btnLast.Text = ":";
			this.btnLast.UseVisualStyleBackColor = true;
			this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
			// 
			// btnFirst
			// 
			this.btnFirst.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.btnFirst.Location = new System.Drawing.Point(3, 3);
			this.btnFirst.Name = "btnFirst";
			this.btnFirst.Size = new System.Drawing.Size(34, 34);
			this.btnFirst.TabIndex = 20;
			this.btnFirst.Text = "9";
			this.btnFirst.UseVisualStyleBackColor = true;
			this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
			// 
			// btnPrevious
			// 
			this.btnPrevious.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.btnPrevious.Location = new System.Drawing.Point(36, 3);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new System.Drawing.Size(34, 34);
			this.btnPrevious.TabIndex = 23;
			this.btnPrevious.Text = "3";
			this.btnPrevious.UseVisualStyleBackColor = true;
			this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.btnNext.Location = new System.Drawing.Point(195, 3);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(34, 34);
			this.btnNext.TabIndex = 24;
			this.btnNext.Text = "4";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// lSeparator
			// 
			this.lSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lSeparator.Location = new System.Drawing.Point(5, 40);
			this.lSeparator.Name = "lSeparator";
			this.lSeparator.Size = new System.Drawing.Size(255, 1);
			this.lSeparator.TabIndex = 25;
			// 
			// lTarget
			// 
			this.lTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lTarget.Location = new System.Drawing.Point(58, 63);
			this.lTarget.Name = "lTarget";
			this.lTarget.Size = new System.Drawing.Size(202, 13);
			this.lTarget.TabIndex = 29;
			this.lTarget.Text = "Target item";
			// 
			// lTargetLabel
			// 
			this.lTargetLabel.AutoSize = true;
			this.lTargetLabel.Location = new System.Drawing.Point(4, 63);
			this.lTargetLabel.Name = "lTargetLabel";
			this.lTargetLabel.Size = new System.Drawing.Size(41, 13);
			this.lTargetLabel.TabIndex = 28;
			this.lTargetLabel.Text = "Target:";
			// 
			// lSource
			// 
			this.lSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lSource.Location = new System.Drawing.Point(58, 45);
			this.lSource.Name = "lSource";
			this.lSource.Size = new System.Drawing.Size(202, 13);
			this.lSource.TabIndex = 27;
			this.lSource.Text = "Source item";
			// 
			// lSourceLabel
			// 
			this.lSourceLabel.AutoSize = true;
			this.lSourceLabel.Location = new System.Drawing.Point(4, 45);
			this.lSourceLabel.Name = "lSourceLabel";
			this.lSourceLabel.Size = new System.Drawing.Size(44, 13);
			this.lSourceLabel.TabIndex = 26;
			this.lSourceLabel.Text = "Source:";
			// 
			// lProblem
			// 
			this.lProblem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lProblem.Location = new System.Drawing.Point(58, 82);
			this.lProblem.Name = "lProblem";
			this.lProblem.Size = new System.Drawing.Size(202, 39);
			this.lProblem.TabIndex = 31;
			this.lProblem.Text = "Here comes the problem...";
			// 
			// lProblemLabel
			// 
			this.lProblemLabel.AutoSize = true;
			this.lProblemLabel.Location = new System.Drawing.Point(4, 82);
			this.lProblemLabel.Name = "lProblemLabel";
			this.lProblemLabel.Size = new System.Drawing.Size(48, 13);
			this.lProblemLabel.TabIndex = 30;
			this.lProblemLabel.Text = "Problem:";
			// 
			// flpActionButtons
			// 
			this.flpActionButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.flpActionButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flpActionButtons.Location = new System.Drawing.Point(5, 124);
			this.flpActionButtons.Name = "flpActionButtons";
			this.flpActionButtons.Size = new System.Drawing.Size(255, 3);
			this.flpActionButtons.TabIndex = 32;
			this.flpActionButtons.WrapContents = false;
			this.flpActionButtons.Layout += new System.Windows.Forms.LayoutEventHandler(this.flpActionButtons_Layout);
			// 
			// ProblemHandler
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.flpActionButtons);
			this.Controls.Add(this.lProblem);
			this.Controls.Add(this.lProblemLabel);
			this.Controls.Add(this.lTarget);
			this.Controls.Add(this.lTargetLabel);
			this.Controls.Add(this.lSource);
			this.Controls.Add(this.lSourceLabel);
			this.Controls.Add(this.lSeparator);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrevious);
			this.Controls.Add(this.lProblemPos);
			this.Controls.Add(this.btnLast);
			this.Controls.Add(this.btnFirst);
			this.MinimumSize = new System.Drawing.Size(265, 130);
			this.Name = "ProblemHandler";
			this.Size = new System.Drawing.Size(265, 130);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Stores the manager, looks up the reaction info service used for the problem texts and
		/// possible answers, and hooks both change events.
		/// </summary>
		public void Initialize(ProblemManager problems)
		{
			this.problems = problems;
			this.reactionService = Services.Get<ITaskProblemReActionInfoService>();

			this.problems.CollectionChanged += new EventHandler<ProblemsChangedEventArgs>(ProblemsCollectionChanged);
			this.problems.ProblemItemChanged += new EventHandler<ProblemChangedEventArgs>(ProblemItemChanged);
		}

		/// <summary>
		/// Redraws only when the changed problem is the exact instance on screen; changes to other
		/// problems are ignored.
		/// </summary>
		private void ProblemItemChanged(object sender, ProblemChangedEventArgs args)
		{
			if (object.ReferenceEquals(args.Problem, actualProblem))
				SetProblemDisplay();
		}

		/// <summary>
		/// After a removal the index is left where it was, so it now points at the following entry;
		/// FindNextValidIssue may then move it on to an unanswered problem before the redraw.
		/// </summary>
		private void ProblemsCollectionChanged(object sender, ProblemsChangedEventArgs args)
		{
			if (args.ChangeType == CollectionChangedType.Removed)
				FindNextValidIssue();

			SetProblemDisplay();
		}


		/// <summary>
		/// Stretches each answer control to the panel width and sums the heights of the visible
		/// ones only.
		/// </summary>
		private void flpActionButtons_Layout(object sender, LayoutEventArgs e)
		{
			foreach (Control c in flpActionButtons.Controls)
				c.Width = flpActionButtons.Width;

			int controlnr = 0;
			int height = 0;
			while (controlnr < flpActionButtons.Controls.Count)
			{
				Control c = flpActionButtons.Controls[controlnr++];
				if (c.Visible)
					height += c.Height;
			}

			// The panel height becomes that sum plus its vertical padding. Both heights are
			// assigned only when they differ from the current value.
			if (flpActionButtons.Height != (height + flpActionButtons.Padding.Vertical))
				flpActionButtons.Height = height + flpActionButtons.Padding.Vertical;

			// 130 is the designer height and minimum size of the control without answers. For
			// example, three visible 23 px controls give a control height of 69 + 130 = 199.
			height += 130;

			if (this.Height != height)
				this.Height = height;
		}

		/// <summary>
		/// Clamps the index into the current list before redrawing. For example, index 5 with 3
		/// problems becomes 2, and -1 with any problems becomes 0.
		/// </summary>
		public void RefreshData()
		{
			Engine.IReadOnlyList<ProblemDescription> list = problems.UnsolvedProblems;
			int idx = actualIndex;

			if (list.Count < 1)
				actualIndex = -1;
			else if (actualIndex >= list.Count)
				actualIndex = list.Count - 1;
			else if (actualIndex < 0 && list.Count > 0)
				actualIndex = 0;

			// First/Previous are enabled only above index 0, and Next/Last only below the last
			// index. On an empty list the index is -1, and -1 < -1 is false, so every navigation
			// button is disabled.
			btnPrevious.Enabled = btnFirst.Enabled = actualIndex > 0;
			btnNext.Enabled = btnLast.Enabled = actualIndex < list.Count - 1;

			ProblemDescription p = GetActualProblem();
			// Redraws only if the clamp moved the index or the problem at the index no longer
			// equals the one on screen.
			if (idx != actualIndex || !object.Equals(p, actualProblem))
				SetProblemDisplay();
		}

		private void btnPrevious_Click(object sender, EventArgs e)
		{
			if (problems == null)
				return;

			Engine.IReadOnlyList<ProblemDescription> list = problems.UnsolvedProblems;
			if (list.Count < 1)
				return;

			// Already at the first problem, so nothing moves.
			if (actualIndex < 1)
				return;

			actualIndex--;

			SetProblemDisplay();
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (problems == null)
				return;

			Engine.IReadOnlyList<ProblemDescription> list = problems.UnsolvedProblems;
			if (list.Count < 1)
				return;

			// For example, with 3 problems at index 2, 2 + 1 >= 3, so the index stays put.
			if (actualIndex + 1 >= list.Count)
				return;

			actualIndex++;

			SetProblemDisplay();
		}

		private void btnFirst_Click(object sender, EventArgs e)
		{
			if (problems == null)
				return;

			Engine.IReadOnlyList<ProblemDescription> list = problems.UnsolvedProblems;
			if (list.Count < 1)
				return;

			actualIndex = 0;

			SetProblemDisplay();
		}

		private void btnLast_Click(object sender, EventArgs e)
		{
			if (problems == null)
				return;

			Engine.IReadOnlyList<ProblemDescription> list = problems.UnsolvedProblems;
			if (list.Count < 1)
				return;

			actualIndex = list.Count - 1;

			SetProblemDisplay();
		}

		/// <summary>
		/// Rebuilds the whole display from actualIndex. A call from another thread re-enters itself
		/// through a blocking Invoke, so the work always runs on the UI thread.
		/// </summary>
		private void SetProblemDisplay()
		{
			MethodInvoker mi = null;

			if (problems == null)
				return;

			// The local MethodInvoker is always null at this point, so the lambda is created on
			// each cross-thread call.
			if (this.InvokeRequired)
			{
				if (mi == null)
					mi = () => { SetProblemDisplay(); };

				this.Invoke(mi);
			}
			else
			{
				Engine.IReadOnlyList<ProblemDescription> list = problems.UnsolvedProblems;

				// When there is no problem, UpdateItemTexts overwrites this text with "-/-".
				lProblemPos.Text = String.Format("{0}/{1}", actualIndex + 1, list.Count);

				ProblemDescription pd = actualProblem = GetActualProblem();

				UpdateItemTexts(pd);

				IList<ReActionButtonInfo> bis = null;
				bool enable = true;
				if (pd != null)
				{
					ReActionInfoSource source = reactionService.GetReActionInfoSource(pd.SourceTask.GetType());
					bis = source.GetPossibleAnswers(pd);
					// enable is true once the problem already has an answer, and the controls get
					// !enable. Answer controls are therefore clickable only while AnswerAction is
					// None.
					enable = pd.AnswerAction != AnswerActions.None;
				}

				// An empty array lets the loop below run zero times when there is no problem or
				// the source offers no answers.
				if (bis == null)
					bis = new ReActionButtonInfo[0];

				flpActionButtons.SuspendLayout();
				// Always takes child 0, because RemoveAt shifts the rest down. Each child is
				// unhooked and reset before it goes back to the pool, so a reused control carries
				// no old handler or state. The cast relies on the loop below adding only
				// IAnswerSourceControl instances.
				while (flpActionButtons.Controls.Count > 0)
				{
					Control c = flpActionButtons.Controls[0];
					IAnswerSourceControl isc = c as IAnswerSourceControl;
					isc.Answered -= ReActionButton_Answered;
					isc.Reset();
					flpActionButtons.Controls.RemoveAt(0);
					buttonStore.Push(c);
				}

				for (int ri = 0; ri < bis.Count; ri++)
				{
					ReActionButtonInfo bi = bis[ri];
					Control c = buttonStore.Pop(bi.ControlType);
					
					c.Margin = new Padding(0);
					// The panel's Layout handler later sets each child to the full panel width.
					c.Width = flpActionButtons.Width - 1;
					c.Enabled = !enable;

					IAnswerSourceControl isc = c as IAnswerSourceControl;
					isc.Reset();
					isc.Answered += ReActionButton_Answered;
					isc.SetInfo(bi, pd);

					flpActionButtons.Controls.Add(c);
				}

				flpActionButtons.ResumeLayout(true);
			}
		}

		/// <summary>
		/// Fills the source, target and problem labels. The source item comes from IHasSourceItem
		/// and falls back to IHasItem; the target comes from IHasTargetItem. A label pair is hidden
		/// when its item is missing.
		/// </summary>
		private void UpdateItemTexts(ProblemDescription pd)
		{
			if (pd == null)
			{
				this.lProblemPos.Text = "-/-";
				this.lProblem.Text = string.Empty;
				this.lSource.Text = this.lTarget.Text = "-";
				this.lSource.ForeColor = this.lTarget.ForeColor = SystemColors.ControlText;
			}
			else
			{
				ReActionInfoSource source = reactionService.GetReActionInfoSource(pd.SourceTask.GetType());
				this.lProblem.Text = source.GetActualProblemText(pd);

				Engine.DataItems.IZenItem sourceItem = null;

				IHasSourceItem hsi = pd.SourceTask as IHasSourceItem;
				if (hsi != null)
					sourceItem = hsi.SourceItem;

				if (sourceItem == null)
				{
					IHasItem hi = pd.SourceTask as IHasItem;
					if (hi != null)
						sourceItem = hi.Item;
				}

				IHasTargetItem hti = pd.SourceTask as IHasTargetItem;
				Engine.DataItems.IZenItem targetItem = null;
				if (hti != null)
					targetItem = hti.TargetItem;

				if (sourceItem == null)
				{
					lSource.Text = String.Empty;
					lSourceLabel.Visible = lSource.Visible = false;
				}
				else
				{
					lSource.Text = sourceItem.FullName;
					lSourceLabel.Visible = lSource.Visible = true;
				}

				if (targetItem == null)
				{
					lTarget.Text = String.Empty;
					lTargetLabel.Visible = lTarget.Visible = false;
				}
				else
				{
					lTarget.Text = targetItem.FullName;
					lTargetLabel.Visible = lTarget.Visible = true;
				}

				// For problem types other than DataMoveProblemDescription, the labels keep
				// whatever colour they already had. For a data-move problem, only the side named
				// in ErrorIn turns red.
				Color sourceColor = lSource.ForeColor;
				Color targetColor = lTarget.ForeColor;
				DataMoveProblemDescription tpd = pd as DataMoveProblemDescription;
				if (tpd != null)
				{
					sourceColor = tpd.ErrorIn == DataMoveProblemDescription.ErrorInEnum.SourceItem ? Color.Red : SystemColors.ControlText;
					targetColor = tpd.ErrorIn == DataMoveProblemDescription.ErrorInEnum.TargetItem ? Color.Red : SystemColors.ControlText;
				}
				this.lSource.ForeColor = sourceColor;
				this.lTarget.ForeColor = targetColor;
			}
		}

		/// <summary>
		/// When the current problem already has an answer, searches forward for the next problem
		/// whose AnswerAction is None, wrapping to 0 at the end. If no such problem exists, the
		/// index stays unchanged.
		/// </summary>
		private void FindNextValidIssue()
		{
			Engine.IReadOnlyList<ProblemDescription> list = problems.UnsolvedProblems;

			if (actualIndex < 0 || actualIndex >= list.Count)
				return;

			ProblemDescription pd = list[actualIndex];
			if (pd.AnswerAction != AnswerActions.None)
			{
				int i = actualIndex + 1;
				// The loop stops on returning to the start. For example, with 4 problems at index
				// 2, it checks 3, wraps to 0, and picks 0 if that problem is unanswered.
				while (i != actualIndex)
				{
					if (i >= list.Count)
					{
						i = 0;
						continue;
					}

					pd = list[i];
					if (pd.AnswerAction == AnswerActions.None)
					{
						actualIndex = i;
						break;
					}

					i++;
				}
			}
		}

		private ProblemDescription GetActualProblem()
		{
			Engine.IReadOnlyList<ProblemDescription> list = problems.UnsolvedProblems;
			if (actualIndex < 0 || actualIndex >= list.Count)
				return null;

			return list[actualIndex];
		}

		/// <summary>
		/// The answer goes to actualProblem, the problem on screen. When the control asks to apply
		/// it to similar problems, the manager also records it for every problem of the same
		/// ProblemType.
		/// </summary>
		private void ReActionButton_Answered(object sender, AnswerEventArgs args)
		{
			ProblemDescription pd = actualProblem;
			if (pd != null)
			{
				pd.AnswerAction = args.Answer;
				if (args.SetApplyForSimilar)
					Problems.SetGlobalAnswer(pd.ProblemType, args.Answer);
			}
		}

		/// <summary>
		/// Does nothing at design time. Otherwise it sets the three caption labels and passes the
		/// call to the answer controls currently in the panel; controls waiting in buttonStore are
		/// not translated.
		/// </summary>
		public void Translate()
		{
			if (ResourceHQ.DesignMode)
				return;

			this.lSourceLabel.Text = Strings.OperationProgressForm.SourceLabel;
			this.lTargetLabel.Text = Strings.OperationProgressForm.TargetLabel;
			this.lProblemLabel.Text = Strings.OperationProgressForm.ProblemLabel;

			foreach (Control c in this.flpActionButtons.Controls)
			{
				ITranslatable t = c as ITranslatable;
				if (t != null)
					t.Translate();
			}
		}
	}
}
