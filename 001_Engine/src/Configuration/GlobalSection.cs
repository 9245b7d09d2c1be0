/*
 * Holds the global settings, namely the UI language, the chosen theme file path and whether the
 * theme was customized, as a configuration section. Its fields are persisted through their
 * Serializable attributes and default values. Each setter marks the section dirty only when the
 * value actually changes. Callers never set the language; it is copied from the current culture
 * just before saving.
 */
namespace Engine.Configuration
{
    [ConfigurationSection(OwnTypeID, "v0.50")]
    public class GlobalSection : ConfigSectionBase
    {
        public const string OwnTypeID = "Global";

        #region variables

        [Serializable(Name = "Language")]
        [System.ComponentModel.DefaultValue("")]
        private string language = string.Empty;

        /// <summary>
        /// The two SpecialPath attributes name special folder IDs that
        /// ConfigService.InitializeSpecialFolders registers, listing the user themes folder before
        /// the executable's themes folder.
        /// </summary>
        [Serializable(Name = "Theme")]
        [System.ComponentModel.DefaultValue("")]
        [SpecialPath("user_themes")]
        [SpecialPath("themes")]
        private string themeFilePath = string.Empty;

        [Serializable(Name = "ThemeCustomized")]
        [System.ComponentModel.DefaultValue(false)]
        private bool themeCustomized = false;

        #endregion

        #region constructor

        internal GlobalSection()
        {
            // The ID equals the type ID, so FindSection with Global returns this section.
            ID = OwnTypeID;
        }

        #endregion

        #region properties

        public string Language
        {
            get { return language; }
            private set
            {
                if (language != value)
                {
                    language = value;
                    SetDirty();
                }
            }
        }

        public string ThemeFilePath
        {
            get { return themeFilePath; }
            set
            {
                if (themeFilePath != value)
                {
                    themeFilePath = value;
                    SetDirty();
                }
            }
        }

        public bool ThemeCustomized
        {
            get { return themeCustomized; }
            set
            {
                if (themeCustomized != value)
                {
                    themeCustomized = value;
                    SetDirty();
                }
            }
        }

        #endregion

        #region methods

        protected override void OnBeforeSaveCore()
        {
            // Runs before each save, so the stored language always reflects the culture active at
            // save time.
            Language = Resources.StringResourceManager.CurrentCultureID;
        }

        #endregion
    }
}
