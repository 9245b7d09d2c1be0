/*
 * Supplies localized display texts for enumeration values, the color picker, the bookmarks and
 * history settings panel, and the font settings panel. Enums keeps all enumeration texts in the
 * single section "Enums", with keys formed as a group name, an underscore and a member name. Every
 * property forwards its class ID and key constant to StringResourceManager.Current.GetString on
 * each read and returns the result as is. Keys are plain strings with no tie to any enum type, so
 * a new member needs its own key constant, property and resource entry.
 */
namespace Resources
{
    public static partial class Strings
    {
        /// <summary>
        /// Every enumeration text sits in the one section "Enums", so key literals must be unique
        /// across all regions. The group prefix, such as DashStyle_ or BGL_, is what keeps members
        /// like Solid apart.
        /// </summary>
        public static class Enums
        {
            public const string ID = "Enums";

            #region DashStyles

            /// <summary>
            /// DashStyle_Solid resolves through GetString("Enums", "DashStyle_Solid").
            /// BorderStyle_Solid and ColumnHeaderBorderStyle_Solid below are different keys because
            /// of their prefixes.
            /// </summary>
            public const string DashStyle_SolidID = "DashStyle_Solid";
            public static string DashStyle_Solid { get { return StringResourceManager.Current.GetString(ID, DashStyle_SolidID); } }
            public const string DashStyle_DotID = "DashStyle_Dot";
            public static string DashStyle_Dot { get { return StringResourceManager.Current.GetString(ID, DashStyle_DotID); } }
            public const string DashStyle_DashID = "DashStyle_Dash";
            public static string DashStyle_Dash { get { return StringResourceManager.Current.GetString(ID, DashStyle_DashID); } }
            public const string DashStyle_DashDotID = "DashStyle_DashDot";
            public static string DashStyle_DashDot { get { return StringResourceManager.Current.GetString(ID, DashStyle_DashDotID); } }
            public const string DashStyle_DashDotDotID = "DashStyle_DashDotDot";
            public static string DashStyle_DashDotDot { get { return StringResourceManager.Current.GetString(ID, DashStyle_DashDotDotID); } }
            #endregion

            #region BorderStyle

            /// <summary>
            /// BorderStyle_3D has a member part that starts with a digit. That is legal because the
            /// identifier as a whole begins with the prefix.
            /// </summary>
            public const string BorderStyle_NoneID = "BorderStyle_None";
            public static string BorderStyle_None { get { return StringResourceManager.Current.GetString(ID, BorderStyle_NoneID); } }

            public const string BorderStyle_SolidID = "BorderStyle_Solid";
            public static string BorderStyle_Solid { get { return StringResourceManager.Current.GetString(ID, BorderStyle_SolidID); } }

            public const string BorderStyle_3DID = "BorderStyle_3D";
            public static string BorderStyle_3D { get { return StringResourceManager.Current.GetString(ID, BorderStyle_3DID); } }
            #endregion

            #region ColumnHeaderBorderStyle

            /// <summary>
            /// The four ColumnHeaderBorderStyle_ keys include Raised3D and Sunken3D. Code that maps
            /// values to texts must use these exact spellings.
            /// </summary>
            public const string ColumnHeaderBorderStyle_NoneID = "ColumnHeaderBorderStyle_None";
            public static string ColumnHeaderBorderStyle_None { get { return StringResourceManager.Current.GetString(ID, ColumnHeaderBorderStyle_NoneID); } }

            public const string ColumnHeaderBorderStyle_SolidID = "ColumnHeaderBorderStyle_Solid";
            public static string ColumnHeaderBorderStyle_Solid { get { return StringResourceManager.Current.GetString(ID, ColumnHeaderBorderStyle_SolidID); } }

            public const string ColumnHeaderBorderStyle_Raised3DID = "ColumnHeaderBorderStyle_Raised3D";
            public static string ColumnHeaderBorderStyle_Raised3D { get { return StringResourceManager.Current.GetString(ID, ColumnHeaderBorderStyle_Raised3DID); } }

            public const string ColumnHeaderBorderStyle_Sunken3DID = "ColumnHeaderBorderStyle_Sunken3D";
            public static string ColumnHeaderBorderStyle_Sunken3D { get { return StringResourceManager.Current.GetString(ID, ColumnHeaderBorderStyle_Sunken3DID); } }
            #endregion

            #region BorderSides

            /// <summary>
            /// BorderSides_ has one key per side. No text for a combination of sides is built here.
            /// </summary>
            public const string BorderSides_TopID = "BorderSides_Top";
            public static string BorderSides_Top { get { return StringResourceManager.Current.GetString(ID, BorderSides_TopID); } }

            public const string BorderSides_BottomID = "BorderSides_Bottom";
            public static string BorderSides_Bottom { get { return StringResourceManager.Current.GetString(ID, BorderSides_BottomID); } }

            public const string BorderSides_LeftID = "BorderSides_Left";
            public static string BorderSides_Left { get { return StringResourceManager.Current.GetString(ID, BorderSides_LeftID); } }

            public const string BorderSides_RightID = "BorderSides_Right";
            public static string BorderSides_Right { get { return StringResourceManager.Current.GetString(ID, BorderSides_RightID); } }
            #endregion

            #region BGLocations

            /// <summary>
            /// The BGL_ keys, including BGL_Scretch and its two KeepAspect variants, are used as
            /// they stand and must match the resource data exactly.
            /// </summary>
            public const string BGL_ControlFixedID = "BGL_ControlFixed";
            public static string BGL_ControlFixed { get { return StringResourceManager.Current.GetString(ID, BGL_ControlFixedID); } }

            public const string BGL_FormFixedID = "BGL_FormFixed";
            public static string BGL_FormFixed { get { return StringResourceManager.Current.GetString(ID, BGL_FormFixedID); } }

            public const string BGL_ScreenFixedID = "BGL_ScreenFixed";
            public static string BGL_ScreenFixed { get { return StringResourceManager.Current.GetString(ID, BGL_ScreenFixedID); } }

            public const string BGL_CenterID = "BGL_Center";
            public static string BGL_Center { get { return StringResourceManager.Current.GetString(ID, BGL_CenterID); } }

            public const string BGL_ScretchID = "BGL_Scretch";
            public static string BGL_Scretch { get { return StringResourceManager.Current.GetString(ID, BGL_ScretchID); } }

            public const string BGL_ScretchKeepAspectFullID = "BGL_ScretchKeepAspectFull";
            public static string BGL_ScretchKeepAspectFull { get { return StringResourceManager.Current.GetString(ID, BGL_ScretchKeepAspectFullID); } }

            public const string BGL_ScretchKeepAspectFillID = "BGL_ScretchKeepAspectFill";
            public static string BGL_ScretchKeepAspectFill { get { return StringResourceManager.Current.GetString(ID, BGL_ScretchKeepAspectFillID); } }

            public const string BGL_TileID = "BGL_Tile";
            public static string BGL_Tile { get { return StringResourceManager.Current.GetString(ID, BGL_TileID); } }
            #endregion

            #region PluginSecurity

            /// <summary>
            /// The four PluginSecurity_ keys are each one lookup in "Enums"; no security level is
            /// interpreted here.
            /// </summary>
            public const string PluginSecurity_DontLoadPluginsID = "PluginSecurity_DontLoadPlugins";
            public static string PluginSecurity_DontLoadPlugins { get { return StringResourceManager.Current.GetString(ID, PluginSecurity_DontLoadPluginsID); } }

            public const string PluginSecurity_OnlyOfficialPluginsID = "PluginSecurity_OnlyOfficialPlugins";
            public static string PluginSecurity_OnlyOfficialPlugins { get { return StringResourceManager.Current.GetString(ID, PluginSecurity_OnlyOfficialPluginsID); } }

            public const string PluginSecurity_OnlyTrustedPluginsID = "PluginSecurity_OnlyTrustedPlugins";
            public static string PluginSecurity_OnlyTrustedPlugins { get { return StringResourceManager.Current.GetString(ID, PluginSecurity_OnlyTrustedPluginsID); } }

            public const string PluginSecurity_NoRestrictionsID = "PluginSecurity_NoRestrictions";
            public static string PluginSecurity_NoRestrictions { get { return StringResourceManager.Current.GetString(ID, PluginSecurity_NoRestrictionsID); } }
            #endregion

            #region PluginUpdInfo

            /// <summary>
            /// PluginUpdateManner_ and PluginUpdateFrequency_ share this region but are separate
            /// groups, told apart only by prefix.
            /// </summary>
            public const string PluginUpdateManner_DontCheckID = "PluginUpdateManner_DontCheck";
            public static string PluginUpdateManner_DontCheck { get { return StringResourceManager.Current.GetString(ID, PluginUpdateManner_DontCheckID); } }

            public const string PluginUpdateManner_WarnOnlyID = "PluginUpdateManner_WarnOnly";
            public static string PluginUpdateManner_WarnOnly { get { return StringResourceManager.Current.GetString(ID, PluginUpdateManner_WarnOnlyID); } }

            public const string PluginUpdateManner_DownloadOnlyID = "PluginUpdateManner_DownloadOnly";
            public static string PluginUpdateManner_DownloadOnly { get { return StringResourceManager.Current.GetString(ID, PluginUpdateManner_DownloadOnlyID); } }

            public const string PluginUpdateManner_InstallAutomaticallyID = "PluginUpdateManner_InstallAutomatically";
            public static string PluginUpdateManner_InstallAutomatically { get { return StringResourceManager.Current.GetString(ID, PluginUpdateManner_InstallAutomaticallyID); } }

            /// <summary>
            /// The frequency keys carry numbers in their literal, as Every6Hours does. The number
            /// is just text in the key and is never parsed here.
            /// </summary>
            public const string PluginUpdateFrequency_EveryHourID = "PluginUpdateFrequency_EveryHour";
            public static string PluginUpdateFrequency_EveryHour { get { return StringResourceManager.Current.GetString(ID, PluginUpdateFrequency_EveryHourID); } }

            public const string PluginUpdateFrequency_Every6HoursID = "PluginUpdateFrequency_Every6Hours";
            public static string PluginUpdateFrequency_Every6Hours { get { return StringResourceManager.Current.GetString(ID, PluginUpdateFrequency_Every6HoursID); } }

            public const string PluginUpdateFrequency_OnceADayID = "PluginUpdateFrequency_OnceADay";
            public static string PluginUpdateFrequency_OnceADay { get { return StringResourceManager.Current.GetString(ID, PluginUpdateFrequency_OnceADayID); } }

            public const string PluginUpdateFrequency_OnceAWeekID = "PluginUpdateFrequency_OnceAWeek";
            public static string PluginUpdateFrequency_OnceAWeek { get { return StringResourceManager.Current.GetString(ID, PluginUpdateFrequency_OnceAWeekID); } }

            public const string PluginUpdateFrequency_OnlyApplicationStartupID = "PluginUpdateFrequency_OnlyApplicationStartup";
            public static string PluginUpdateFrequency_OnlyApplicationStartup { get { return StringResourceManager.Current.GetString(ID, PluginUpdateFrequency_OnlyApplicationStartupID); } }
            #endregion
        }

        /// <summary>
        /// Keys under section "ColorPicker": picker modes, selected color labels, channel names,
        /// detail toggles and zoom.
        /// </summary>
        public static class ColorPicker
        {
            public const string ID = "ColorPicker";

            public const string ColorWheelID = "ColorWheel";
            public static string ColorWheel { get { return StringResourceManager.Current.GetString(ID, ColorWheelID); } }
            public const string PaletteID = "Palette";
            public static string Palette { get { return StringResourceManager.Current.GetString(ID, PaletteID); } }
            public const string CaptureID = "Capture";
            public static string Capture { get { return StringResourceManager.Current.GetString(ID, CaptureID); } }
            public const string NamedColorsID = "NamedColors";
            public static string NamedColors { get { return StringResourceManager.Current.GetString(ID, NamedColorsID); } }

            public const string SelectedID = "Selected";
            public static string Selected { get { return StringResourceManager.Current.GetString(ID, SelectedID); } }
            public const string SelectedWOTransparencyID = "SelectedWOTransparency";
            public static string SelectedWOTransparency { get { return StringResourceManager.Current.GetString(ID, SelectedWOTransparencyID); } }

            /// <summary>
            /// Red, Green, Blue, Hue, Saturation, Value, Transparency and Lightness are single-word
            /// keys. Value here is a different entry from the Value key in the side panel
            /// appearance section.
            /// </summary>
            public const string RedID = "Red";
            public static string Red { get { return StringResourceManager.Current.GetString(ID, RedID); } }
            public const string GreenID = "Green";
            public static string Green { get { return StringResourceManager.Current.GetString(ID, GreenID); } }
            public const string BlueID = "Blue";
            public static string Blue { get { return StringResourceManager.Current.GetString(ID, BlueID); } }

            public const string HueID = "Hue";
            public static string Hue { get { return StringResourceManager.Current.GetString(ID, HueID); } }
            public const string SaturationID = "Saturation";
            public static string Saturation { get { return StringResourceManager.Current.GetString(ID, SaturationID); } }
            public const string ValueID = "Value";
            public static string Value { get { return StringResourceManager.Current.GetString(ID, ValueID); } }

            public const string TransparencyID = "Transparency";
            public static string Transparency { get { return StringResourceManager.Current.GetString(ID, TransparencyID); } }

            public const string LightnessID = "Lightness";
            public static string Lightness { get { return StringResourceManager.Current.GetString(ID, LightnessID); } }


            /// <summary>
            /// Details_More and Details_Less are two keys. This class does not toggle between them;
            /// a caller reads whichever one applies.
            /// </summary>
            public const string Details_MoreID = "Details_More";
            public static string Details_More { get { return StringResourceManager.Current.GetString(ID, Details_MoreID); } }
            public const string Details_LessID = "Details_Less";
            public static string Details_Less { get { return StringResourceManager.Current.GetString(ID, Details_LessID); } }

            public const string ZoomID = "Zoom";
            public static string Zoom { get { return StringResourceManager.Current.GetString(ID, ZoomID); } }
        }

        /// <summary>
        /// Keys under section "BookmarksConfigPanel": history and selection cache options, cleanup
        /// intervals and clear buttons.
        /// </summary>
        public static class BookmarksConfigPanel
        {
            public const string ID = "BookmarksConfigPanel";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            public const string HistoryOptionsGroupID = "HistoryOptionsGroup";
            public static string HistoryOptionsGroup { get { return StringResourceManager.Current.GetString(ID, HistoryOptionsGroupID); } }
            public const string HistoryCountLimitID = "HistoryCountLimit";
            public static string HistoryCountLimit { get { return StringResourceManager.Current.GetString(ID, HistoryCountLimitID); } }

            public const string SaveAtExit_PanelHistoryID = "SaveAtExit_PanelHistory";
            public static string SaveAtExit_PanelHistory { get { return StringResourceManager.Current.GetString(ID, SaveAtExit_PanelHistoryID); } }

            public const string SelectionCacheOptionsGroupID = "SelectionCacheOptionsGroup";
            public static string SelectionCacheOptionsGroup { get { return StringResourceManager.Current.GetString(ID, SelectionCacheOptionsGroupID); } }

            public const string CleanupLabelID = "CleanupLabel";
            public static string CleanupLabel { get { return StringResourceManager.Current.GetString(ID, CleanupLabelID); } }

            /// <summary>
            /// The TimeSpanCombo_ keys for 10 minutes, 1 hour and 1 day hold their numbers only in
            /// key text and property names. Nothing here converts them to time spans.
            /// </summary>
            public const string TimeSpanCombo_10MinID = "TimeSpanCombo_10Min";
            public static string TimeSpanCombo_10Min { get { return StringResourceManager.Current.GetString(ID, TimeSpanCombo_10MinID); } }

            public const string TimeSpanCombo_1HourID = "TimeSpanCombo_1Hour";
            public static string TimeSpanCombo_1Hour { get { return StringResourceManager.Current.GetString(ID, TimeSpanCombo_1HourID); } }

            public const string TimeSpanCombo_1DayID = "TimeSpanCombo_1Day";
            public static string TimeSpanCombo_1Day { get { return StringResourceManager.Current.GetString(ID, TimeSpanCombo_1DayID); } }

            public const string TimeSpanCombo_NoCleanupID = "TimeSpanCombo_NoCleanup";
            public static string TimeSpanCombo_NoCleanup { get { return StringResourceManager.Current.GetString(ID, TimeSpanCombo_NoCleanupID); } }

            /// <summary>
            /// TimeSpanCombo_CustomItemFormat is returned unformatted, so the caller fills in any
            /// interval it displays.
            /// </summary>
            public const string TimeSpanCombo_CustomItemFormatID = "TimeSpanCombo_CustomItemFormat";
            public static string TimeSpanCombo_CustomItemFormat { get { return StringResourceManager.Current.GetString(ID, TimeSpanCombo_CustomItemFormatID); } }

            public const string SaveAtExit_SelectionCacheID = "SaveAtExit_SelectionCache";
            public static string SaveAtExit_SelectionCache { get { return StringResourceManager.Current.GetString(ID, SaveAtExit_SelectionCacheID); } }

            /// <summary>
            /// The three ClearHistoryButton_ keys and ClearSelectionCacheButton give each clear
            /// action its own text entry.
            /// </summary>
            public const string ClearHistoryButton_AllID = "ClearHistoryButton_All";
            public static string ClearHistoryButton_All { get { return StringResourceManager.Current.GetString(ID, ClearHistoryButton_AllID); } }

            public const string ClearHistoryButton_PanelHistoryID = "ClearHistoryButton_PanelHistory";
            public static string ClearHistoryButton_PanelHistory { get { return StringResourceManager.Current.GetString(ID, ClearHistoryButton_PanelHistoryID); } }

            public const string ClearHistoryButton_CommandLineHistoryID = "ClearHistoryButton_CommandLineHistory";
            public static string ClearHistoryButton_CommandLineHistory { get { return StringResourceManager.Current.GetString(ID, ClearHistoryButton_CommandLineHistoryID); } }
            public const string ClearSelectionCacheButtonID = "ClearSelectionCacheButton";
            public static string ClearSelectionCacheButton { get { return StringResourceManager.Current.GetString(ID, ClearSelectionCacheButtonID); } }
        }

        /// <summary>
        /// Keys under section "FontConfiguration": a settings group with four labels, and a sample
        /// group listing six font targets.
        /// </summary>
        public static class FontConfiguration
        {
            public const string ID = "FontConfiguration";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            public const string FontSettingsGroupID = "FontSettingsGroup";
            public static string FontSettingsGroup { get { return StringResourceManager.Current.GetString(ID, FontSettingsGroupID); } }
            public const string ComponentLabelID = "ComponentLabel";
            public static string ComponentLabel { get { return StringResourceManager.Current.GetString(ID, ComponentLabelID); } }
            public const string FontTypeLabelID = "FontTypeLabel";
            public static string FontTypeLabel { get { return StringResourceManager.Current.GetString(ID, FontTypeLabelID); } }
            public const string FontSizeLabelID = "FontSizeLabel";
            public static string FontSizeLabel { get { return StringResourceManager.Current.GetString(ID, FontSizeLabelID); } }
            public const string FontStyleLabelID = "FontStyleLabel";
            public static string FontStyleLabel { get { return StringResourceManager.Current.GetString(ID, FontStyleLabelID); } }

            public const string SampleGroupID = "SampleGroup";
            public static string SampleGroup { get { return StringResourceManager.Current.GetString(ID, SampleGroupID); } }
            /// <summary>
            /// Each font target key, from FileListViewItemFont to ToolTipLinkFont, is read on its
            /// own; none is derived from another.
            /// </summary>
            public const string FileListViewItemFontID = "FileListViewItemFont";
            public static string FileListViewItemFont { get { return StringResourceManager.Current.GetString(ID, FileListViewItemFontID); } }
            public const string FileListViewActiveItemFontID = "FileListViewActiveItemFont";
            public static string FileListViewActiveItemFont { get { return StringResourceManager.Current.GetString(ID, FileListViewActiveItemFontID); } }
            public const string FileListViewHeaderFontID = "FileListViewHeaderFont";
            public static string FileListViewHeaderFont { get { return StringResourceManager.Current.GetString(ID, FileListViewHeaderFontID); } }
            public const string SpecPanelTabFontID = "SpecPanelTabFont";
            public static string SpecPanelTabFont { get { return StringResourceManager.Current.GetString(ID, SpecPanelTabFontID); } }
            public const string ToolTipNormalFontID = "ToolTipNormalFont";
            public static string ToolTipNormalFont { get { return StringResourceManager.Current.GetString(ID, ToolTipNormalFontID); } }
            public const string ToolTipLinkFontID = "ToolTipLinkFont";
            public static string ToolTipLinkFont { get { return StringResourceManager.Current.GetString(ID, ToolTipLinkFontID); } }
        }
    }
}
