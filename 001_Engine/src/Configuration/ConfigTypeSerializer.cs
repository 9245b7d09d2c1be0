using Engine.Operations;

using System;
using System.Xml;

namespace Engine.Configuration
{
    /// <summary>
    /// Klasse, die es ermöglicht bestimmte Typen in Xml-Dokumente abzulegen bzw. von dort neu zu erzeugen.
    /// </summary>
    public abstract class ConfigTypeSerializer
    {
        #region Private member

        private readonly Type type;

        #endregion

        #region Public

        /// <summary>
        /// Gibt an, ob mit dem Serializer eine Instanz des unterstützten Typs aus einem
        /// bereits vorhandenen XmlNode-Element  deserialisiert werden kann.
        /// </summary>
        /// <param name="node">Knoten des Elements</param>
        /// <returns>Mögliche Deserialisierung</returns>
        /// <remarks>
        /// Es ist immer <value>false</value> zurückzugeben, falls
        /// <see cref="ComplexTypeSerializer.DeserializeFromXML(XmlNode, out object)"/>
        /// wegen eines <value>null</value>-node scheitern muss.
        /// </remarks>
        public abstract bool CanDeserialize(XmlNode node);

        #endregion

        #region Public Propertoes

        /// <summary>
        /// Typ, den der Serializer unterstützt.
        /// </summary>
        public Type Type => type;

        #endregion

        #region internal helpers

        /// <summary>
        /// Zugriff auf den Konfigurations-Serialisierungsservice.
        /// </summary>
        protected static IConfigSerializerService Service => Services.Get<IConfigSerializerService>();
        #endregion

        #region Protected member

        /// <summary>
        /// Initialisiert den Serializer
        /// </summary>
        public ConfigTypeSerializer(Type type)
        {
            this.type = type;
        }

        /// <summary>
        /// Fügt dem &lt;node/&gt;-Element ein neues untergeordnetes
        /// Element &lt;name&gt;value&lt;/name&gt; hinzu
        /// </summary>
        /// <param name="parentNode">&lt;node/&gt;</param>
        /// <param name="name">&lt;name&gt;</param>
        /// <param name="value">value</param>
        protected void AppendSimpleElement(XmlNode parentNode, string name, string value)
        {
            XmlElement element = parentNode.OwnerDocument.CreateElement(name);
            if (!string.IsNullOrEmpty(value))
                element.AppendChild(parentNode.OwnerDocument.CreateTextNode(value));
            parentNode.AppendChild(element);
        }

        /// <summary>
        /// Fügt dem &lt;node/&gt;-Element ein neues untergeordnetes
        /// Attribut name="value" hinzu
        /// </summary>
        /// <param name="parentNode">&lt;node/&gt;</param>
        /// <param name="name">name</param>
        /// <param name="value">value</param>
        protected void AppendSimpleAttribute(XmlNode parentNode, string name, string value)
        {
            XmlAttribute attribute = parentNode.OwnerDocument.CreateAttribute(name);
            attribute.Value = value;
            parentNode.Attributes.Append(attribute);
        }

        /// <summary>
        /// Liest den wert eines simplen Elementes aus dem über node angegebenen Element.
        /// </summary>
        /// <param name="node">Element, in dem aus dem ersten untergeordneten XmlText-Element der wert gelesen wird</param>
        /// <param name="defaultValue">Rückgabewert, falls die Informationen fehlen. Darf auch <c>null</c> sein.</param>
        /// <returns>gelesener Wert</returns>
        protected T GetSimpleValueFromElement<T>(XmlNode node, T defaultValue)
        {
            T result = defaultValue;

            // Only a text node that is the first child counts; an element whose first child is a
            // comment or CDATA section falls back to defaultValue.
            XmlText xmlText = node.FirstChild as XmlText;
            if (xmlText != null)
            {
                object value;
                // If conversion fails the default is kept instead of throwing, so malformed
                // settings load as defaults.
                if (TryDeserializeFromString(xmlText.Data, typeof(T), out value))
                    result = (T)value;
            }

            return result;
        }
        #endregion

        #region Public static Serialisation helper

        /// <summary>
        /// Versucht den im ersten Parameter übergebenen Wert in einen String umzuwandeln.
        /// </summary>
        /// <param name="data">Wert, der umgewandelt werden soll.</param>
        /// <param name="value">
        /// Referenz auf einen String, in dem der String-Wert gespeichert werden soll,
        /// falls die Datenumwandlung erfolgreich war und das Ergebnis nicht null ergab.
        /// </param>
        /// <returns>Ergebnis der Datenumwandlung: true = erfolgreich</returns>
        public static bool TrySerializeToString(object data, out string value)
        {
            // value is empty, not null, whenever this returns false.
            value = string.Empty;
            if (data == null)
                return false;

            // Ersten passenden Konvertierer heraussuchen
            Type type = data.GetType();

            // Only simple serializers turn a value into a single string; complex and enumerable
            // types return false here.
            SimpleTypeSerializer serializer = Service.GetSerializerForType(type) as SimpleTypeSerializer;
            if (serializer == null)
                return false;

            return serializer.Serialize(data, out value);
        }

        /// <summary>
        /// Versucht den ersten Parameter-Wert in xmlnode xml umzuwandeln.
        /// </summary>
        /// <param name="parent">XmlNode, in den der Wert abgelegt werden soll.</param>
        /// <param name="data">Wert, der abgelegt werden soll.</param>
        /// <param name="tname">Name des XML-Elements/Attributes, in dem der Wert abgelegt werden soll.</param>
        /// <param name="asAttribute">Dieser wert soll im Attribut tname von parent abgelegt werden.</param>
        /// <param name="defaultValue">
        /// Wert, der beim Laden bei einem nicht vorhandenen Eintrag gelesen wird. Von Defaultawerten abweichende Werte
        /// sollen gespeichert werden, vom Defaultwert abweichende nicht.
        /// </param>
        /// <returns>Ergebnis der Datenumwandlung: true = erfolgreich.</returns>
        public static bool TrySerializeToXML(XmlNode parent, object data, string tname, bool asAttribute, string defaultValue)
        {
            // A null value writes nothing and counts as success, so missing values simply stay
            // absent from the XML.
            if (data == null)
                return true;

            // Ersten passenden Konvertierer heraussuchen
            Type type = data.GetType();
            // The order matters: a type with both a simple and a complex serializer is always
            // written as simple.
            if (Service.HasSimpleSerializer(type))
                return TrySerializeToXMLSimple(parent, data, tname, asAttribute, defaultValue);
            else if (Service.HasComplexSerializer(type))
                return TrySerializeToXMLComplex(parent, data, tname);
            else if (Service.HasEnumerableSerializer(type))
                return TrySerializeToXMLEnumerable(parent, data, tname);
            else
                return false;
        }

        private static bool TrySerializeToXMLSimple(XmlNode parent, object data, string tname, bool asAttribute, string defaultValue)
        {
            if (parent == null || parent.OwnerDocument == null || data == null || string.IsNullOrEmpty(tname))
                return false;

            // Serialisieren
            string value = null;
            if (!TrySerializeToString(data, out value))
                return false;

            // Serialisierter Daten sind identisch zu Default ?
            if (defaultValue != null && string.Compare(defaultValue, value, StringComparison.InvariantCultureIgnoreCase) == 0)
                return false;

            // speichern als Attribut
            if (asAttribute)
            {
                XmlAttribute attribute = parent.OwnerDocument.CreateAttribute(tname);
                attribute.Value = value;
                parent.Attributes.Append(attribute);
            }

            // speichern als <Element>-Attribut
            else
            {
                XmlElement xmlelement = parent.OwnerDocument.CreateElement(tname);
                xmlelement.AppendChild(parent.OwnerDocument.CreateTextNode(value));
                parent.AppendChild(xmlelement);
            }

            return true;
        }

        private static bool TrySerializeToXMLComplex(XmlNode parent, object data, string tname)
        {
            if (parent == null || parent.OwnerDocument == null || data == null || string.IsNullOrEmpty(tname))
                return false;

            // The cast result is not checked; this relies on HasComplexSerializer having matched
            // the same type.
            ComplexTypeSerializer serializer = Service.GetSerializerForType(data.GetType()) as ComplexTypeSerializer;
            XmlElement xmlelement = parent.OwnerDocument.CreateElement(tname);

            // The element is attached only if the serializer succeeds, yet true is returned either
            // way, so a failed nested value is dropped without notice.
            if (serializer.SerializeToXML(data, xmlelement))
                parent.AppendChild(xmlelement);

            return true;
        }

        private static bool TrySerializeToXMLEnumerable(XmlNode parent, object data, string tname)
        {
            if (parent == null || parent.OwnerDocument == null || data == null || string.IsNullOrEmpty(tname))
                return false;

            EnumerationSerializer serializer = Service.GetSerializerForType(data.GetType()) as EnumerationSerializer;
            XmlElement xmlelement = parent.OwnerDocument.CreateElement(tname);

            // As with complex types, a failed enumeration is dropped and true is still returned.
            if (serializer.SerializeToXML(data, xmlelement))
                parent.AppendChild(xmlelement);

            return true;
        }

        /// <summary>
        /// Versucht den ersten Parameter-Wert in xmlnode xml umzuwandeln.
        /// </summary>
        /// <param name="parent">XmlNode, in den der Wert abgelegt werden soll.</param>
        /// <param name="data">Wert, der abgelegt werden soll.</param>
        /// <returns>Ergebnis der Datenumwandlung: true = erfolgreich.</returns>
        public static bool TrySerializeToXML(XmlNode parent, object data)
        {
            if (data == null)
                return true;

            // Ersten passenden Konvertierer heraussuchen
            Type type = data.GetType();
            if (Service.HasSimpleSerializer(type))
                return TrySerializeToXMLSimple(parent, data);
            else if (Service.HasComplexSerializer(type))
                return TrySerializeToXMLComplex(parent, data);
            else if (Service.HasEnumerableSerializer(type))
                return TrySerializeToXMLEnumerable(parent, data);
            else
                return false;
        }

        private static bool TrySerializeToXMLSimple(XmlNode parent, object data)
        {
            if (parent == null || parent.OwnerDocument == null || data == null)
                return false;

            // Serialisieren
            string value = null;
            if (!TrySerializeToString(data, out value))
                return false;

            // Without a name, a simple value becomes a bare text node directly inside parent.
            parent.AppendChild(parent.OwnerDocument.CreateTextNode(value));

            return true;
        }

        private static bool TrySerializeToXMLComplex(XmlNode parent, object data)
        {
            if (parent == null || parent.OwnerDocument == null || data == null)
                return false;

            ComplexTypeSerializer serializer = Service.GetSerializerForType(data.GetType()) as ComplexTypeSerializer;
            // Complex and enumerable values without a name write into parent itself, which must
            // then be an element.
            XmlElement xmlelement = parent as XmlElement;
            if (xmlelement == null)
                return false;

            return serializer.SerializeToXML(data, xmlelement);
        }

        private static bool TrySerializeToXMLEnumerable(XmlNode parent, object data)
        {
            if (parent == null || parent.OwnerDocument == null || data == null)
                return false;

            EnumerationSerializer serializer = Service.GetSerializerForType(data.GetType()) as EnumerationSerializer;
            XmlElement xmlelement = parent as XmlElement;
            if (xmlelement == null)
                return false;

            return serializer.SerializeToXML(data, xmlelement);
        }
        #endregion

        #region Public static Deserialisation helper

        /// <summary>
        /// Konvertiert ein Wert.
        /// </summary>
        /// <param name="data">Wert, der umgewandelt werden soll.</param>
        /// <param name="targetType">Typ, in den der Wert umgewandelt werden soll.</param>
        /// <param name="value">aufnehmende Variable des umgewandelten Wertes.</param>
        /// <returns>Ergebnis der Datenumwandlung</returns>
        public static bool TryDeserializeFromString(string data, Type targetType, out object value)
        {
            value = null;

            if (targetType == null)
                return false;

            // A null string is a valid result only for reference types, where value stays null;
            // value types cannot take null.
            if (data == null)
            {
                if (targetType.IsValueType)
                    return false;
                else
                    return true;
            }

            SimpleTypeSerializer serializer = Service.GetSerializerForType(targetType) as SimpleTypeSerializer;
            if (serializer == null)
                return false;

            return serializer.Deserialize(data, out value);
        }

        /// <summary>
        /// Liest einen Wert aus dem Konfigurationsdokument.
        /// </summary>
        /// <param name="node">Einstiegspunkt im Konfigurationsdokument.</param>
        /// <param name="targetType">Typ, in den der Wert umgewandelt werden soll.</param>
        /// <param name="value">aufnehmende Variable des umgewandelten Wertes.</param>
        /// <returns>Ergebnis der Datenumwandlung</returns>
        public static bool TryDeserializeFromXML(XmlNode node, Type targetType, out object value)
        {
            value = null;

            // Dispatch uses the same order as serialization so a type reads back through the
            // serializer that wrote it.
            if (Service.HasSimpleSerializer(targetType))
                return TryDeserializeFromXMLSimple(node, targetType, out value);
            else if (Service.HasComplexSerializer(targetType))
                return TryDeserializeFromXMLComplex(node, targetType, out value);
            else if (Service.HasEnumerableSerializer(targetType))
                return TryDeserializeFromXMLEnumerable(node, targetType, out value);
            else
                return false;
        }

        private static bool TryDeserializeFromXMLSimple(XmlNode node, Type targetType, out object value)
        {
            value = null;
            if (node == null)
                return false;

            // Text aus Attribut oder Element-Text extrahieren
            string data = null;
            // Simple values are read only from an attribute or a text node; passing the enclosing
            // element gives null data and false.
            if (node is XmlAttribute)
                data = node.Value;
            else if (node is XmlText)
                data = ((XmlText)node).Data;
            if (data == null)
                return false;

            SimpleTypeSerializer serializer = Service.GetSerializerForType(targetType) as SimpleTypeSerializer;
            if (serializer == null)
                return false;

            return serializer.Deserialize(data, out value);
        }

        private static bool TryDeserializeFromXMLComplex(XmlNode node, Type targetType, out object value)
        {
            value = null;
            if (node == null)
                return false;

            ComplexTypeSerializer serializer = Service.GetSerializerForType(targetType) as ComplexTypeSerializer;
            if (serializer == null)
                return false;

            return serializer.DeserializeFromXML(node, out value);
        }

        private static bool TryDeserializeFromXMLEnumerable(XmlNode node, Type targetType, out object value)
        {
            value = null;
            if (node == null)
                return false;

            EnumerationSerializer serializer = Service.GetSerializerForType(targetType) as EnumerationSerializer;
            if (serializer == null)
                return false;

            Type[] genericArguments = null;
            // Arrays pass their element type and generic types their type arguments; any other
            // type passes null to the serializer.
            if (targetType.IsArray)
                genericArguments = new Type[] { targetType.GetElementType() };
            else if (targetType.IsGenericType)
                genericArguments = targetType.GetGenericArguments();

            return serializer.DeserializeFromXML(node, genericArguments, out value);
        }
        #endregion
    }

    /// <summary>
    /// Spezialisierter <see cref="ConfigTypeSerializer"/> zur Serialisiesierung
    /// von Objekten, die komplexe Objekte enthalten können.
    /// </summary>
    public abstract class ComplexTypeSerializer : ConfigTypeSerializer
    {
        #region erzwingt abgeleitete Serializer zu implementieren

        /// <summary>
        /// Zerlegt ein Objekt im ersten Parameter  und speichert es im XmlElement.
        /// </summary>
        /// <param name="data">Wert, der abgelegt werden soll.</param>
        /// <param name="parent">XmlNode, in dem der Wert abgelegt werden soll.</param>
        /// <returns>Ergebnis der Umwandlung</returns>
        public abstract bool SerializeToXML(object data, XmlElement parent);

        /// <summary>
        /// Erzeugt aus einem vorhandenen XmlElement Objekt.
        /// </summary>
        /// <param name="data">XmlElement in dem das Objekt abgelegt wurde.</param>
        /// <param name="value">Objekt, falls die zusammensetzung erfolgreich war.</param>
        /// <returns>Ergebnis der Umwandlung</returns>
        public abstract bool DeserializeFromXML(XmlNode data, out object value);
        #endregion

        #region Protected

        /// <summary>
        /// konstruktor
        /// </summary>
        public ComplexTypeSerializer(Type type)
            : base(type)
        {
        }
        #endregion

        #region Public

        /// <summary>
        /// Default für komplexe Objekte - da die direkte Benutzung von Objektknoten i.d.R.
        /// ausgeschlossen ist.
        /// </summary>
        public override bool CanDeserialize(XmlNode node)
        {
            // Complex types cannot be recognized from a node by default; subclasses override this
            // to claim their element name.
            return false;
        }
        #endregion
    }
}
