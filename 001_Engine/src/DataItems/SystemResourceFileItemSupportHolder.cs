
namespace Engine.DataItems
{
	/// <summary>
	/// Implements a GenericItemSupport holder that stands everytime for a working 
	/// file system support implementation.
	/// </summary>
	public class SystemResourceFileItemSupportHolder : GenericItemSupportHolderBase, IFileSupport
	{
		/// <summary>
		/// Creates an instance of SystemResourceFileItemSupportHolder.
		/// </summary>
		public SystemResourceFileItemSupportHolder(IZenItem item, SupportConstraint constraint)
			: base(item, constraint)
		{
		}
	}
}
