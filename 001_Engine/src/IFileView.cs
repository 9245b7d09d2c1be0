namespace Engine
{
	/// <summary>
	/// Defines a behavior of folder accessible views, that have the ability to manage the history of
	/// the accessed folders.</summary> 
	public interface IFileView
	{
		/// <summary>
		/// Gets the name of the file that is currently displayed or opened.
		/// </summary>
		string CurrentFilePath { get; }
	}
}
