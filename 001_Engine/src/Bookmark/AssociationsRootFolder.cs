namespace Engine.Bookmark
{
	/// <summary>
	/// An association folder found in the bookmark tree by the ID "associations"; it holds the
	/// association items and folders that <see cref="AssociationServices.GetMyAssociationsFor"/>
	/// chooses from.
	/// </summary>
	public class AssociationsRootFolder : AssociationFolder
	{
		/// <summary>
		/// The ID that <see cref="IBookmarkService.GetBookmark"/> is asked for.
		/// </summary>
		public const string CID = "associations";

		public AssociationsRootFolder()
			: base(CID)
		{
		}

		public override BookmarkItemBase Clone()
		{
			AssociationsRootFolder clone = new AssociationsRootFolder();
			clone.CloneDataFrom(this);
			return clone;
		}
	}
}
