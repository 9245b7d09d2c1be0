using System.Xml;

namespace Engine.Bookmark
{
    /// <summary>
    /// Serialized/Deserializes <see cref="BookmarkFolder"/> instances.
    /// </summary>
    class BookmarkFolderSerializer : BookmarkFolderBaseSerializer
    {
        #region - Constants -

        private const string CXMLNodeName = "BookmarkFolder";

        #endregion

        #region - Constructor -

        /// <summary>
        /// Creates an instance of <see cref="BookmarkFolderSerializer"/>.
        /// </summary>
        public BookmarkFolderSerializer()
            : base(typeof(BookmarkFolder))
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
            // The node is not read; every BookmarkFolder element gives a plain new folder.
            return new BookmarkFolder();
        }

        /// <summary>
        /// Only the element name is set here; the base class is left to fill in the contents.
        /// </summary>
        protected override XmlElement CreateMainNode(XmlElement parent, BookmarkFolderBase folder)
        {
            return parent.OwnerDocument.CreateElement(CXMLNodeName);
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

            // Exact, case-sensitive name match decides which serializer handles a node.
            return node.Name == CXMLNodeName;
        }

        #endregion
    }
}
