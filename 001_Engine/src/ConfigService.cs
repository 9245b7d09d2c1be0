/*
 * Acts as the central registry for configuration. It holds the loaded configuration files by file
 * name, maps section type IDs to section classes, maps .NET types to serializers, and maps special
 * folder IDs to real paths. Section lookups search every registered file. Serializer lookups fall
 * back from the exact type to the Array serializer or to the open generic definition. Special
 * folder tokens built from a prefix, the upper-cased ID and a postfix let stored paths be written
 * relative to a registered folder and expanded again on reading. InitializeSpecialFolders must run
 * before ConfigurationFolder is first read, because the folder search reads the RunningExe and
 * AppDataHome entries.
 */
#region using

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;

using Engine.Bookmark;
using Engine.Configuration;

#endregion

namespace Engine
{
    internal class ConfigService :
        IConfigService,
        IConfigSerializerService,
        ISpecialFolderService
    {
        #region constants

        public const string CConfigurationSettingsFilename = "EvteVia.Settings.config";
        public const string CConfigurationPluginsFilename = "EvteVia.Plugins.config";

        private const char CSeparator = '\\';

        private const string CSFPrefix = ":::SP_";
        private const string CSFPostFix = ":::";

        private const string CEvteVia = "EvteVia";
        private const string CBackgrounds = "Backgrounds";
        private const string CThemes = "Themes";

        #endregion

        #region variables

        /// <summary>
        /// Keyed by ConfigFile.FileName; AddConfigFile keeps at most one instance per name.
        /// </summary>
        private Dictionary<string, ConfigFile> files = new Dictionary<string, ConfigFile>();
        /// <summary>
        /// Maps the type ID read from a section class's attribute to that concrete section class.
        /// </summary>
        private Dictionary<string, Type> types = new Dictionary<string, Type>();
        /// <summary>
        /// Keys may be exact types, typeof(Array) standing for all arrays, or open generic
        /// definitions such as List&lt;&gt;.
        /// </summary>
        private Dictionary<Type, ConfigTypeSerializer> serializers = new Dictionary<Type, ConfigTypeSerializer>();

        private string currentConfigurationFolder = null;
        /// <summary>
        /// Keys are stored upper-cased, so IDs match regardless of case.
        /// </summary>
        private Dictionary<string, string> specialFolders = new Dictionary<string, string>();

        #endregion

        #region constructor

        internal ConfigService()
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Throws KeyNotFoundException until a file with the settings file name has been added;
        /// Plugins behaves the same way.
        /// </summary>
        public ConfigFile MainSettings
        {
            get { return files[CConfigurationSettingsFilename]; }
        }

        public ConfigFile Plugins
        {
            get { return files[CConfigurationPluginsFilename]; }
        }

        public string ConfigurationFolder
        {
            get
            {
                // Resolved lazily on first read. Setting it to null or empty makes the next read
                // search again.
                if (string.IsNullOrEmpty(currentConfigurationFolder)) currentConfigurationFolder = GetConfigurationFolder();
                return currentConfigurationFolder;
            }
            set { currentConfigurationFolder = value; }
        }

        #endregion

        #region methods

        #region IConfigService

        public bool AddConfigFile(ConfigFile file)
        {
            if (file == null || string.IsNullOrEmpty(file.FileName)) return false;
            string fileName = file.FileName;
            // Adding the same instance twice succeeds. A different instance under an existing name
            // is refused, and the old one stays.
            if (files.ContainsKey(fileName)) return object.ReferenceEquals(files[fileName], file);
            files[fileName] = file;
            return true;
        }

        public bool RemoveConfigFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return false;
            // Returns true whether or not the name was present, so only empty input reports
            // failure.
            if (files.ContainsKey(fileName)) files.Remove(fileName);
            return true;
        }

        public ConfigFile GetConfigFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !files.ContainsKey(fileName)) return null;
            return files[fileName];
        }

        public void SaveAll()
        {
            foreach (ConfigFile file in files.Values) file.Save();
        }

        public T FindSection<T>(string id) where T : ConfigSectionBase
        {
            if (string.IsNullOrEmpty(id)) return null;
            // Files are searched in dictionary order. A section with the ID but of another type is
            // skipped, and the search goes on to the next file.
            foreach (ConfigFile file in files.Values)
            {
                ConfigSectionBase sec = file.GetSectionByID(id);
                if (sec == null) continue;
                if (sec.ID != id) continue; // should not happen
                if (sec is T) return (T)sec;
                else continue;
            }
            return null;
        }

        public T[] FindSections<T>() where T : ConfigSectionBase
        {
            List<T> sections = new List<T>();
            foreach (ConfigFile file in files.Values)
            {
                foreach (ConfigSectionBase sec in file.GetSections())
                    if (sec is T) sections.Add(sec as T);
            }
            return sections.ToArray();
        }

        public bool RegisterConfigSectionType(Type itemType)
        {
            if (itemType == null) return false;
            if (itemType == typeof(ConfigSectionBase)) return false;
            // Only concrete classes derived from ConfigSectionBase that are not open generic
            // definitions qualify, because CreateConfigSectionInstanceByTypeID must be able to
            // instantiate them later.
            if (itemType.IsAbstract || !itemType.IsClass || itemType.IsGenericTypeDefinition) return false;
            if (!typeof(ConfigSectionBase).IsAssignableFrom(itemType)) return false;
            string typeID = ConfigHelper.GetTypeIDFromAttribute(itemType);
            if (string.IsNullOrEmpty(typeID)) return false;
            // A type ID that is already taken succeeds only if it already maps to this same type.
            if (types.ContainsKey(typeID)) return types[typeID] == itemType;
            types[typeID] = itemType;
            return true;
        }

        public bool UnregisterConfigSectionType(Type itemType)
        {
            if (itemType == null) return false;
            string typeID = ConfigHelper.GetTypeIDFromAttribute(itemType);
            // Removes whatever class is registered under this class's type ID, even if it is a
            // different class.
            return UnregisterConfigSectionType(typeID);
        }

        public bool UnregisterConfigSectionType(string typeID)
        {
            if (string.IsNullOrEmpty(typeID)) return false;
            if (types.ContainsKey(typeID)) types.Remove(typeID);
            return true;
        }

        internal ConfigSectionBase CreateConfigSectionInstanceByTypeID(string typeID, string id)
        {
            if (string.IsNullOrEmpty(typeID)) return null;
            if (!types.ContainsKey(typeID)) return null;
            Type sectionType = types[typeID];
            // An empty section ID selects a public parameterless constructor. Otherwise a public
            // constructor taking one string is used and receives the ID. If no such constructor
            // exists, the result is null.
            bool withoutID = string.IsNullOrEmpty(id);
            ConstructorInfo constructor = withoutID
                ? sectionType.GetConstructor(Type.EmptyTypes)
                : sectionType.GetConstructor(new Type[] { typeof(string) });
            if (constructor == null) return null;
            object instance = withoutID ? constructor.Invoke(null) : constructor.Invoke(new object[] { id });
            return instance as ConfigSectionBase;
        }

        #endregion

        #region IConfigSerializerService

        public bool RegisterSerializer(Type type, ConfigTypeSerializer serializer)
        {
            if (type == null || serializer == null) return false;
            // Keyed by the type passed in, which may differ from serializer.Type. Registering an
            // already-registered type again succeeds only with the same serializer.
            if (serializers.ContainsKey(type)) return serializers[type] == serializer;
            serializers[type] = serializer;
            return true;
        }

        public bool RegisterSerializer(ConfigTypeSerializer serializer)
        {
            if (serializer == null) return false;
            if (serializers.ContainsKey(serializer.Type)) return serializers[serializer.Type] == serializer;
            serializers[serializer.Type] = serializer;
            return true;
        }

        public bool UnregisterSerializer(Type type)
        {
            if (type == null) return false;
            if (serializers.ContainsKey(type)) serializers.Remove(type);
            return true;
        }

        public ConfigTypeSerializer GetSerializerForType(Type type)
        {
            if (type == null) return null;
            if (serializers.ContainsKey(type)) return serializers[type];
            // Lookup order is the exact type, then the Array serializer for any array, then the
            // generic definition. For example, List<int> with no exact entry resolves to the
            // List<> serializer, and int[] resolves to the Array one. Element and argument types
            // are not checked here.
            if (type.IsArray)
            {
                Type at = typeof(Array);
                if (serializers.ContainsKey(at)) return serializers[at];
            }
            if (type.IsGenericType)
            {
                Type gt = type.GetGenericTypeDefinition();
                if (serializers.ContainsKey(gt)) return serializers[gt];
            }
            return null;
        }

        public ComplexTypeSerializer GetComplexSerializerForXmlNode(XmlNode node)
        {
            if (node == null) return null;
            // Returns the first complex serializer whose CanDeserialize accepts the node, in
            // dictionary order, so if several accept, that order decides.
            foreach (ConfigTypeSerializer serializer in serializers.Values)
            {
                if (!(serializer is ComplexTypeSerializer)) continue;
                if (serializer.CanDeserialize(node))  return (ComplexTypeSerializer)serializer;
            }
            return null;
        }

        public bool HasSerializer(Type type)
        {
            if (type == null) return false;
            if (serializers.ContainsKey(type)) return true;

            // Works recursively: a generic type needs its definition and every type argument
            // supported, and an array needs the Array serializer and its element type. For
            // example, Dictionary<string, List<int>> needs Dictionary<,>, string, List<> and int
            // all registered.
            if (type.IsGenericType)
            {
                Type gt = type.GetGenericTypeDefinition();
                bool argumentsSupported = true;
                foreach (Type argument in type.GetGenericArguments()) argumentsSupported &= HasSerializer(argument);
                if (!serializers.ContainsKey(gt)) return false;
                return argumentsSupported;
            }

            if (type.IsArray)
            {
                Type at = type.GetElementType();
                if (!serializers.ContainsKey(typeof(Array))) return false;
                return HasSerializer(at);
            }
            
            return false;
        }

        /// <summary>
        /// Checks exact registrations only, with no array or generic fallback; HasComplexSerializer
        /// works the same way.
        /// </summary>
        public bool HasSimpleSerializer(Type type)
        {
            if (type == null) return false;
            if (!serializers.ContainsKey(type)) return false;
            return serializers[type] is SimpleTypeSerializer;
        }

        public bool HasComplexSerializer(Type type)
        {
            if (type == null) return false;
            if (!serializers.ContainsKey(type)) return false;
            return serializers[type] is ComplexTypeSerializer;
        }

        public bool HasEnumerableSerializer(Type type)
        {
            if (type == null) return false;
            // An exact registration decides the answer even when it is not an
            // EnumerationSerializer. The generic definition is tried before the Array serializer.
            if (serializers.ContainsKey(type)) return serializers[type] is EnumerationSerializer;

            if (type.IsGenericType)
            {
                Type gt = type.GetGenericTypeDefinition();
                if (serializers.ContainsKey(gt)) return serializers[gt] is EnumerationSerializer;
            }

            if (type.IsArray)
            {
                Type at = typeof(Array);
                if (serializers.ContainsKey(at)) return serializers[at] is EnumerationSerializer;
            }
            
            return false;
        }

        #endregion

        #region ISpecialFolderService

        private string GetConfigurationFolder()
        {
            // first try: standard location
            string standardFolder = GetSpecialFolder("RunningExe");
            // Prefers the executable's folder when the settings file already exists there.
            // Otherwise it returns the per-user application data folder, whether or not that
            // folder exists.
            string standardFile = Path.Combine(standardFolder, CConfigurationSettingsFilename);
            if (File.Exists(standardFile)) return standardFolder;

            // final try: default user folder
            string userFolder = GetSpecialFolder("AppDataHome");
            return userFolder;
        }

        public bool RegisterSpecialFolder(string id, string path)
        {
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(path)) return false;
            id = id.ToUpperInvariant();
            // IDs are embedded between the prefix and postfix in stored paths, so an ID holding
            // the postfix or whitespace is refused.
            if (id.Contains(CSFPostFix) || id.Contains(" ") || id.Contains("\t") || id.Contains("\r") || id.Contains("\n")) return false;
            // Registering an existing ID again succeeds only with the same path, and the first
            // path is kept.
            if (specialFolders.ContainsKey(id)) return specialFolders[id] == path;
            specialFolders.Add(id, path);
            return true;
        }

        public bool UnRegisterSpecialFolder(string id)
        {
            if (string.IsNullOrEmpty(id)) return false;
            id = id.ToUpperInvariant();
            if (specialFolders.ContainsKey(id)) specialFolders.Remove(id);
            return true;
        }

        public string EvaluateSpecialFolder(string inPath, string id)
        {
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(inPath)) return null;
            id = id.ToUpperInvariant();
            // For example, with THEMES registered as P, the path :::SP_THEMES:::\dark.xml loses
            // the token and any leading separators and becomes Path.Combine(P, "dark.xml"). The
            // token in inPath must be upper-case, because the ID is upper-cased before the
            // comparison. Null means the token is absent or the ID is unknown.
            string registerID = CSFPrefix + id + CSFPostFix;
            if (inPath.StartsWith(registerID) && specialFolders.ContainsKey(id))
            {
                string mod = inPath.Remove(0, registerID.Length);
                mod = mod.TrimStart(CSeparator, Path.DirectorySeparatorChar);
                string final = Path.Combine(specialFolders[id], mod);
                return final;
            }
            return null;
        }

        public string DevaluateSpecialFolder(string inPath, string id)
        {
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(inPath)) return null;
            id = id.ToUpperInvariant();
            if (!specialFolders.ContainsKey(id)) return null;
            string registerID = CSFPrefix + id + CSFPostFix;
            string spath = specialFolders[id];
            // Works as the inverse of EvaluateSpecialFolder: P\dark.xml under THEMES becomes the
            // token, a backslash, then dark.xml. The match is a plain string prefix test, and a
            // backslash is inserted whatever the platform separator is.
            if (inPath.StartsWith(spath))
            {
                string setting = inPath.Remove(0, spath.Length);
                setting = setting.TrimStart(CSeparator, Path.DirectorySeparatorChar);
                setting = registerID + CSeparator + setting;
                return setting;
            }
            return null;
        }

        public string GetSpecialFolder(string id)
        {
            string path = null;
            // Upper-cases the ID to match how it was registered; returns null for an empty or
            // unknown ID.
            if (!string.IsNullOrEmpty(id)) specialFolders.TryGetValue(id.ToUpperInvariant(), out path);
            return path;
        }

        internal void InitializeSpecialFolders()
        {
            // The IDs below are written in mixed case but stored upper-cased, and the result of
            // each registration is ignored.
            string exeFolder = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
            RegisterSpecialFolder("RunningExe", exeFolder);

            string userFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), CEvteVia);
            RegisterSpecialFolder("AppDataHome", userFolder);
            RegisterSpecialFolder("languages",  Path.Combine(exeFolder, "Languages"));
            RegisterSpecialFolder("backgrounds", Path.Combine(exeFolder, CBackgrounds));
            RegisterSpecialFolder("themes", Path.Combine(exeFolder, CThemes));
            RegisterSpecialFolder("user_backgrounds", Path.Combine(userFolder, CBackgrounds));
            RegisterSpecialFolder("user_themes", Path.Combine(userFolder, CThemes));
        }

        #endregion

        public void LoadTheme(string folder, string fileName)
        {
            // A missing theme file is skipped silently. The theme file is loaded on its own and is
            // never added to files.
            if (!File.Exists(Path.Combine(folder, fileName))) return;
            ConfigFile themeFile = new ConfigFile(folder, fileName);
            themeFile.Load();
            ConfigSectionBase[] themeSections = themeFile.GetSections();
            foreach (ConfigSectionBase themeSection in themeSections)
            {
                // Each theme section updates the registered section with the same ID, of any type,
                // if that section accepts theme data. Theme sections with no match are ignored.
                ConfigSectionBase section = FindSection<ConfigSectionBase>(themeSection.ID);
                if (section == null || !section.CanLoadThemeSection()) continue;
                section.LoadTheme(themeSection);
            }
        }

        #endregion
    }
}
