
namespace Engine.DataItems
{
	/// <summary>
	/// Implements a FileSupport holder that stands everytime for a working 
	/// file support implementation.
	/// </summary>
	public class GenericFileSupportHolder : GenericItemSupportHolderBase, IFileSupport
	{
		/// <summary>
		/// Creates an instance of GenericFileSupportHolder.
		/// </summary>
		public GenericFileSupportHolder(IZenItem item, SupportConstraint constraint)
			: base(item, constraint)
		{
		}
	}
}
