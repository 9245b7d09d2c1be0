namespace Engine
{
	/// <summary>
	/// Defines a behavior of folder accessible views, that have the ability to manage the history of
	/// the accessed folders.</summary> 
	public interface IFolderView
	{
		/// <summary>
		/// Gets the folder that is currently displayed or opened.
		/// </summary> 
		string CurrentFolder { get; }

		/// <summary>
		/// Occurs when the <see cref="CurrentFolder"/> is changed.
		/// </summary>
		event FolderChangeEventHandler CurrentFolderChanged;

		/// <summary>
		/// Performs refreshing the content of the control.
		/// </summary>
		void RefreshContent();

		/// <summary>
		/// Navigates the view to the specified folder.
		/// </summary>
		/// <param name="folder">The folder to be opened.</param>
		void NavigateTo(string folder);
	}
}
