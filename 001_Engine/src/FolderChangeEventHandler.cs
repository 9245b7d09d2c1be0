namespace Engine
{
	/// <summary>
	/// A method, which handles a <see cref="IFolderView.CurrentFolderChanged"/> event.
	/// </summary> 
	/// <param name="sender">The sender of the event.</param>
	/// <param name="arg">The infos related to folder change.</param>
	public delegate void FolderChangeEventHandler(IFolderView sender, FolderChangeEventArgs arg);
}
