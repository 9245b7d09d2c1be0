/*
 * Options type that adds no state of its own, so copying and cloning rely entirely on the base
 * class's copy logic.
 */
namespace Engine.Operations
{
	public class AdHocOperationOptions: OperationOptionsBase
	{
		public AdHocOperationOptions ()
		{
		}

		protected
			override void
				CopyFrom (OperationOptionsBase otherOptions)
		{
			base.CopyFrom (otherOptions);
		}

		public
			override object
				GetInstance ()
		{
			AdHocOperationOptions instance = new AdHocOperationOptions ();
			instance.CopyFrom (this);
			return instance;
		}
	}
}
