/*
 * Text tooltip item that, on each refresh, replaces its text with an operation's progress line, or
 * with its detail lines joined by newlines when UseDetails is set.
 */
using Engine.Operations;
using UIControls.Operation.Options;

namespace UIControls.Tooltip
{
	public class OperationProgressTooltipItem: TextTooltipItem
	{
		private readonly OperationBase operation = null;
		public OperationBase Operation
		{
			get { return operation; }
		}

		bool useDetails;
		public bool UseDetails
		{
			get { return useDetails; }
			set { useDetails = value; }
		}

		OperationAppearanceBase appearance = null;

		public OperationProgressTooltipItem(OperationBase operation)
			: base()
		{
			this.operation = operation;

			requireRefresh = true;

			UseDetails = false;
		}

		protected internal override void Refresh()
		{
			base.Refresh();

			if (operation == null) return;
			// The appearance option is looked up once and cached. While the operation has none,
			// Refresh returns and leaves the text unchanged.
			if (appearance == null)
			{
				appearance = operation.Options.Get<OperationAppearanceBase>();
				if (appearance == null) return;
			}

			string text = string.Empty;
			if (UseDetails)
			{
				string[] details = appearance.GetDetailsText(operation);
				text = string.Join("\n", details);
			}
			else
				text = appearance.GetProgressText(operation);

			Text = text;
		}
	}
}
