using System;
using System.Drawing;
using System.Windows.Forms;

using Engine.DataItems;
using Engine.Operations;
using Resources;

namespace UIControls.OperationUI
{
	/// <summary>
	/// Shows the size and the count of the items an enumerating operation collects for a start
	/// form, while it runs, and warns when they do not fit into the free space of the target.
	/// </summary>
	public class SizeCalculator : UserControl, ITranslatable
	{
		#region Fields

		private readonly Label lSizeLabel;
		private readonly Label lSize;
		private readonly Label lCountLabel;
		private readonly Label lCount;
		private readonly Label lState;
		private readonly Timer refreshTimer;

		private MultiItemOperationBase operation;
		private IFixedSizeContainer target;
		private bool isStopped = true;

		#endregion

		#region Properties

		/// <summary>
		/// Gets whether the display is not following an operation.
		/// </summary>
		public bool IsStopped
		{
			get { return isStopped; }
		}

		/// <summary>
		/// Gets or sets the container the items go to; null when there is none or its size is not
		/// known. Its free space is compared with the collected size.
		/// </summary>
		public IFixedSizeContainer Target
		{
			get { return target; }
			set
			{
				target = value;
				RefreshDisplay();
			}
		}

		#endregion

		#region Constructors

		public SizeCalculator()
		{
			lSizeLabel = new Label { Location = new Point(0, 2), Size = new Size(70, 16), AutoEllipsis = true };
			lSize = new Label { Location = new Point(70, 2), Size = new Size(120, 16), Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
			lCountLabel = new Label { Location = new Point(0, 19), Size = new Size(70, 16), AutoEllipsis = true };
			lCount = new Label { Location = new Point(70, 19), Size = new Size(50, 16) };
			lState = new Label { Location = new Point(120, 19), Size = new Size(70, 16), AutoEllipsis = true, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
			Controls.AddRange(new Control[] { lSizeLabel, lSize, lCountLabel, lCount, lState });
			Size = new Size(190, 36);

			refreshTimer = new Timer { Interval = 250 };
			refreshTimer.Tick += new EventHandler(refreshTimer_Tick);

			Translate();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Follows the given operation until <see cref="Stop"/> is called.
		/// </summary>
		public void Start(MultiItemOperationBase sizeOperation)
		{
			operation = sizeOperation;
			isStopped = false;
			RefreshDisplay();
			refreshTimer.Start();
		}

		/// <summary>
		/// Stops following the operation and shows its last values and its result.
		/// </summary>
		public void Stop()
		{
			// Operations report their end from their own thread; the timer and the labels belong
			// to the thread of the form.
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(Stop));
				return;
			}
			refreshTimer.Stop();
			isStopped = true;
			RefreshDisplay();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				refreshTimer.Dispose();
			base.Dispose(disposing);
		}

		private void refreshTimer_Tick(object sender, EventArgs e)
		{
			// An operation that finished before Start was called is stopped here.
			if (operation != null && operation.State == OperationState.Finished)
				Stop();
			RefreshDisplay();
		}

		private void RefreshDisplay()
		{
			if (ResourceHQ.DesignMode || operation == null)
				return;

			long size = operation.OperationProgress.FullSize;
			lSize.Text = Helper.GetFileSizeString(size, 3);
			lCount.Text = operation.Items.Count.ToString();

			lState.ForeColor = ForeColor;
			if (target != null && target.FreeSize < size)
			{
				lState.ForeColor = Color.Red;
				lState.Text = Strings.SizeCalculator.LowDiskWarning;
			}
			else if (!isStopped || operation.IsWorking)
				lState.Text = Strings.SizeCalculator.State_Working;
			else if (operation.Result == OperationResult.Successful || operation.Result == OperationResult.Warning)
				lState.Text = Strings.SizeCalculator.State_Successful;
			else
				lState.Text = Strings.SizeCalculator.State_Failed;
		}

		#endregion

		#region ITranslatable Members

		public void Translate()
		{
			if (ResourceHQ.DesignMode)
				return;

			lSizeLabel.Text = Strings.SizeCalculator.SelectionSizeLabel;
			lCountLabel.Text = Strings.SizeCalculator.SelectionCountLabel;
			RefreshDisplay();
		}

		#endregion
	}
}
