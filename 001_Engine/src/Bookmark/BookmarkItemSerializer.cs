/*
 * Converts a BookmarkItem to and from an XML element named BookmarkItem. The title and bookmark
 * type are stored as attributes, and the target is stored as the text of a Target child element.
 * The serializer is registered for the BookmarkItem type, and CanDeserialize lets a lookup choose
 * it by element name alone. Missing or wrong input is reported by returning false, not by
 * throwing.
 */
#region using

using System;
using System.Xml;

using Engine.Configuration;

#endregion

namespace Engine.Bookmark
{
    internal class BookmarkItemSerializer : ComplexTypeSerializer
    {
        private const string CXMLNodeName = "BookmarkItem";
        private const string CXMLTitleAttribute = "Title";
        private const string CXMLTypeAttribute = "Type";
        private const string CXMLTargetNodeName = "Target";

        public BookmarkItemSerializer()
            : base(typeof(BookmarkItem))
        { }

        public override bool SerializeToXML(object data, XmlElement parent)
        {
            if (parent == null) return false;
            BookmarkItem item = data as BookmarkItem;
            if (item == null) return false;

            XmlDocument doc = parent.OwnerDocument;
            XmlElement itemNode = doc.CreateElement(CXMLNodeName);
            XmlAttribute titleAttribute = doc.CreateAttribute(CXMLTitleAttribute);
            titleAttribute.Value = item.Title;
            itemNode.Attributes.Append(titleAttribute);
            string typeString;
            // The Type attribute is written only when the type converts to a string, yet reading
            // requires it, so such an element cannot be read back.
            if (TrySerializeToString(item.Type, out typeString))
            {
                XmlAttribute typeAttribute = doc.CreateAttribute(CXMLTypeAttribute);
                typeAttribute.Value = typeString;
                itemNode.Attributes.Append(typeAttribute);
            }
            XmlElement targetNode = doc.CreateElement(CXMLTargetNodeName);
            XmlText targetText = doc.CreateTextNode(item.Target);
            targetNode.AppendChild(targetText);
            itemNode.AppendChild(targetNode);
            parent.AppendChild(itemNode);
            return true;
        }

        public override bool DeserializeFromXML(XmlNode data, out object value)
        {
            value = null;
            if (data == null) return false;

            BookmarkItem item = new BookmarkItem();

            // Title and Type are both required when reading. A missing or empty value for either,
            // or a type string that does not parse as BookmarkType, returns false and leaves value
            // null.
            XmlAttribute titleAttribute = data.Attributes[CXMLTitleAttribute];
            if (titleAttribute == null) return false;
            string title = titleAttribute.Value;
            if (string.IsNullOrEmpty(title)) return false;
            item.Title = title;

            XmlAttribute typeAttribute = data.Attributes[CXMLTypeAttribute];
            if (typeAttribute == null) return false;
            string typeString = typeAttribute.Value;
            if (string.IsNullOrEmpty(typeString)) return false;
            object type;
            if (!TryDeserializeFromString(typeString, typeof(BookmarkType), out type)) return false;
            item.Type = (BookmarkType)type;

            // Only the first Target element is used. If it is empty or its first child is not
            // text, Target keeps the new item's default and reading still succeeds.
            foreach (XmlNode node in data.ChildNodes)
            {
                if (!(node is XmlElement)) continue;
                if (node.Name != CXMLTargetNodeName) continue;
                XmlText targetText = node.FirstChild as XmlText;
                if (targetText != null) item.Target = targetText.Data;
                break;
            }

            value = item;
            return true;
        }

        public override bool CanDeserialize(XmlNode node)
        {
            if (node == null) return false;
            return node.Name == CXMLNodeName;
        }
    }
}
