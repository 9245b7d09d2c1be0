using Engine.Operations;

namespace Engine.Operations
{
	/// <summary>
	/// This class contains all options specific to the move operation.
	/// </summary>
	public class MoveOperationOptions : DataMoveOperationOptions
	{
		public override object GetInstance()
		{
			// Cloning through a new MoveOperationOptions keeps the concrete type, which the base
			// GetInstance does not provide.
			MoveOperationOptions newOptions = new MoveOperationOptions();
			newOptions.CopyFrom(this);
			return newOptions;
		}
	}
}
