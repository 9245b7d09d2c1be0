using System;
using System.Xml;
using Engine.Configuration;

namespace Engine.Bookmark
{
    internal class SelectionCacheFolderSerializer : BookmarkFolderBaseSerializer
    {
        #region const

        private const string CXMLNodeName = "SelectionCacheFolder";
        private const string CXMLTargetFolderAttribute = "TargetFolder";
        private const string CXMLCreateDateAttribute = "CreateDate";
        private const string CXMLRootIndexAttribute = "SelectionCacheRoot";
        #endregion

        #region construction

        /// <summary>
        /// The base constructor receives targetFolder as its title, so the title is not written
        /// again and is rebuilt from TargetFolder on load.
        /// </summary>
        public SelectionCacheFolderSerializer()
            : base(typeof(SelectionCacheFolder))
        {
            // das Feld enthält bereits einen anderen Wert,
            // das verhindert doppelte Ablage.
            serializeTitle = false;
        }

        #endregion

        #region Implementierung der abstrakten Methoden

        /// <summary>
        /// Serialisiert ein SelectionCacheFolder-Object.
        /// Achtung, es ist evt. auf die aktuellen Einstellungen
        /// des SelecitonCaches bezüglich der Speicherung zurück.
        /// </summary>
        public override bool SerializeToXML(object data, XmlElement parent)
        {
            SelectionCacheFolder folder = data as SelectionCacheFolder;
            if (folder == null)
                return false;

            // System muss geladen sein
            IBookmarkService system = Services.Get<IBookmarkService>();
            SelectionCacheFolderBehavior behavior =
                    system.GetBehaviorFor<SelectionCacheFolder>() as SelectionCacheFolderBehavior;
            // Without the bookmark behavior the option cannot be checked, and the folder is
            // reported as not serialized.
            if (behavior == null)
                return false;

            // Anhand der Optionen bestimmen, ob Cache gespeichert werden soll.
            SelectionCacheOptions options = behavior.Options;
            // Cache folders tied to a target folder are written only when the SaveCache option is
            // set; otherwise nothing is appended but true is still returned, so they vanish on the
            // next load without an error.
            if (options.SaveCache
                || string.IsNullOrEmpty(folder.TargetFolder))
                return base.SerializeToXML(data, parent);

            return true;
        }

        /// <summary>
        /// Neue Instanz anhand der Fileds legen
        /// </summary>
        protected override BookmarkFolderBase CreateInstance(XmlNode data)
        {
            // attribute auslesen
            // targetfolder
            string targetFolder = null;
            XmlAttribute attr = data.Attributes[CXMLTargetFolderAttribute];
            if (attr != null)
            {
                targetFolder = attr.Value;
                // An empty TargetFolder attribute is treated the same as a missing one.
                if (string.IsNullOrEmpty(targetFolder))
                    targetFolder = null;
            }

            DateTime createDate = DateTime.MinValue;
            // CreateDate is required only when a target folder is set; a folder without a target
            // keeps DateTime.MinValue.
            if (!string.IsNullOrEmpty(targetFolder))
            {
                attr = data.Attributes[CXMLCreateDateAttribute];
                if (attr == null)
                    return null;
                string createDateAttr = attr.Value;

                if (string.IsNullOrEmpty(createDateAttr))
                    return null;

                // datum parsen
                object o = null;
                // If parsing fails the date quietly stays DateTime.MinValue; only a non-DateTime
                // result rejects the node.
                if (TryDeserializeFromString(createDateAttr, typeof(DateTime), out o))
                    if (o is DateTime)
                        createDate = (DateTime)o;
                    else
                        return null;
            }

            return new SelectionCacheFolder(targetFolder, createDate);
        }

        /// <summary>
        /// Anlegen des Hauptknotens für einen SelectionCacheFolder
        /// </summary>
        protected override XmlElement CreateMainNode(XmlElement parent, BookmarkFolderBase folder)
        {
            SelectionCacheFolder selectionCacheFolder = folder as SelectionCacheFolder;
            if (selectionCacheFolder == null)
                return null;

            XmlElement xmlRootItem = parent.OwnerDocument.CreateElement(CXMLNodeName);

            // The attributes are written only for a non-empty target, the same condition
            // CreateInstance uses when reading them.
            if (!string.IsNullOrEmpty(selectionCacheFolder.TargetFolder))
            {
                XmlAttribute attrTargetFolder = parent.OwnerDocument.CreateAttribute(CXMLTargetFolderAttribute);
                attrTargetFolder.Value = selectionCacheFolder.TargetFolder.ToString();
                xmlRootItem.Attributes.Append(attrTargetFolder);
            }

            if (!string.IsNullOrEmpty(selectionCacheFolder.TargetFolder))
            {
                string createDate = null;
                // A date that cannot be converted returns null, which makes the base serializer
                // fail for the whole folder.
                if (TrySerializeToString(selectionCacheFolder.CreateDate, out createDate))
                {
                    XmlAttribute attrCreateDate = parent.OwnerDocument.CreateAttribute(CXMLCreateDateAttribute);
                    attrCreateDate.Value = createDate;
                    xmlRootItem.Attributes.Append(attrCreateDate);
                }
                else
                    return null;
            }

            return xmlRootItem;
        }

        public override bool CanDeserialize(XmlNode node)
        {
            if (node == null)
                return false;
            // The node name must match exactly, including case.
            return node.Name == CXMLNodeName;
        }
        #endregion
    }

    /// <summary>
    /// Ordner, der temporäre Auswahlen imitiert, und von anderen Ordnern nicht dauerhaft referenziert werden können
    /// </summary>
    public class SelectionCacheFolder : BookmarkFolderBase
    {
        #region construction

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="targetFolder">Ordner, für den der Cacheordner gelten soll.</param>
        public SelectionCacheFolder(string targetFolder)
            : this(targetFolder, DateTime.Now)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="targetFolder">
        /// Ordner, für den der Cacheordner gelten soll.
        /// </param>
        /// <param name="createDate">
        /// Der Zeitpunkt der Erstellung wird gespeichert.
        /// </param>
        public SelectionCacheFolder(string targetFolder, DateTime createDate)
            : base(targetFolder)
        {
            this.targetFolder = targetFolder;
            this.createDate = createDate;
        }
        #endregion

        #region Implementierung der abstakten Elemente
        public override BookmarkItemBase Clone()
        {
            // The clone gets a new creation time from the single-argument constructor instead of
            // this folder's createDate.
            SelectionCacheFolder clone = new SelectionCacheFolder(targetFolder);
            clone.CloneDataFrom(this);
            return clone;
        }
        #endregion

        #region public

        /// <summary>
        /// Durchsucht <see cref="SelectionCacheFolder"/> nach
        /// einem SelectionCacheFolder für den gegebenen Ordner.
        /// </summary>
        /// <param name="folder">Zielordner des Cache</param>
        /// <returns>
        /// SelectionCacheFolder-Objekt oder <c>null</c>, falls nicht gefunden.
        /// </returns>
        public SelectionCacheFolder FindByTargetFolder(string folder)
        {
            if (string.IsNullOrEmpty(folder))
                return null;

            // Only direct children are searched; nested cache folders are not found.
            foreach (BookmarkItemBase bookmark in children)
            {
                SelectionCacheFolder scf = bookmark as SelectionCacheFolder;
                if (scf != null)
                {
                    // Ordinal, case-sensitive comparison, so paths differing only in case or a
                    // trailing separator do not match.
                    if (scf.TargetFolder == folder)
                        return scf;
                }
            }
            return null;
        }
        #endregion

        #region Memberdaten

        private readonly string targetFolder;
        private readonly DateTime createDate;
        #endregion

        #region Properties

        /// <summary>
        /// Legt fest, für welchen Ordner der <see cref="SelectionCacheFolder"/>-Objekt
        /// eingesetzt wird.
        /// </summary>
        public string TargetFolder { get { return targetFolder ; } }

        /// <summary>
        /// Datum des Anlegens des Cache-Ordners.
        /// </summary>
        public DateTime CreateDate{ get { return createDate; } }
        #endregion
    }
}
