/*
 * Maps PanelBookmarkFolder to and from an element named PanelBookmarkFolder by supplying the
 * instance and main element that BookmarkFolderBaseSerializer asks for through its overrides.
 */
using System;
using System.Xml;

namespace Engine.Bookmark
{
	/// <summary>
	/// Serializes panel bookmark folder to xml document.
	/// </summary>
	internal class PanelBookmarkFolderSerializer : BookmarkFolderBaseSerializer
	{
		private const System.String CXMLNodeName = "PanelBookmarkFolder";
		/// <summary>
		/// New instance.
		/// </summary>
		public PanelBookmarkFolderSerializer() : base(typeof(PanelBookmarkFolder))
		{
			// No title is written, since every PanelBookmarkFolder gets its fixed title from its
			// own constructor.
			serializeTitle = false;
		}

		protected override BookmarkFolderBase CreateInstance(System.Xml.XmlNode data)
		{
			return new PanelBookmarkFolder();
		}

		protected override System.Xml.XmlElement CreateMainNode(System.Xml.XmlElement parent, BookmarkFolderBase folder)
		{
			return parent.OwnerDocument.CreateElement(CXMLNodeName);
		}

		/// <summary>
		/// Matching goes by element name only.
		/// </summary>
		public override Boolean CanDeserialize(XmlNode node)
		{
			if (node == null)
				return false;
			return node.Name == CXMLNodeName;
		}
	}
}
