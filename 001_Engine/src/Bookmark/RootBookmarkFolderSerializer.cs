/*
 * Serializer for RootBookmarkFolder under the element name "RootFolder". It writes and requires no
 * title, and each load creates a fresh, empty root before the base class adds the children.
 */
using System.Xml;

namespace Engine.Bookmark
{
	internal class RootBookmarkFolderSerializer : BookmarkFolderBaseSerializer
	{
		private const string CXMLNodeName = "RootFolder";

		public RootBookmarkFolderSerializer()
			: base(typeof(RootBookmarkFolder))
		{
			// With this off, the base serializer writes no Title element and skips the title check
			// when loading.
			this.serializeTitle = false;
		}

		/// <summary>
		/// The XML node is not read here; the base serializer fills in the children.
		/// </summary>
		protected override BookmarkFolderBase CreateInstance(System.Xml.XmlNode data)
		{
			return new RootBookmarkFolder();
		}

		protected override XmlElement CreateMainNode(System.Xml.XmlElement parent, BookmarkFolderBase folder)
		{
			return parent.OwnerDocument.CreateElement(RootBookmarkFolderSerializer.CXMLNodeName);
		}


		public override bool CanDeserialize(System.Xml.XmlNode node)
		{
			if (node == null) return false;
			return (node.Name == RootBookmarkFolderSerializer.CXMLNodeName);
		}
	}
}
