using System;
using System.Collections.Generic;
using Engine;
using UIControls.FilePanelControl.Column;
using Resources;
using Engine.Configuration;

namespace UIControls
{
    #region internal class FilePanelColumnService
    /// <summary>
    /// Internal class for implementing service.
    /// </summary>
    internal class FilePanelColumnService : IFilePanelColumnService
    {
        #region private fields
        /// <summary>
        /// FilePanelColumnTypes handled by this server (our plugin database)
        /// </summary>
        private List<FilePanelColumnType> columnTypes = new List<FilePanelColumnType>();

        /// <summary>
        /// Mapping of column sets
        /// </summary>
        private Dictionary<Type, FilePanelColumnSet> columnSets = new Dictionary<Type, FilePanelColumnSet>();

        /// <summary>
        /// Default column set (if no column set specified for a type, this will be returned). Use the 
        /// property DefaultColumnSet to access instance correctly.
        /// </summary>
        private volatile FilePanelColumnSet defaultColumnSet = null;
        #endregion

        #region ctor
        /// <summary>
        /// Constructor
        /// </summary>
        internal FilePanelColumnService()
        {
            RegisterNotificationMethods();
        }
        #endregion

        #region FilePanelColumn service methods
        /// <summary>
        /// Registers a new columntype
        /// </summary>
        /// <param name="columnType">The column type</param>
        /// <returns>true if the column type is registered (even if it was registered earlier), false otherwise</returns>
        public bool RegisterColumnType(FilePanelColumnType columnType)
        {
            // Registration is keyed by column type ID. Registering the same instance again returns
            // true. A different instance that has an ID already in use is rejected.
            if (columnType == null) return false;

            // already registered
            if (columnTypes.Contains(columnType)) return true;

            // problem, theres is a FilePanelColumnBase with the same typeid, but not the same object
            if (IsColumnTypeRegistered(columnType.ID)) return false;

            columnTypes.Add(columnType);

            return true;
        }

        /// <summary>
        /// Unregisters a column type
        /// </summary>
        /// <param name="columnTypeID">The  FilePanelColumnType's TypeID which will be removed</param>
        /// <returns>True if the FilePanelColumnType was registered and has been removed, false otherwise</returns>
        public bool UnregisterColumnType(string columnTypeID)
        {
            if (string.IsNullOrEmpty(columnTypeID)) return false;

            int columnIndex = FindColumnTypeIndexByTypeID(columnTypeID);
            if (columnIndex < 0) return false; // not registered

            columnTypes.RemoveAt(columnIndex);
            return true;
        }


        /// <summary>
        /// Returns the FilePanelColumnType index based on its typeid
        /// </summary>
        /// <param name="columnTypeID">A FilePanelColumnType's TypeID to search after</param>
        /// <returns>The index in the columnTypes list or -1 if not found</returns>
        public int FindColumnTypeIndexByTypeID(string columnTypeID)
        {
            if (string.IsNullOrEmpty(columnTypeID)) return -1;

            for (int i = 0; i < columnTypes.Count; i++)
            {
                if (columnTypes[i].ID == columnTypeID) return i;
            }

            return -1;
        }

        /// <summary>
        /// Checks if a columnType is already registered
        /// </summary>
        /// <param name="columnTypeID">The  TypeID of the FilePanelColumnType</param>
        /// <returns>True if exists, false otherwise</returns>
        public bool IsColumnTypeRegistered(string columnTypeID)
        {
            return FindColumnTypeIndexByTypeID(columnTypeID) >= 0;
        }

        /// <summary>
        /// Returns the column type based on the type id
        /// </summary>
        /// <param name="columnTypeID">The TypeID of the FilePanelColumnType</param>
        /// <returns>The FilePAnelColumnType with the given typeid, or null if not found</returns>
        public FilePanelColumnType GetColumnTypeByTypeID(string columnTypeID)
        {
            if (string.IsNullOrEmpty(columnTypeID)) return null;

            for (int i = 0; i < columnTypes.Count; i++)
            {
                if (columnTypes[i].ID == columnTypeID) return columnTypes[i];
            }

            return null;
        }

        /// <summary>
        /// Returns the default column set (which contains a name and an extension column)
        /// </summary>
        private FilePanelColumnSet DefaultColumnSet
        {
            get
            {
                // This is double-checked initialization. The field is volatile, and the lock on
                // columnSets makes sure only one thread builds the default set.
                if (defaultColumnSet == null)
                {
                    lock (columnSets)
                    {
                        // The default set is built lazily because it looks up the NAME and
                        // EXTENSION column types, which have to be registered before the first
                        // call.
                        if (defaultColumnSet == null) defaultColumnSet = GetInternalDefaultColumnSet();
                    }
                }

                return defaultColumnSet;
            }
        }

        /// <summary>
        /// Sets the default FilePanelColumnSet
        /// </summary>
        /// <param name="columnset">The new default column set, which will be returned when no filepanelcolumnset is found for a given type</param>
        public void SetDefaultColumnSet(FilePanelColumnSet columnset)
        {
            // A null argument is ignored, so the default set can never be reset back to the lazily
            // built one.
            if (columnset != null) defaultColumnSet = columnset;
        }


        /// <summary>
        /// Adds a column set
        /// </summary>
        /// <param name="columnset">A </param>
        /// <returns>True if it wasn't 
        /// registered (including at least one of the supported types), false otherwise</returns>
        public bool AddSet(FilePanelColumnSet columnset)
        {
            // The operation is all or nothing. If any supported type already has a set, nothing is
            // added. Otherwise the set is mapped under every type it supports.
            if (columnset == null) return false;

            Type itemType;

            Type[] supportedTypes = columnset.GetSupportedTypes();

            for (int i = 0; i < supportedTypes.Length; i++)
            {
                itemType = supportedTypes[i];

                if (columnSets.ContainsKey(itemType)) return false; // already exist one
            }

            supportedTypes = columnset.GetSupportedTypes();

            for (int i = 0; i < supportedTypes.Length; i++)
            {
                itemType = supportedTypes[i];
                columnSets.Add(itemType, columnset);
            }

            return true;
        }

        /// <summary>
        /// Removes a FilePanelColumnSet from the supported column sets based on the processed item type.
        /// </summary>
        /// <param name="itemType">The item type</param>
        public void RemoveSet(Type itemType)
        {
            // Removing by one type drops the whole set: every type that set supports is unmapped,
            // not just itemType.
            if (itemType == null) return;

            if (!columnSets.ContainsKey(itemType)) return; // not supported, nothing to do

            FilePanelColumnSet set = columnSets[itemType];
            Type itemTypeSource;

            Type[] supported = set.GetSupportedTypes();
            
            for (int i = 0; i < supported.Length; i++)
            {
                itemTypeSource = supported[i];

                columnSets.Remove(itemTypeSource);
            }
        }

        /// <summary>
        /// Returns a column set based on its ID
        /// </summary>
        /// <param name="columnSetID">The columnset id</param>
        /// <returns>The given FilePanelColumnSet or null</returns>
        public FilePanelColumnSet GetColumnSet(string columnSetID)
        {
            if (string.IsNullOrEmpty(columnSetID)) return null;

            // A set is stored once per supported type, so the same set can come up more than once
            // here; the first match is returned.
            foreach (FilePanelColumnSet columnSet in columnSets.Values)
            {
                if (columnSet.ID == columnSetID) return columnSet;
            }
            return null;
        }

        /// <summary>
        /// Gets a column set for a specified type of items, the default column set will be returned for not supported types.
        /// </summary>
        /// <param name="itemType">The itemtype you are looking a column set for (we will use this type and all of its base type to
        /// find a match, if nothing found, the default column set will be returned)</param>
        /// <returns>The column set for specified item type.</returns>
        public FilePanelColumnSet GetColumnSet(Type itemType)
        {
            return GetColumnSet(itemType, false);
        }

        /// <summary>
        /// Gets a column set for a specified type of items.
        /// </summary>
        /// <param name="itemType">The itemtype you are looking a column set for (we will use this type and, unless strict is set, all of its base types to
        /// find a match, if nothing found, the default column set will be returned)</param>
        /// <param name="strict">If set to true, only the type itself is checked, its base types are not searched.</param>
        /// <returns>The column set for specified item type (or if none found, the default column set).</returns>
        public FilePanelColumnSet GetColumnSet(Type itemType, bool strict)
        {
            // Lookup order is the exact type first, then each base class up to object, then the
            // default set. Interfaces are never searched.
            if (itemType == null) return DefaultColumnSet;

            if (columnSets.ContainsKey(itemType)) return columnSets[itemType];
            if (strict) return DefaultColumnSet; // cannot find the type itself

            for (Type baseT = itemType.BaseType; baseT != null; baseT = baseT.BaseType)
            {
                if (columnSets.ContainsKey(baseT)) return columnSets[baseT];
            }

            return DefaultColumnSet;
        }

        /// <summary>
        /// Returns true if an item type exactly equals to the processed parameter
        /// </summary>
        /// <param name="itemType">The item type</param>
        /// <returns>True if a column set exists for the requested item type</returns>
        public bool HasColumnSetForType(Type itemType)
        {
            // Only exact types are matched here, and base types are not considered. A null
            // itemType would make the dictionary throw.
            return columnSets.ContainsKey(itemType);
        }
        #endregion

        #region internal static methods
        /// <summary>
        /// Creates the default column set (name + extension)
        /// </summary>
        /// <returns>A new column set</returns>
        private static FilePanelColumnSet GetInternalDefaultColumnSet()
        {
            // This resolves the service through the global registry instead of using this
            // instance, so the service has to be registered before the default set is first
            // requested.
            IFilePanelColumnService service = Services.Get<IFilePanelColumnService>();

            FilePanelColumnSet result = new FilePanelColumnSet();
            // If NAME or EXTENSION is not registered, null is passed to AddColumn.
            result.AddColumn(service.GetColumnTypeByTypeID("NAME"));
            result.AddColumn(service.GetColumnTypeByTypeID("EXTENSION"));

            return result;
        }
        #endregion

        #region settings handling

        /// <summary>
        /// Ensures we have created FilePanelColumnSet settings
        /// for all registered column sets, and removes settings of unknown ones.
        /// </summary>
        internal void EnsureColumnSetSettingsExist()
        {
            Engine.Configuration.IConfigService configService = Engine.Services.Get<Engine.Configuration.IConfigService>();

            // add settings if not exist
            FilePanelColumnSettings setting;

            foreach (FilePanelColumnSet set in columnSets.Values)
            {
                // Settings sections are keyed by the column set ID. A missing section is created,
                // and then the set pushes its current state into it.
                setting = configService.FindSection<FilePanelColumnSettings>(set.ID);

                // need to add
                if (setting == null)
                {
                    ConfigFile configFile = configService.MainSettings;

                    configFile.AddConfigSection(new FilePanelColumnSettings(set.ID));
                    // The settings are synchronized right after the section is added, so the new
                    // section holds the set's values.
                    set.SyncronizeSettings(false);
                }
            }

            // check for removed ones

            FilePanelColumnSettings[] settings = configService.FindSections<FilePanelColumnSettings>();
            // This loop removes saved sections whose ID no longer matches any registered column
            // set, so the config does not pile up entries for sets that are gone.
            foreach (FilePanelColumnSettings current in settings)
            {
                setting = current;

                if (GetColumnSet(setting.ID) == null)
                {
                    // need to remove
                    setting.Parent.RemoveConfigSection(setting.ID);
                }
            }
        }
        #endregion

        #region notification method handling
        /// <summary>
        /// Sets up notification calls
        /// </summary>
        private void RegisterNotificationMethods()
        {
            Engine.INotificationService service = Engine.Services.Get<Engine.INotificationService>();

            // When the language changes, every registered column type that implements
            // ITranslatable is told to re-translate its texts.
            service.RegisterCall("FilePanelColumnTranslateRefresh", NotificationReasonCodes.LanguageChanged, TranslateRefresh);
        }

        /// <summary>
        /// Called when lanagage changes
        /// </summary>
        /// <param name="args">[ignored]</param>
        private void TranslateRefresh(NotificationEventArgs args)
        {
            for (int i = 0; i < columnTypes.Count; i++) 
            {
                ITranslatable translateable = columnTypes[i] as ITranslatable;
                if (translateable != null) translateable.Translate();
            }
            
        }
        #endregion
    }
    #endregion
}
