/*
 * Event data that holds which processing change a convert operation reports.
 */
namespace Engine.Operations
{
	public class ConvertOperationProcessorChangedEventArgs
	{
		public ConvertOperationProcessorChangeType ChangeType
		{
			get
			{
				return changeType;
			}
		}
		/// <summary>
		/// The constructor always overwrites this initial value.
		/// </summary>
		private readonly ConvertOperationProcessorChangeType changeType = ConvertOperationProcessorChangeType.Unknown;

		public ConvertOperationProcessorChangedEventArgs(ConvertOperationProcessorChangeType changeType)
		{
			this.changeType = changeType;
		}
	}
}
