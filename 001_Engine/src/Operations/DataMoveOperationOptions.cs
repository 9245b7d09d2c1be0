namespace Engine.Operations
{
	/// <summary>
	/// This class contains all options shared by the copy and move operations.
	/// </summary>
	public abstract class DataMoveOperationOptions : MultiItemOperationOptions
	{
		/// <summary>
		/// The buffer size the Data Mover should use. Determines the speed of operaiton.
		/// </summary>
		long bufferSize = 20 * 1000 * 1000; //20MB
		/// <summary>
		/// The value is not validated.
		/// </summary>
		public long BufferSize
		{
			get { return bufferSize; }
			set { bufferSize = value; }
		}

		ExistingItemOptions existingOptions = new ExistingItemOptions();
		public ExistingItemOptions ExistingOptions
		{
			// There is no setter; the instance is fixed and CopyFrom updates it in place.
			get { return existingOptions; }
		}

		protected override void CopyFrom(OperationOptionsBase otherOptions)
		{
			base.CopyFrom(otherOptions);

			if(otherOptions is DataMoveOperationOptions)
			{
				DataMoveOperationOptions other = (DataMoveOperationOptions)otherOptions;
				bufferSize = other.bufferSize;
				// The existing options are copied into the current object, so references already
				// held to ExistingOptions stay valid.
				existingOptions.CopyFrom(other.existingOptions);
			}
		}

		public override object GetInstance()
		{
			// This abstract base cannot be instantiated, so it returns null and each derived class
			// overrides this to clone itself.
			return null;
		}
	}
}
