namespace Engine
{
	/// <summary>
	/// An interface that identifies that a view is a candidate for implementing <see cref="FilterCommand"/>.
	/// </summary>
	/// <remarks>
	/// If you create a custom cotral and implements this interface, 
	/// you must add an command instance in <see cref="MasterFactory.CreateCommands"/> method.
	/// Default implementation of this exists in the <see cref="FolderView.FrontPanel"/> and <see cref="FolderView.BackPanel"/>
	/// instances.
	/// </remarks> 
	public interface IFilterableView
	{
		/// <summary>
		/// Applies the filter.
		/// </summary>
		/// <param name="filterPattern">The filter pattern.</param>
		void ApplyFilter(string filterPattern);
	}
}
