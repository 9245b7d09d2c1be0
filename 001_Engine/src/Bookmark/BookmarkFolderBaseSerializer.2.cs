using System.Xml;
using Engine.Configuration;
using Engine.DataItems;

namespace Engine.Bookmark
{
	internal abstract class BookmarkFolderBaseSerializer : ComplexTypeSerializer
	{
		private const string CXMLChildrenNodeName = "Children";
		protected bool serializeTitle = true;

		protected BookmarkFolderBaseSerializer(System.Type type)
			: base(type)
		{
		}


		public override bool SerializeToXML(object data, System.Xml.XmlElement parent)
		{
			if (parent == null || parent.OwnerDocument == null) return false;
			BookmarkFolderBase folder = data as BookmarkFolderBase;
			if (folder == null) return false;
			XmlDocument doc = parent.OwnerDocument;

			XmlElement node = this.CreateMainNode(parent, folder);
			if (this.serializeTitle) XmlAssistant.AppendToElement(node, BookmarkSerialization.CXMLTitleNodeName, folder.Title);

			XmlElement children = doc.CreateElement(CXMLChildrenNodeName);

			var flist = folder.GetChildren();
			ComplexTypeSerializer bbSer;
			foreach (var item in flist)
			{
				if (item is FolderItem) continue;
				bbSer = ConfigurationManager.Instance.GetComplexTypeSerializer(item.GetType());
				if (bbSer == null) continue;
				if (!bbSer.SerializeToXML(item, children)) continue;
			}

			//empty folders are not needed and may cause problems
			if (children.HasChildNodes) node.AppendChild(children);
			return true;
		}

		public override bool DeserializeFromXML(System.Xml.XmlNode data, out object value)
		{
			value = null;
			if (data == null) return false;

			BookmarkFolderBase folder = this.CreateInstance(data);
			if (folder == null) return false;

			BookmarkFolderBase nextFolder;
			BookmarkItemBase nextItem;
			XmlNode childNode;

			ComplexTypeSerializer serializer;

			SelectionCacheItem sItem = null;

			var nodes = data.SelectNodes(string.Format("{0}/*", CXMLChildrenNodeName));
			foreach (XmlNode single in nodes)
			{
				if (this.serializeTitle && single.Name == BookmarkSerialization.CXMLTitleNodeName) folder.Title = XmlAssistant.GetFirstTextValueFromElement((XmlElement)single);
				childNode = single;
				serializer = ConfigurationManager.Instance.GetComplexTypeSerializerForXML(childNode);
				if (serializer == null)
				{
#if (DEBUG)
					System.Diagnostics.Debug.WriteLine("Serializer not found for: " + childNode.OuterXml);
#endif
					continue;
				}

				if (serializer is BookmarkFolderBaseSerializer)
				{
					if (!serializer.DeserializeFromXML(childNode, out value)) continue;
					nextFolder = (BookmarkFolderBase)value;
					if (nextFolder == null) continue;
					folder.Add(nextFolder);
				}
				else if (serializer is BookmarkItemBaseSerializer)
				{
					if (!serializer.DeserializeFromXML(childNode, out value)) continue;
					nextItem = (BookmarkItemBase)value;
					if (nextItem == null) continue;
					folder.Add(nextItem);
				}
				else if (serializer is SelectionCacheItemSerializer)
				{
					if (!serializer.DeserializeFromXML(childNode, out value)) continue;
					sItem = (SelectionCacheItem)value;
					if (sItem == null) continue;
				}
			}

			if (this.serializeTitle && folder.Title == null) return false;
			value = folder;
			return true;
		}

		protected abstract XmlElement CreateMainNode(XmlElement parent, BookmarkFolderBase folder);

		protected abstract BookmarkFolderBase CreateInstance(XmlNode data);
	}
}
