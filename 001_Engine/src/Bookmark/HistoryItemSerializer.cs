using System.Xml;

using Engine.Configuration;


namespace Engine.Bookmark
{
    /// <summary>
    /// Serialized/Deserializes <see cref="HistoryItem"/> instances.
    /// </summary>
    internal class HistoryItemSerializer : ComplexTypeSerializer
    {
        #region - Constants -

        private const string CXMLNodeName = "HistoryItem";
        private const string CXMLTargetNodeName = "Target";

        #endregion

        #region - Constructor -

        /// <summary>
        /// Creates an instance of <see cref="HistoryItemSerializer"/>.
        /// </summary>
        public HistoryItemSerializer()
            : base(typeof(HistoryItem))
        {
        }

        #endregion

        #region - ComplexTypeSerializer Members -

         /// <summary>
        /// Serialize data to XML.
        /// </summary>
        /// <param name="data">instance of BookmarkItem</param>
        /// <param name="parent">Xml node which will hold our data</param>
        /// <returns><c>true</c> if serialization is successful</returns>
        public override bool SerializeToXML(object data, XmlElement parent)
        {
            if (parent == null)
                return false;

            // Accepts any BookmarkItem, not only HistoryItem; anything else is refused with false
            // and nothing is written.
            BookmarkItem item = data as BookmarkItem;
            if (item == null)
                return false;

            // Nodes must come from the parent's own document, or AppendChild would throw.
            XmlDocument doc = parent.OwnerDocument;

            // <HistoryItem ...>
            XmlElement mainNode = doc.CreateElement(CXMLNodeName);
            // <Target>...</Target>
            XmlElement targetNode = doc.CreateElement(CXMLTargetNodeName);
            // Only the target is written, so no other data of the item survives a round trip.
            XmlText txtTargetPath = doc.CreateTextNode(item.Target);
            targetNode.AppendChild(txtTargetPath);
            mainNode.AppendChild(targetNode);

            // </HistoryItem>
            parent.AppendChild(mainNode);

            return true;
        }

        /// <summary>
        /// Deserialize data from xml. 
        /// </summary>
        /// <param name="data">Xml node that holds our data.</param>
        /// <param name="value">The instance that will hold our data.</param>
        /// <returns><c>true</c> if operation successful</returns>
        public override bool DeserializeFromXML(XmlNode data, out object value)
        {
            // Value stays null on every failed path.
            value = null;
            if (data == null)
                return false;

            // <HistoryItem...>
            BookmarkItem item = new HistoryItem();

            // Comments and whitespace are skipped; the first Target element ends the search even
            // when it holds no text.
            foreach (XmlNode child in data.ChildNodes)
            {
                if (!(child is XmlElement))
                    continue;

                // <Target>...</Target>
                if (child.Name == CXMLTargetNodeName)
                {
                    // A Target with no text, or whose first child is not plain text, leaves the
                    // target unset.
                    XmlText txt = child.FirstChild as XmlText;
                    if (txt != null)
                        item.Target = txt.Data;
                    break;
                }
            }

            // An item with no target is rejected rather than returned empty.
            if (string.IsNullOrEmpty(item.Target))
                return false;

            // </HistoryItem>
            value = item;
            return true;
        }

        /// <summary>
        /// Indicates if this serializer can deserialize at nominated node.
        /// </summary>
        /// <param name="node">The node</param>
        /// <returns><c>true</c> if serializer can deserialize it.</returns>
        public override bool CanDeserialize(XmlNode node)
        {
            if (node == null)
                return false;

            // The match is on the exact, case-sensitive element name.
            return node.Name == CXMLNodeName;
        }

        #endregion
    }

}
