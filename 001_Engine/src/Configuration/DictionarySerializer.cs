/*
 * Writes a Dictionary<K,V> as a "Dictionary" element with one "Item" per entry, each holding a Key
 * child and a Value child produced by the shared ConfigTypeSerializer helpers, and reads that
 * shape back. Both directions refuse to work unless a serializer exists for every type argument.
 * Writing finds the Key and Value getters by reflection on the first pair and reuses them. Reading
 * builds the dictionary by reflection from the given type arguments and skips entries that fail to
 * parse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace Engine.Configuration
{
    internal class DictionarySerializer : EnumerationSerializer
    {
        private const string CListNodeName = "Dictionary";
        private const string CKey = "Key";
        private const string CValue = "Value";

        /// <summary>
        /// Passes the open generic Dictionary&lt;,&gt; to the base, since the concrete key and
        /// value types come from the data or from the requested type arguments.
        /// </summary>
        public DictionarySerializer() : base(typeof(Dictionary<,>))
        {
            this.xmlListNodeName = CListNodeName;
        }

        public override bool SerializeToXML(object data, XmlElement parent)
        {
            if (parent == null) return false;
            if (data == null || parent.OwnerDocument == null) return false;

            Type dataType = data.GetType();
            // Only an exact Dictionary<,> is accepted. A derived class fails, either because it is
            // not generic or because its generic definition differs.
            if (!dataType.IsGenericType) return false;
            if (dataType.GetGenericTypeDefinition() != typeof(Dictionary<,>)) return false;

            Type[] genericTypes = dataType.GetGenericArguments();
            if (genericTypes.Length != 2) return false;

            Type keyType = genericTypes[0];
            Type valType = genericTypes[1];
            if (!ConfigTypeSerializer.Service.HasSerializer(keyType) || !ConfigTypeSerializer.Service.HasSerializer(valType)) return false;

            XmlElement dictNode = parent.OwnerDocument.CreateElement(this.xmlListNodeName);
            
            // The getters are looked up once, on the first entry, and cached for the loop. An
            // empty dictionary never looks them up and still writes an empty "Dictionary" element.
            MethodInfo keyPropMI = null;
            MethodInfo valPropMI = null;
            foreach (object element in (IEnumerable)data)
            {
                if (keyPropMI == null)
                {
                    if (!TryGetMethodInfo(element.GetType(), CKey, out keyPropMI)) return false;
                }
                if (valPropMI == null)
                {
                    if (!TryGetMethodInfo(element.GetType(), CValue, out valPropMI)) return false;
                }

                XmlElement keyValPair = parent.OwnerDocument.CreateElement(this.xmlItemNodeName);
                // Invoke with a null argument list calls the parameterless KeyValuePair getter on
                // the boxed element.
                object key = keyPropMI.Invoke(element, null);
                object val = valPropMI.Invoke(element, null);
                // The return values of both calls are ignored, so the item is appended whatever
                // they report.
                ConfigTypeSerializer.TrySerializeToXML(keyValPair, key, CKey, false, null);
                ConfigTypeSerializer.TrySerializeToXML(keyValPair, val, CValue, false, null);
                dictNode.AppendChild(keyValPair);
            }
            parent.AppendChild(dictNode);
            return true;
        }

        public override bool DeserializeFromXML(XmlNode data, Type[] listItemTypes, out object value)
        {
            value = null;
            if (data == null) return false;
            if (data.Name != this.xmlListNodeName) return false;

            // Every type argument must have a serializer, which for a dictionary means the key
            // type and the value type.
            foreach (Type listItemType in listItemTypes)
            {
                if (!ConfigTypeSerializer.Service.HasSerializer(listItemType)) return false;
            }

            IDictionary outDict = this.GetInstance(listItemTypes);

            foreach (XmlNode node in data.ChildNodes)
            {
                if (!(node is XmlElement)) continue;
                if (node.Name != this.xmlItemNodeName) continue;
                // An item must have exactly two child nodes, key first and value second. Any extra
                // child node, such as a comment, changes the count and the item is skipped.
                if (node.ChildNodes.Count != 2) continue;

                object objToAddKey = null;
                object objToAddVal = null;
                // The content parsed is the first child of the key and value elements, not the
                // elements themselves. Their names are not checked, only their position.
                bool parsedKey = ConfigTypeSerializer.TryDeserializeFromXML(node.ChildNodes[0].FirstChild, listItemTypes[0], out objToAddKey);
                bool parsedVal = ConfigTypeSerializer.TryDeserializeFromXML(node.ChildNodes[1].FirstChild, listItemTypes[1], out objToAddVal);

                // Entries whose key or value fails to parse, or parses to null, are dropped
                // instead of failing the whole dictionary.
                if (!parsedKey || !parsedVal || (objToAddKey == null) || (objToAddVal == null)) continue;

                // IDictionary.Add throws ArgumentException for a key already present, and that
                // exception is not caught here.
                outDict.Add(objToAddKey, objToAddVal);
            }
            value = outDict;

            return true;
        }

        /// <summary>
        /// Closes Dictionary&lt;,&gt; over the given types and calls its parameterless constructor.
        /// A wrong number of types makes MakeGenericType throw, and the catch turns that into null.
        /// </summary>
        protected IDictionary GetInstance(Type[] innerTypes)
        {
            try
            {
                Type listType = typeof(Dictionary<,>).MakeGenericType(innerTypes);
                if (listType == null) return null;
                ConstructorInfo listCI = listType.GetConstructor(Type.EmptyTypes);
                if (listCI == null) return null;
                return listCI.Invoke(null) as IDictionary;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Finds a public instance property by name and hands back its getter. It returns false
        /// only when the property does not exist.
        /// </summary>
        private bool TryGetMethodInfo(Type kvpType, string propName, out MethodInfo propertyMI)
        {
            propertyMI = null;
            PropertyInfo propInfo = kvpType.GetProperty(propName, BindingFlags.Instance | BindingFlags.Public);
            if (propInfo == null) return false;
            propertyMI = propInfo.GetGetMethod();
            return true;
        }
    }
}
