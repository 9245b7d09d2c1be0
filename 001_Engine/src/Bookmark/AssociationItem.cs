namespace Engine.Bookmark
{
	public class AssociationItem : BookmarkItemBase
	{
		/// <summary>
		/// Gets or sets the ApplicationPath, where the association item points to.
		/// </summary>
        public string ApplicationPath { get; set; }

		/// <summary>
		/// Gets or sets the CommandLineFormat that is used when the item should be verbed.
		/// </summary>
        public string CommandLineFormat { get; set; }

		/// <summary>
		/// Gets or sets the Order of the AssociationItem. Is only important
		/// when using a folder to carry around association items. Otherwise this value will have no influence.
		/// </summary>
        public ushort Order { get; set; }
    }
}
