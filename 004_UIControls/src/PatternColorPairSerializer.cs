/*
 * Converts a PatternColorPair to and from an XML element shaped like <PatternColorPair ID=".."
 * Delimeter=".."><Color>..</Color><Pattern>..</Pattern></PatternColorPair>. Both directions borrow
 * the Color serializer registered with ConfigTypeSerializer.Service to turn the color into text
 * and back. Each method returns false on any failure rather than throwing.
 */
using System.Drawing;
using System.Xml;

using Engine;
using Engine.Configuration;


namespace UIControls
{
    // a converter for converting the PatternColorPair 
    public class PatternColorPairSerializer : ComplexTypeSerializer
    {
        #region Constants

        private const string CBaseNodeName = "PatternColorPair";
        private const string CIDAttr = "ID";
        private const string CDelimeter = "Delimeter";
        private const string CPattern = "Pattern";
        private const string CColor = "Color";
        #endregion

        #region ctor

        // constructor
        public PatternColorPairSerializer()
         : base(typeof(PatternColorPair))
        { }
        #endregion

        #region Implement ComplexTypeSerializer

        public override bool SerializeToXML(object data, XmlElement parent)
        {
            // Nothing is written to parent before the final append, so a false return leaves
            // parent unchanged.
            if (data == null || parent == null)
                return false;

            PatternColorPair p = data as PatternColorPair;
            if (p == null)
                return false;

            XmlDocument doc = parent.OwnerDocument;
            if (doc == null)
                return false;

            SimpleTypeSerializer colorSerializer = ConfigTypeSerializer.Service.GetSerializerForType(typeof(Color)) as SimpleTypeSerializer;
            if (colorSerializer == null)
                return false;

            // the Pattern will be stored with its values in the uper level, if nessesary
            XmlElement baseNode = doc.CreateElement(CBaseNodeName);

            // ID
            XmlAttribute idAttr = doc.CreateAttribute(CIDAttr);
            idAttr.Value = p.ID;
            baseNode.Attributes.Append(idAttr);

            // The delimiter attribute is written only when it differs from ";". On reading, a
            // missing attribute leaves whatever delimiter the new pair starts with.
            if (p.Delimeter != ";")
            {
                // Delimeter
                XmlAttribute delimeterAttr = doc.CreateAttribute(CDelimeter);
                delimeterAttr.Value = p.Delimeter;
                baseNode.Attributes.Append(delimeterAttr);
            }   // if delimeter not default end

            XmlElement colorNode = doc.CreateElement(CColor);
            string colorStr = string.Empty;
            // The color text comes from the shared Color serializer, so the stored format matches
            // other colors in the configuration.
            if (colorSerializer.Serialize(p.Color, out colorStr) == false)
                return false;

            colorNode.AppendChild(doc.CreateTextNode(colorStr));
            baseNode.AppendChild(colorNode);

            XmlElement patternsNode = doc.CreateElement(CPattern);
            patternsNode.AppendChild(doc.CreateTextNode(p.Patterns));
            baseNode.AppendChild(patternsNode);

            parent.AppendChild(baseNode);
            return true;
        }   // SerializeToXML() end


        /// <summary>
        /// On any false return, value stays null.
        /// </summary>
        public override bool DeserializeFromXML(System.Xml.XmlNode data, out object value)
        {
            value = null;
            if (data == null)
                return false;

            // converter for color
            SimpleTypeSerializer colorSerializer = ConfigTypeSerializer.Service.GetSerializerForType(typeof(Color)) as SimpleTypeSerializer;
            if (colorSerializer == null)
                return false;

            // error checking and correction
            string id = string.Empty;
            if (data.Attributes[CIDAttr] != null)
                id = data.Attributes[CIDAttr].Value;

            // A missing or empty ID attribute uses the parameterless constructor instead of an
            // empty ID.
            PatternColorPair pair = string.IsNullOrEmpty(id) ? new PatternColorPair() : new PatternColorPair(id);

            if (data.Attributes[CDelimeter] != null)
                pair.Delimeter = data.Attributes[CDelimeter].Value;

            // Child elements with other names, and non-element nodes, are skipped. A missing
            // Pattern or Color element leaves the pair's defaults.
            foreach (XmlNode node in data.ChildNodes)
            {
                if (node is XmlElement == false)
                    continue;

                if (node.Name == CPattern)
                {
                    // Pattern and Color must each hold exactly one text node (an empty Pattern
                    // may hold none); any other content fails the whole pair.
                    if (node.ChildNodes.Count == 0)
                    {
                        pair.Patterns = string.Empty;
                        continue;
                    }
                    // For example, a Pattern holding a comment next to its text has two child
                    // nodes and fails the read.
                    if (node.ChildNodes.Count != 1)
                        return false;

                    XmlText text = node.ChildNodes[0] as XmlText;
                    if (text == null)
                        return false;

                    pair.Patterns = text.Data;
                }   // if pattern node end
                else if (node.Name == CColor)
                {
                    if (node.ChildNodes.Count != 1)
                        return false;

                    XmlText text = node.ChildNodes[0] as XmlText;
                    if (text == null)
                        return false;

                    object c = null;
                    if (colorSerializer.Deserialize(text.Data, out c) == false)
                        return false;

                    // A serializer result that is not a Color is treated as a failure rather than
                    // being skipped.
                    if (c is Color)
                        pair.Color = (Color)c;
                    else
                        return false;
                }   // if color node end
            }   // foreach node end

            value = pair;

            return true;
        }
        #endregion
    }   // class PatternColorPairSerializer end
}   // namespace end
