using System.Xml;

namespace Engine.Bookmark
{
	/// <summary>
	/// Serializes/Deserializes <see cref="HistoryFolder"/> instances with their Index. The history of
	/// the panels is written only when the SaveHistory option is set; the root history folder is
	/// always written.
	/// </summary>
	internal class HistoryFolderSerializer : BookmarkFolderBaseSerializer
	{
		private const string CXMLNodeName = "HistoryFolder";
		private const string CXMLIndexAttribute = "Index";

		public HistoryFolderSerializer()
			: base(typeof(HistoryFolder))
		{
		}

		/// <summary>
		/// Like the selection cache, a panel history left out by the option still counts as
		/// written, so it is simply gone on the next load.
		/// </summary>
		public override bool SerializeToXML(object data, XmlElement parent)
		{
			HistoryFolder folder = data as HistoryFolder;
			if (folder == null)
				return false;

			HistoryFolderBehavior behavior = Services.Get<IBookmarkService>().GetBehaviorFor<HistoryFolder>() as HistoryFolderBehavior;
			if (behavior == null)
				return false;

			HistoryOptions options = behavior.Options;
			if (folder.Index == HistoryFolderBehavior.CRootHistoryFolderID
				|| (options != null && options.SaveHistory))
				return base.SerializeToXML(data, parent);

			return true;
		}

		/// <summary>
		/// The Index attribute is required; the title is read afterwards by the base class.
		/// </summary>
		protected override BookmarkFolderBase CreateInstance(XmlNode data)
		{
			XmlAttribute attr = data.Attributes[CXMLIndexAttribute];
			if (attr == null || string.IsNullOrEmpty(attr.Value))
				return null;

			object index;
			if (!TryDeserializeFromString(attr.Value, typeof(int), out index) || !(index is int))
				return null;

			return new HistoryFolder((int)index);
		}

		protected override XmlElement CreateMainNode(XmlElement parent, BookmarkFolderBase folder)
		{
			HistoryFolder source = folder as HistoryFolder;
			if (source == null)
				return null;

			string index;
			if (!TrySerializeToString(source.Index, out index))
				return null;

			XmlElement element = parent.OwnerDocument.CreateElement(CXMLNodeName);
			XmlAttribute attr = parent.OwnerDocument.CreateAttribute(CXMLIndexAttribute);
			attr.Value = index;
			element.Attributes.Append(attr);
			return element;
		}

		public override bool CanDeserialize(XmlNode node)
		{
			if (node == null)
				return false;
			return node.Name == CXMLNodeName;
		}
	}
}
