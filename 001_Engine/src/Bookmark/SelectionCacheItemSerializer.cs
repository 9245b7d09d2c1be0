/*
 * Writes a SelectionCacheItem as a "SelectionCacheItem" element holding one "Target" element with
 * the target as text. Reading it back takes the text of the first Target element.
 */
using System.Xml;
using Engine.Configuration;

namespace Engine.Bookmark
{
	internal class SelectionCacheItemSerializer : ComplexTypeSerializer
	{
		private const string CXMLNodeName = "SelectionCacheItem";
		private const string CXMLTargetNodeName = "Target";

		public SelectionCacheItemSerializer()
			: base(typeof(SelectionCacheItem))
		{
		}


		public override bool SerializeToXML(object data, System.Xml.XmlElement parent)
		{
			if (parent == null || parent.OwnerDocument == null) return false;
			SelectionCacheItem item = data as SelectionCacheItem;
			if (item == null) return false;
			XmlDocument doc = parent.OwnerDocument;

			XmlElement node = doc.CreateElement(CXMLNodeName);
			var target = doc.CreateElement(CXMLTargetNodeName);
			// The target is written as a text node, so XmlDocument escapes characters such as '<'
			// itself.
			var targetF = doc.CreateTextNode(item.Target);

			target.AppendChild(targetF);

			node.AppendChild(target);

			parent.AppendChild(node);
			return true;
		}

		public override bool DeserializeFromXML(System.Xml.XmlNode data, out object value)
		{
			value = null;
			if (data == null) return false;

			SelectionCacheItem nItem = new SelectionCacheItem();

			foreach (XmlNode singleChild in data.ChildNodes)
			{
				// Only elements are checked, so comments and whitespace between them are skipped.
				if (!(singleChild is XmlElement)) continue;
				if (singleChild.Name == CXMLTargetNodeName)
				{
					XmlText target = singleChild.FirstChild as XmlText;
					// Setting Target also sets the item's title to the same text.
					if (target != null) nItem.Target = target.Data;
					// Reading stops at the first Target element, even when it has no text.
					break;
				}
			}

			// An item without a target is rejected, so the folder serializer skips it.
			if (string.IsNullOrEmpty(nItem.Target)) return false;
			value = nItem;
			return true;
		}


		public override bool CanDeserialize(System.Xml.XmlNode node)
		{
			if (node == null) return false;
			return (node.Name == SelectionCacheItemSerializer.CXMLNodeName);
		}
	}
}
