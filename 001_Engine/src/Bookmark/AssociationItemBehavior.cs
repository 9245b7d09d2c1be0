/*
 * Describes association bookmarks to the bookmark framework: users can create them, their title is
 * editable, and each request builds a fresh AssociationItem.
 */
namespace Engine.Bookmark
{
	/// <summary>
	/// Defines behaviors of association bookmarks.
	/// </summary>
	sealed internal class AssociationItemBehavior : BookmarkBehaviorBase
	{
		public AssociationItemBehavior()
			: base(typeof(AssociationItem))
		{
			IsTitleReadOnly = false;
			CanUserCreate = true;
		}
		public override BookmarkItemBase CreateInstance()
		{
			return new AssociationItem();
		}
	}
}
