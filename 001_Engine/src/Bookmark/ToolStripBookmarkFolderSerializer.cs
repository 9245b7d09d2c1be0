using System.Xml;

namespace Engine.Bookmark
{
	/// <summary>
	/// Serializes/Deserializes <see cref="ToolStripBookmarkFolder"/> instances; the ID that ties the
	/// folder to its toolstrip settings is kept in an attribute.
	/// </summary>
	internal class ToolStripBookmarkFolderSerializer : BookmarkFolderBaseSerializer
	{
		private const string CXMLNodeName = "ToolStripBookmarkFolder";
		private const string CXMLIDAttribute = "ID";

		public ToolStripBookmarkFolderSerializer()
			: base(typeof(ToolStripBookmarkFolder))
		{
		}

		/// <summary>
		/// A node without an ID gives no folder, since no toolstrip could find it.
		/// </summary>
		protected override BookmarkFolderBase CreateInstance(XmlNode data)
		{
			XmlAttribute attrID = data.Attributes[CXMLIDAttribute];
			if (attrID == null || string.IsNullOrEmpty(attrID.Value))
				return null;

			return new ToolStripBookmarkFolder(attrID.Value);
		}

		protected override XmlElement CreateMainNode(XmlElement parent, BookmarkFolderBase folder)
		{
			ToolStripBookmarkFolder source = folder as ToolStripBookmarkFolder;
			if (source == null)
				return null;

			XmlElement element = parent.OwnerDocument.CreateElement(CXMLNodeName);
			XmlAttribute id = parent.OwnerDocument.CreateAttribute(CXMLIDAttribute);
			id.Value = source.ID;
			element.Attributes.Append(id);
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
