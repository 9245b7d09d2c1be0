using System;
using System.Xml;
using Engine.Configuration;

namespace Engine.Bookmark
{
    /// <summary>
    /// Serialisiert einen <see cref="BookmarkFolderBase"/>-Ordner beliebigen Typs.
    /// </summary>
    internal abstract class BookmarkFolderBaseSerializer : ComplexTypeSerializer
    {
        #region Xml names

        private const string CXMLItemsName = "Items";
        private const string CXMLTitleAttribute = "Title";
        #endregion

        #region Construction

        protected BookmarkFolderBaseSerializer(Type bookmarkFolderType)
            : base(bookmarkFolderType)
        { }

        #endregion

        #region Implementierung der abstrakten Methoden

        public override bool SerializeToXML(object data, XmlElement parent)
        {
            if (parent == null)
                return false;

            BookmarkFolderBase folder = data as BookmarkFolderBase;
            if (folder == null)
                return false;

            // The subclass builds the root element, so the element name and type-specific
            // attributes are decided there; null aborts before anything is appended.
            XmlElement xmlRootItem = CreateMainNode(parent, folder);
            if (xmlRootItem == null)
                return false;

            // Titel, falls an dieser Stelle benutzt
            if (serializeTitle)
            {
                XmlAttribute attr = parent.OwnerDocument.CreateAttribute(CXMLTitleAttribute);
                attr.Value = folder.Title;
                xmlRootItem.Attributes.Append(attr);
            }

            // eigentliche Elemente anlegen
            XmlElement xmlItemsItem = parent.OwnerDocument.CreateElement(CXMLItemsName);
            // Each child goes into the Items element through the general dispatch; children that
            // fail to serialize are skipped without stopping the folder.
            foreach (BookmarkItemBase t in folder.GetChildren())
            {
                TrySerializeToXML(xmlItemsItem, t);
            }
            xmlRootItem.AppendChild(xmlItemsItem);

            // xml einfügen
            parent.AppendChild(xmlRootItem);
            return true;
        }

        public override bool DeserializeFromXML(XmlNode data, out object value)
        {
            value = null;
            if (data == null)
                return false;

            // New instance erzeugen
            BookmarkFolderBase folder = CreateInstance(data);
            if (folder == null)
                return false;

            // Titel, falls im XML vorhanden und und an dieser Stelle benutzt
            if (serializeTitle)
            {
                XmlAttribute attr = data.Attributes[CXMLTitleAttribute];
                string titleAttr = string.Empty;
                if (attr != null)
                    titleAttr = attr.Value;
                // A missing Title attribute gives an empty title, never null.
                folder.Title = titleAttr ?? string.Empty;
            }

            // Elemente laden
            XmlNode xmlItemsItem = data.SelectSingleNode(CXMLItemsName);
            if (xmlItemsItem != null)
            {
                // Unknown or unreadable child elements are skipped, so loading keeps what it can
                // instead of failing the whole folder.
                foreach (XmlNode xmlNode in xmlItemsItem.ChildNodes)
                {
                    // Whitespace, comments and text nodes between items are ignored.
                    if (!(xmlNode is XmlElement))
                        continue;    // keine Elemente überspringen

                    // finde Serializer
                    ComplexTypeSerializer serializer = Service.GetComplexSerializerForXmlNode(xmlNode);
                    if (serializer == null)
                    {
                        continue;
                    }

                    // Element deserialisieren
                    object o = null;
                    if (serializer.DeserializeFromXML(xmlNode, out o))
                    {
                        BookmarkItemBase item = o as BookmarkItemBase;
                        // Only BookmarkItemBase results are added; other deserialized objects are
                        // dropped.
                        if (item != null)
                            folder.Add(item);
                    }
                }
            }
            value = folder;
            return true;
        }

        /// <summary>
        /// Instantiiert neue Bookmark-Objekte aus <paramref name="data"/>.
        /// </summary>
        /// <param name="data"><see cref="XmlNode"/>, aus dem der
        /// datenbeladene Bookmark zu erstellen ist.</param>
        /// <returns><see cref="BookmarkFolderBase"/>-Objekt.</returns>
        protected abstract BookmarkFolderBase CreateInstance(XmlNode data);

        /// <summary>
        /// Legt den eigentlichen Knoten für das Folder-Objekt an.
        /// </summary>
        /// <param name="folder">Objekt, dass den Knoten angelegt bekommen soll.</param>
        /// <returns>angelegter <see cref="XmlElement"/>-Knoten.</returns>
        protected abstract XmlElement CreateMainNode(XmlElement parent, BookmarkFolderBase folder);
        #endregion

        #region Member

        protected bool serializeTitle = true;
        #endregion
    }
}
