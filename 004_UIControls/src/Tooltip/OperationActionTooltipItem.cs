/*
 * Links tooltip item that also carries a read-only reference to one operation, set at
 * construction.
 */
using Engine.Operations;
using UIControls.Operation;
using UIControls.Operation.Options;

namespace UIControls.Tooltip
{
	public class OperationActionTooltipItem: LinksTooltipItem
	{
		private readonly OperationBase operation = null;
		public OperationBase Operation
		{
			get { return operation; }
		}

		public OperationActionTooltipItem(OperationBase operation)
			: base()
		{
			this.operation = operation;
		}
	}
}
