namespace Engine.Bookmark
{
	using System.Xml;

	/// <summary>
	/// A bookmark item which is used for storing unknown bookmark items (without a <see cref="BookmarkBehaviorBase"/>.)
	/// </summary>
	public class UnknownBookmark : BookmarkItemBase
	{
		#region Properties & members

		/// <summary>
		/// Holds the Node_field.
		/// </summary>
		private XmlNode node = null;

		/// <summary>
		/// Gets or sets the node that represents the bookmark in the bookmark config file.
		/// </summary>
		/// <value>The node.</value>
		public XmlNode Node
		{
			get { return this.node; }
			set { this.node = value; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UnknownBookmark"/> class.
		/// </summary>
		public UnknownBookmark()
		{
			this.title = " << Unknown bookmark >> ";
		}
		#endregion

		#region Public and overridden methods

		public override BookmarkItemBase Clone()
		{
			var clone = new UnknownBookmark();
			clone.CloneDataFrom(this);
			return clone;
		}

		#endregion

		protected override void CloneDataFrom(BookmarkItemBase copyFrom)
		{
			base.CloneDataFrom(copyFrom);
			// Throws InvalidCastException unless copyFrom is an UnknownBookmark; Clone always
			// passes one.
			var cc = (UnknownBookmark)copyFrom;
			// The XmlNode reference is shared, not copied, so changes to the node show in both
			// bookmarks.
			this.node = cc.node;
		}
	}
}
