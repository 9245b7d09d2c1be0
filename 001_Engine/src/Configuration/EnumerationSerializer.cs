/*
 * Base for collection serializers: writes any IEnumerable as a list element with one item element
 * per entry, and reads such a node back into an ArrayList of the first item type. Subclasses
 * rename the list element in their constructors. They then either turn the ArrayList into their
 * own collection type or replace the XML layout entirely. Each entry is written and parsed through
 * the shared ConfigTypeSerializer helpers.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Xml;

namespace Engine.Configuration
{
    public abstract class EnumerationSerializer : ConfigTypeSerializer
    {
        /// <summary>
        /// Default element names, which derived constructors may overwrite before use, for example
        /// with "Array" or "Dictionary".
        /// </summary>
        protected string xmlListNodeName = "List";
        protected string xmlItemNodeName = "Item";

        public EnumerationSerializer(Type type) : base(type)
        {
        }

        public virtual bool SerializeToXML(object data, XmlElement parent)
        {
            if (parent == null) return false;
            if (data == null || parent.OwnerDocument == null) return false;
            if (!(data is IEnumerable)) return false;

            XmlElement listNode = parent.OwnerDocument.CreateElement(this.xmlListNodeName);
            foreach (object element in (IEnumerable)data)
            {
                // Each element becomes an "Item" child of the list node. The helper's result is
                // ignored, so the list node is appended regardless.
                ConfigTypeSerializer.TrySerializeToXML(listNode, element, this.xmlItemNodeName, false, null);
            }
            parent.AppendChild(listNode);
            return true;
        }

        public virtual bool DeserializeFromXML(XmlNode data, Type[] listItemTypes, out object value)
        {
            value = null;
            if (data == null) return false;
            // The node passed here must itself be the list element, whereas CanDeserialize tests a
            // node's first child.
            if (data.Name != this.xmlListNodeName) return false;

            foreach (Type listItemType in listItemTypes)
            {
                if (!ConfigTypeSerializer.Service.HasSerializer(listItemType)) return false;
            }

            ArrayList outList = new ArrayList();
            // The empty list is assigned before parsing, so the out value is a list even when no
            // item parses.
            value = outList;

            foreach (XmlNode node in data.ChildNodes)
            {
                if (!(node is XmlElement)) continue;
                if (node.Name != this.xmlItemNodeName) continue;
                // Items without exactly one child node are skipped. The single child is parsed as
                // the first item type; the other type arguments are only checked for serializers.
                if (node.ChildNodes.Count != 1) continue;

                object objToAdd = null;
                if (ConfigTypeSerializer.TryDeserializeFromXML(node.ChildNodes[0], listItemTypes[0], out objToAdd))
                {
                    // Failed or null items are left out, so the result can hold fewer entries than
                    // the XML has Item elements.
                    if (objToAdd != null) outList.Add(objToAdd);
                }
            }
            return true;
        }

        public override bool CanDeserialize(XmlNode node)
        {
            if (node == null) return false;
            if (node.FirstChild != null && node.FirstChild.Name == this.xmlListNodeName) return true;
            return false;
        }

        private Type GetGenericsListType(Type type)
        {
            if (type == null) return null;
            if (!type.IsGenericType) return null;

            Type[] genericTypes = type.GetGenericArguments();
            if (genericTypes.Length != 1) return null;

            return genericTypes[0];
        }
    }
}
