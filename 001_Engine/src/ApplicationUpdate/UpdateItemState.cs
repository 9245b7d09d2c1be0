namespace Engine.ApplicationUpdate
{
	/// <summary>
	/// Describes the state of the update processing.
	/// </summary>
	public enum UpdateItemState
	{
		/// <summary>
		/// No operation is needed on this specific UpdateItemContext.
		/// </summary>
		NotStarted,
		
		/// <summary>
		/// Actually downloading.
		/// </summary>
		Downloading,
		
		/// <summary>
		/// Actually checking the hash code of the downloaded file.
		/// </summary>
		HashChecking,
		
		/// <summary>
		/// Actually storing the downloaded file to the upgrade folder.
		/// </summary>
		Saving,
		
		/// <summary>
		/// All operations has been finished.
		/// </summary>
		Finished,
	}
}
