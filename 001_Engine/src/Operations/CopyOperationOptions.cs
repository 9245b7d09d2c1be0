using Engine.Operations;

namespace Engine.Operations
{
	/// <summary>
	/// This class contains all options specific to the copy operation.
	/// </summary>
	public class CopyOperationOptions : DataMoveOperationOptions
	{
		public override object GetInstance()
		{
			// Cloning through a new CopyOperationOptions keeps the concrete type, which the base
			// GetInstance does not provide.
			CopyOperationOptions newOptions = new CopyOperationOptions();
			newOptions.CopyFrom(this);
			return newOptions;
		}
	}
}
