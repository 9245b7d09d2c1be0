namespace Engine.Operations
{
	/// <summary>
	/// The values are stored as bytes; End is 2.
	/// </summary>
	public enum ConvertOperationProcessorChangeType : byte
	{
		/// <summary>
		/// The kind of change is not known.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Convert operation is starting the processing.
		/// </summary>
		Start = 1,
		/// <summary>
		/// Convert operation is ending the processing.
		/// </summary>
		End
	}
}
