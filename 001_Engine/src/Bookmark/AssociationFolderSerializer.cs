using System.Xml;


namespace Engine.Bookmark
{
    /// <summary>
    /// Serialized/Deserializes <see cref="AssociationFolder"/> instances.
    /// </summary>
    class AssociationFolderSerializer : BookmarkFolderBaseSerializer
    {
        #region - Constants -

        private const string CXMLNodeName = "AssociationFolder";
        private const string CXMLIDAttribute = "ID";

        #endregion

        #region - Constructor -

        /// <summary>
        /// Creates an instance of <see cref="AssociationFolderSerializer"/>.
        /// </summary>
        public AssociationFolderSerializer()
            : base(typeof(AssociationFolder))
        {
        }

        #endregion

        #region - Base Members -

        /// <summary>
        /// Creates serializable instance.
        /// </summary>
        /// <returns></returns>
        protected override BookmarkFolderBase CreateInstance(XmlNode data)
        {
            // The ID attribute is required; without it, or with an empty value, null is returned
            // and no folder is built.
            XmlAttribute attrID = data.Attributes[CXMLIDAttribute];
            if (attrID == null)
                return null;

            string id = attrID.Value;
            if (string.IsNullOrEmpty(id))
                return null;

            return new AssociationFolder(id);
        }

        /// <summary>
        /// Returns null when the folder is not an AssociationFolder, so only association folders
        /// get this element.
        /// </summary>
        protected override XmlElement CreateMainNode(XmlElement parent, BookmarkFolderBase folder)
        {
            AssociationFolder source = folder as AssociationFolder;
            if (source == null)
                return null;

            XmlElement element = parent.OwnerDocument.CreateElement(CXMLNodeName);

            // serialize ID
            XmlAttribute id = parent.OwnerDocument.CreateAttribute(CXMLIDAttribute);
            // The ID is written as an attribute so CreateInstance can read it back when loading.
            id.Value = source.ID;
            element.Attributes.Append(id);

            return element;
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

            // Only elements named exactly AssociationFolder are accepted.
            return node.Name == CXMLNodeName;
        }

        #endregion
    }
}
