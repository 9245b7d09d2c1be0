/*
 * Looks up localized strings by group and string ID from XML files, with one manager instance per
 * culture. InitializeSystemFileList reads Languages.config from the Languages folder and registers
 * one file per language; AddStringResourceXML appends files from other folders. Current is created
 * lazily for CurrentCultureID, and replacing it or adding files raises CurrentCultureChanged. A
 * manager loads its strings on the first GetString call, which throws until AllowLoadingLanguages
 * has been called.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Resources
{
	/// <summary>
	/// Immutable lookup key; Equals compares both the group and string parts with ordinal string
	/// equality.
	/// </summary>
	public sealed class StringResourceID
	{
        #region Constructor
        public StringResourceID(string groupID, string stringID)
		{
			this.groupID = groupID;
			this.stringID = stringID;
		}
        #endregion

        #region Equals & GetHashCode


        public override bool Equals(object obj)
		{
			StringResourceID stringID = obj as StringResourceID;
            if (stringID == null)
                return false;
            if (this.groupID != stringID.groupID || this.stringID != stringID.stringID)
                return false;

            return true;
		}

		/// <summary>
		/// Hashes the string ID when it is non-empty, otherwise the group ID; for example (Menu,
		/// Open) and (Toolbar, Open) both hash as Open.
		/// </summary>
		public override int GetHashCode()
		{
			string hashey = null;
            if (string.IsNullOrEmpty(this.groupID) == false)
				hashey = this.groupID;
            if (string.IsNullOrEmpty(this.stringID) == false)
				hashey = this.stringID;
			if (string.IsNullOrEmpty(hashey))
				return base.GetHashCode();
			return hashey.GetHashCode();
		}
		#endregion // Equals & GetHashCode

		/// <summary>
		/// Both parts are null, so GetString returns null for this key.
		/// </summary>
		public static readonly StringResourceID Empty = new StringResourceID(null, null);

        #region Properties

        private readonly string groupID;
        private readonly string stringID;

        public string GroupID
        {
            get { return this.groupID; }
        }
        public string StringID
        {
            get { return this.stringID; }
        }
        #endregion
    }

	public class StringResourceManager
	{
        #region Constants

        public const string CLanguagesFolderName = "Languages";
        private const string CLanguagesFileName = "Languages.config";
        private const string CResourcesNode = "Resources";
        private const string CGroupNode = "Group";
        private const string CIDAttr = "id";
        private const string CStringNode = "String";
        private const string CLanguageAttr = "language";
        private const string CValueAttr = "value";
        #endregion

        #region Events

        private static CultureInfoChangedHandler currentCultureChangedDelegate;

        public static void AllowLoadingLanguages()
        {
            flag_PreventLoadLanguageXML = false;
        }

        /// <summary>
        /// Both accessors swap the delegate without a lock. Each pass reads the field, builds the
        /// combined or reduced delegate, and retries if another thread replaced the field in
        /// between, so concurrent changes are not lost.
        /// </summary>
        public static event CultureInfoChangedHandler CurrentCultureChanged
        {
            add
            {
                CultureInfoChangedHandler oldHandler;
                CultureInfoChangedHandler newHandler;
                do
                {
                    oldHandler = currentCultureChangedDelegate;
                    CultureInfoChangedHandler handler2 = (CultureInfoChangedHandler)Delegate.Combine(oldHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange(ref currentCultureChangedDelegate, handler2, oldHandler);
                }
                while (newHandler != oldHandler);
            }
            remove
            {
                CultureInfoChangedHandler oldHandler;
                CultureInfoChangedHandler newHandler;
                do
                {
                    oldHandler = currentCultureChangedDelegate;
                    CultureInfoChangedHandler handler2 = (CultureInfoChangedHandler)Delegate.Remove(oldHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange(ref currentCultureChangedDelegate, handler2, oldHandler);
                }
                while (newHandler != oldHandler);
            }
        }

        private static void RaiseCurrentCultureChanged()
        {
            if (currentCultureChangedDelegate != null) 
                currentCultureChangedDelegate(currentCulture == null ? null : currentCulture.CultureInfo);
        }
        #endregion

        #region Singleton Members

        /// <summary>
        /// Starts true and is only ever cleared, so any string load before AllowLoadingLanguages
        /// throws.
        /// </summary>
        private static bool flag_PreventLoadLanguageXML = true;
        /// <summary>
        /// Empty by default, which CultureInfo.GetCultureInfo turns into the invariant culture.
        /// </summary>
        private static string currentCultureID = string.Empty;

        public static string CurrentCultureID
        {
            get { return currentCultureID; }
            set
            {
                // Setting an equal ID does nothing. Otherwise, under the shared lock, a fresh
                // manager replaces Current and the event fires; the new manager loads its strings
                // only on first use.
                if (currentCultureID == value)
                    return;

                lock (Helper.SingletonCreateLock)
                {
                    currentCultureID = value;
                    Current = CreateNewCulture();
                }
            }
        }

        private static StringResourceManager CreateNewCulture()
        {
            return new StringResourceManager(currentCultureID);
        }

        private static StringResourceManager currentCulture = null;

        /// <summary>
        /// The manager is created on first read with double-checked locking, and that first
        /// creation also raises CurrentCultureChanged.
        /// </summary>
        public static StringResourceManager Current
        {
            get
            {
                if (currentCulture == null)
                {
                    lock (Helper.SingletonCreateLock)
                    {
                        if (currentCulture == null)
                            Current = CreateNewCulture();
                    }
                }

                return currentCulture;
            }
            private set
            {
                // Ignoring null and the current instance means the event fires only when the
                // manager object really changes.
                if (value == null)
                    return;

                if (ReferenceEquals(currentCulture, value))
                    return;

                currentCulture = value;
                RaiseCurrentCultureChanged();
            }
        }
        #endregion

        #region File List

        /// <summary>
        /// Maps each language ID to its string files in load order, with the Languages folder file
        /// first. Every ID in systemStringResources is a key here because both are filled together.
        /// </summary>
        private static Dictionary<string, List<string>> stringResourceFiles = new Dictionary<string, List<string>>();
        private static List<LanguageInfo> systemStringResources = new List<LanguageInfo>();

        public static void InitializeSystemFileList()
        {
            // Rebuilding from scratch drops files added earlier through AddStringResourceXML; a
            // missing folder or config leaves both lists empty.
            systemStringResources.Clear();
            stringResourceFiles.Clear();

            string codeBase = typeof(StringResourceManager).Assembly.Location;
            string langPath = Path.Combine(Path.GetDirectoryName(codeBase), CLanguagesFolderName);
            if (!Directory.Exists(langPath))
                return;

            LanguageInfo[] languageInfos = LoadLanguageInfos(langPath);
            if (languageInfos == null)
                return;

            for (int i = 0; i < languageInfos.Length; i++)
            {
                LanguageInfo	info = languageInfos[i];

                // Only the first entry per ID in Languages.config is kept.
                if (stringResourceFiles.ContainsKey(info.ID) == true)
                    continue;

                systemStringResources.Add(info);

                List<string>	langPath2 = new List<string>();
                langPath2.Add(info.FilePath);
                stringResourceFiles.Add(info.ID, langPath2);
            }
        }

        private static LanguageInfo[] LoadLanguageInfos(string langPath)
        {
            if (string.IsNullOrEmpty(langPath))
                return null;

            string xmlFilePath = Path.Combine(langPath, StringResourceManager.CLanguagesFileName);
            if (!File.Exists(xmlFilePath))
                return null;

            XmlDocument xmlDocument = new XmlDocument();
            // Setting no resolver means loading fetches no external DTD or entity.
            xmlDocument.XmlResolver = null;
            try
            {
                xmlDocument.Load(xmlFilePath);
            }
            catch (Exception)
            {
                return null;
            }

            List<LanguageInfo>	list = new List<LanguageInfo>();

            // Only Language elements under a root named Languages are read. Entries that
            // LoadLanguageInfo rejects are skipped, so the result can be empty.
            XmlNodeList nodes = xmlDocument.SelectNodes("Languages/Language");
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlElement elem = nodes[i] as XmlElement;
                if (elem == null)
                    continue;
                LanguageInfo info = LoadLanguageInfo(elem, langPath);
                if (info == null)
                    continue;
                list.Add(info);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Needs non-empty id and filename attributes and an existing file relative to the folder;
        /// the captions are optional.
        /// </summary>
        private static LanguageInfo LoadLanguageInfo(XmlElement langNode, string langPath)
        {
            if (langNode == null || string.IsNullOrEmpty(langPath))
                return null;

            XmlAttribute idAttr = langNode.Attributes[CIDAttr];
            XmlAttribute fileNameAttr = langNode.Attributes["filename"];
            if (idAttr == null || fileNameAttr == null)
                return null;

            XmlAttribute nativeCaptionAttr = langNode.Attributes["nativecaption"];
            XmlAttribute invariantCaptionAttr = langNode.Attributes["invariantcaption"];
            XmlAttribute defaultAttr = langNode.Attributes["default"];

            string strID = idAttr.Value, fileName = fileNameAttr.Value;
            string nativeCaption = nativeCaptionAttr == null ? null : nativeCaptionAttr.Value;
            string invariantCaption = invariantCaptionAttr == null ? null : invariantCaptionAttr.Value;

            if (string.IsNullOrEmpty(strID) || string.IsNullOrEmpty(fileName))
                return null;

            bool isDefault = false;
            // Only the exact text true marks the default; True or 1 leave it false.
            if (defaultAttr != null)
                isDefault = defaultAttr.Value == "true";

            fileName = Path.Combine(langPath, fileName);
            if (!File.Exists(fileName))
                return null;

            return new LanguageInfo(strID, fileName, nativeCaption, invariantCaption, isDefault);
        }

        /// <summary>
        /// Merges language files from another folder that has its own Languages.config. Returns
        /// false only when the folder or config can't be read, and true even when nothing was
        /// added.
        /// </summary>
        public static bool AddStringResourceXML(string languagesFileFolder)
        {
            if (string.IsNullOrEmpty(languagesFileFolder) || !Directory.Exists(languagesFileFolder))
                return false;

            LanguageInfo[] languageInfos = LoadLanguageInfos(languagesFileFolder);
            if (languageInfos == null)
                return false;

            bool		hasChanged = false;
            LanguageInfo defaultLangInfo = null;
            HashSet<string>	isNewAdded = new HashSet<string>();

            for (int i = 0; i < languageInfos.Length; i++)
            {
                LanguageInfo info = languageInfos[i];
                // The first entry is the default unless a later one is marked default; with
                // several marked, the last wins. Example: en, de(default), fr(default) picks fr.
                if (info.IsDefault || i == 0)
                    defaultLangInfo = info;

                // Only languages already known from the system list receive this folder's file.
                // Other IDs are ignored, though such an entry can still be the default.
                if (stringResourceFiles.ContainsKey(info.ID) == false)
                    continue;
                stringResourceFiles[info.ID].Add(info.FilePath);
                isNewAdded.Add(info.ID);
                hasChanged = true;
            }

            if (defaultLangInfo != null)
            {
                // Each system language this folder did not supply gets the default file instead.
                // LoadStringsFromXML still skips that file if its root names a different language.
                for (int i = 0; i < systemStringResources.Count; i++)
			    {
                    string id = systemStringResources[i].ID;
                    if (isNewAdded.Contains(id))
                        continue;
                    stringResourceFiles[id].Add(defaultLangInfo.FilePath);
                    hasChanged = true;
			    }
            }

            // A manager that has already loaded is marked stale so its next GetString rereads all
            // files.
            if (hasChanged && currentCulture != null && currentCulture.isLoaded)
            {
                currentCulture.isLoaded = false;
                RaiseCurrentCultureChanged();
            }
            return true;
        }
        #endregion

        #region LanguageInfo

        public static LanguageInfo[] GetCultureList()
        {
            return systemStringResources.ToArray();
        }
        #endregion

        #region Members

        /// <summary>
        /// Requested culture ID; when empty, it is taken from the root language of the first file
        /// read.
        /// </summary>
        private string ownCultureInfoID = string.Empty;
		private bool isLoaded = false;
		private string loadedLanguageID = string.Empty;
		private Dictionary<string, Dictionary<string, string>> strings = new Dictionary<string, Dictionary<string,string>>();
		#endregion // Members

		#region Constructor
		private StringResourceManager(string cultureInfoID)
		{
			this.ownCultureInfoID = cultureInfoID;
			this.ownCultureInfo = CultureInfo.GetCultureInfo(cultureInfoID);
		}
        #endregion

        #region String Query

        private CultureInfo ownCultureInfo;
		public CultureInfo CultureInfo
		{
			get { return this.ownCultureInfo; }
		}

		/// <summary>
		/// Returns null for an empty group or ID, and the texts MISSING STRING GROUP or MISSING
		/// STRING for absent keys. With no language registered, isLoaded stays false, so every call
		/// retries the load.
		/// </summary>
		public string GetString(string group, string id)
		{
            if (string.IsNullOrEmpty(group) || string.IsNullOrEmpty(id))
				return null;

			if (!isLoaded)
				LoadStringsFromRegisteredXMLs();

			if (!strings.ContainsKey(group))
				return "MISSING STRING GROUP";
			if (!strings[group].ContainsKey(id))
				return "MISSING STRING";
			string ret = strings[group][id];
			// A backslash followed by r, n or t in a stored value becomes the real control
			// character.
			ret = ret.Replace("\\r", "\r");
			ret = ret.Replace("\\n", "\n");
			ret = ret.Replace("\\t", "\t");
			return ret;
		}

        public string GetString(StringResourceID stringID)
        {
            // The argument must not be null.
            return GetString(stringID.GroupID, stringID.StringID);
        }

        public void LoadStringsFromRegisteredXMLs()
        {
            if (flag_PreventLoadLanguageXML)
                throw new ApplicationException("Something triggered the loading of the string resources before it is allowed.");

            // Strings are cleared first, so a reload that finds no language leaves the manager
            // empty.
            strings.Clear();

            string langID = null;
            // At first try to get the default
            for (int i = 0; i < systemStringResources.Count; i++)
			{
                LanguageInfo info = systemStringResources[i];
                if (langID == null && info.IsDefault)
                    langID = info.ID;

                if (info.ID == ownCultureInfoID)
                {
                    langID = info.ID;
                    break;
                }
			}

            // With no match and no default, the first listed language is used.
            if (string.IsNullOrEmpty(langID))
            {
                langID = systemStringResources.Count > 0 ? systemStringResources[0].ID : null;
                if (string.IsNullOrEmpty(langID))
                    return;
            }

            // This must be set before reading, because every file and group is compared against
            // it.
            loadedLanguageID = langID;
            LoadStringsFromXMLs(langID);
            isLoaded = true;
        }

        private void LoadStringsFromXMLs(string languageId)
        {
            if (string.IsNullOrEmpty(languageId) || !stringResourceFiles.ContainsKey(languageId))
                return;

            List<string> xmlPaths = stringResourceFiles[languageId];
            for (int i = 0; i < xmlPaths.Count; i++)
            {
                LoadStringsFromXML(xmlPaths[i]);
            }
        }

        /// <summary>
        /// Unlike the language list, parse errors here are passed on to the caller. A file whose
        /// root language differs from the language being loaded is skipped completely.
        /// </summary>
        private void LoadStringsFromXML(string filepath)
		{
            if (string.IsNullOrEmpty(filepath))
                return;

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(filepath);

			// The root must be named Resources; otherwise the file adds nothing.
			XmlNode mainNode = xmlDoc.SelectSingleNode(CResourcesNode);
			if (mainNode == null)
				return;

			// idStr records whether a root or group language attribute was seen, which decides
			// whether a later value may overwrite an existing one.
			string	idStr = string.Empty;
			string	defaultLang = string.Empty;
			XmlAttribute tmpAttr = mainNode.Attributes[CLanguageAttr];
			if (tmpAttr != null)
				idStr = defaultLang = tmpAttr.Value;

            if (!string.IsNullOrEmpty(defaultLang) && string.IsNullOrEmpty(ownCultureInfoID))
                ownCultureInfoID = defaultLang;
            // A root without a language attribute counts as the loaded language, so the file
            // passes the next check.
            if (string.IsNullOrEmpty(defaultLang))
                defaultLang = loadedLanguageID;

            if (defaultLang != loadedLanguageID)
                return;

			foreach (XmlNode groupNode in mainNode.ChildNodes)
			{
				if (!(groupNode is XmlElement))
					continue;

				if (groupNode.Name != CGroupNode)
					continue;

				// A group inherits the file's language; its own attribute overrides that, and an
				// empty one counts as a match.
				string langID = defaultLang;
				tmpAttr = groupNode.Attributes[CLanguageAttr];
				if (tmpAttr != null)
					idStr = langID = tmpAttr.Value;

				if (!string.IsNullOrEmpty(langID) && langID != loadedLanguageID)
					continue;

				string groupIDStr = null;

				tmpAttr = groupNode.Attributes[CIDAttr];
				if (tmpAttr != null)
					groupIDStr = tmpAttr.Value;

				if (string.IsNullOrEmpty(groupIDStr))
					continue;

				// Groups with the same ID, in this file or in earlier ones, merge into one
				// dictionary.
				Dictionary<string, string> stringList = null;
				if (!this.strings.ContainsKey(groupIDStr))
				{
					stringList = new Dictionary<string, string>();
					this.strings.Add(groupIDStr, stringList);
				}
				else
					stringList = this.strings[groupIDStr];

				foreach (XmlNode itemNode in groupNode.ChildNodes)
				{
					if (!(itemNode is XmlElement))
						continue;

					if (itemNode.Name != CStringNode)
						continue;

					string stringIDStr = null;
					string stringStr = string.Empty;

					tmpAttr = itemNode.Attributes[CIDAttr];
					if (tmpAttr != null)
						stringIDStr = tmpAttr.Value;

					// A duplicate string ID keeps its first value unless a language attribute was
					// seen, in which case the new value overwrites it. idStr is not reset between
					// groups, so this also holds for later groups in the same file. Example: two
					// untagged files both defining Menu/Open keep the first file's value.
					if (string.IsNullOrEmpty(stringIDStr) || (stringList.ContainsKey(stringIDStr) && string.IsNullOrEmpty(idStr)))
						continue;

					// A String element without a value attribute stores an empty string.
					tmpAttr = itemNode.Attributes[CValueAttr];
					if (tmpAttr != null)
						stringStr = tmpAttr.Value;

					stringList[stringIDStr] = stringStr;
				}
			}
        }
        #endregion
    }
}
