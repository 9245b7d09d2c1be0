namespace Engine
{
	/// <summary>
	/// Defines the type of log events.
	/// </summary>
	public enum LogItemType
	{
		/// <summary>
		/// A standard message.
		/// </summary>
		Information = 0,

		/// <summary>
		/// Something suspected but do not stops the processing.
		/// </summary>
		Warning = 1,

		/// <summary>
		/// Event that prohibits an action or locks the processing.
		/// </summary>
		Error = 2,
	}
}
