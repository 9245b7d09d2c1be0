/*
 * Exposes the localized texts of the settings panels as static read-only properties, with one
 * nested static class per panel inside the partial Strings class. Every nested class declares an
 * ID constant that names its section. For each text it pairs a key constant with a property that
 * passes (ID, key) to StringResourceManager.Current.GetString and returns the result unchanged.
 * Nothing is cached, so every read goes through whatever StringResourceManager.Current yields at
 * that moment. Keys such as PanelText, Background or Border recur across classes and stay distinct
 * only because each call carries its own section ID.
 */
namespace Resources
{
    public static partial class Strings
    {
        /// <summary>
        /// Keys for the general settings panel under section "GlobalConfiguration": the panel
        /// caption, the language labels, and the update controls with their buttons, status texts
        /// and channel list states. Strings is partial and spread over several files, so no other
        /// part may declare a nested class with this name; a second declaration would fail the
        /// build as a duplicate definition.
        /// </summary>
        public static class GlobalConfiguration
        {
            /// <summary>
            /// Section name passed as the first argument of every GetString call in this class.
            /// Editing it moves all of the class's lookups to another section at once, while each
            /// key constant stays as it is.
            /// </summary>
            public const string ID = "GlobalConfiguration";

            /// <summary>
            /// As a const, this literal is compiled into every assembly that references it. A
            /// changed value reaches other projects only after they are rebuilt, and the resource
            /// data must carry the new key as well.
            /// </summary>
            public const string PanelTextID = "PanelText";
            /// <summary>
            /// Reading this property runs GetString("GlobalConfiguration", "PanelText"). The
            /// identical key in the other configuration classes resolves to separate entries
            /// because their section argument differs.
            /// </summary>
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            /// <summary>
            /// Language and ApplicationLanguage are two separate keys in the same section, so each
            /// property reads its own entry and the two may hold different texts.
            /// </summary>
            public const string LanguageID = "Language";
            public static string Language { get { return StringResourceManager.Current.GetString(ID, LanguageID); } }

            public const string ApplicationLanguageID = "ApplicationLanguage";
            public static string ApplicationLanguage { get { return StringResourceManager.Current.GetString(ID, ApplicationLanguageID); } }

            /// <summary>
            /// From here on every property name equals its key literal. A key found in the resource
            /// data can therefore be traced to its property by name alone.
            /// </summary>
            public const string ApplicationUpdateID = "ApplicationUpdate";
            public static string ApplicationUpdate { get { return StringResourceManager.Current.GetString(ID, ApplicationUpdateID); } }

            public const string UpdateMannerID = "UpdateManner";
            public static string UpdateManner { get { return StringResourceManager.Current.GetString(ID, UpdateMannerID); } }

            public const string UpdateFrequencyID = "UpdateFrequency";
            public static string UpdateFrequency { get { return StringResourceManager.Current.GetString(ID, UpdateFrequencyID); } }

            /// <summary>
            /// UpdateStatusLabel and UpdateChannelLabel are distinct keys from the StatusLabel_ and
            /// UpdateChannelCombo_ families below. The shared words in the names create no link
            /// between the lookups.
            /// </summary>
            public const string UpdateStatusLabelID = "UpdateStatusLabel";
            public static string UpdateStatusLabel { get { return StringResourceManager.Current.GetString(ID, UpdateStatusLabelID); } }

            public const string UpdateChannelLabelID = "UpdateChannelLabel";
            public static string UpdateChannelLabel { get { return StringResourceManager.Current.GetString(ID, UpdateChannelLabelID); } }

            /// <summary>
            /// The three UpdateButton_ keys are independent lookups. This class does not choose
            /// among them, so the code that sets the button text must read the property that fits
            /// the current step.
            /// </summary>
            public const string UpdateButton_CheckNowID = "UpdateButton_CheckNow";
            public static string UpdateButton_CheckNow { get { return StringResourceManager.Current.GetString(ID, UpdateButton_CheckNowID); } }

            public const string UpdateButton_DownloadNowID = "UpdateButton_DownloadNow";
            public static string UpdateButton_DownloadNow { get { return StringResourceManager.Current.GetString(ID, UpdateButton_DownloadNowID); } }

            public const string UpdateButton_InstallNowID = "UpdateButton_InstallNow";
            public static string UpdateButton_InstallNow { get { return StringResourceManager.Current.GetString(ID, UpdateButton_InstallNowID); } }

            /// <summary>
            /// The StatusLabel_ family has six keys, each read on its own. For example,
            /// StatusLabel_Checking resolves through GetString("GlobalConfiguration",
            /// "StatusLabel_Checking"), and the prefix is simply part of the literal.
            /// </summary>
            public const string StatusLabel_NotYetID = "StatusLabel_NotYet";
            public static string StatusLabel_NotYet { get { return StringResourceManager.Current.GetString(ID, StatusLabel_NotYetID); } }

            public const string StatusLabel_CheckingID = "StatusLabel_Checking";
            public static string StatusLabel_Checking { get { return StringResourceManager.Current.GetString(ID, StatusLabel_CheckingID); } }

            public const string StatusLabel_NoNewVersionID = "StatusLabel_NoNewVersion";
            public static string StatusLabel_NoNewVersion { get { return StringResourceManager.Current.GetString(ID, StatusLabel_NoNewVersionID); } }

            public const string StatusLabel_NewVersionFoundID = "StatusLabel_NewVersionFound";
            public static string StatusLabel_NewVersionFound { get { return StringResourceManager.Current.GetString(ID, StatusLabel_NewVersionFoundID); } }

            public const string StatusLabel_DownloadingID = "StatusLabel_Downloading";
            public static string StatusLabel_Downloading { get { return StringResourceManager.Current.GetString(ID, StatusLabel_DownloadingID); } }

            public const string StatusLabel_DownloadedID = "StatusLabel_Downloaded";
            public static string StatusLabel_Downloaded { get { return StringResourceManager.Current.GetString(ID, StatusLabel_DownloadedID); } }

            /// <summary>
            /// The two UpdateChannelCombo_ keys hold separate texts. Like every property here, they
            /// return whatever GetString yields, and this class chooses no fallback.
            /// </summary>
            public const string UpdateChannelCombo_LoadingID = "UpdateChannelCombo_Loading";
            public static string UpdateChannelCombo_Loading { get { return StringResourceManager.Current.GetString(ID, UpdateChannelCombo_LoadingID); } }

            public const string UpdateChannelCombo_FailedID = "UpdateChannelCombo_Failed";
            public static string UpdateChannelCombo_Failed { get { return StringResourceManager.Current.GetString(ID, UpdateChannelCombo_FailedID); } }

            /// <summary>
            /// Returned exactly as GetString gives it. This class fills in no placeholders, so the
            /// caller that formats the text must supply arguments that match the translated string.
            /// </summary>
            public const string ErrorFormatID = "ErrorFormat";
            public static string ErrorFormat { get { return StringResourceManager.Current.GetString(ID, ErrorFormatID); } }
        }

        /// <summary>
        /// Keys for the main window color settings under section "MainFormAppearanceConfiguration".
        /// Its Text and Background keys recur in several other sections, where they are separate
        /// entries.
        /// </summary>
        public static class MainFormAppearanceConfiguration
        {
            /// <summary>
            /// The section literal matches the class name, but only the literal counts. Renaming
            /// the class leaves every lookup in this section untouched, whereas editing the literal
            /// moves them all to a section the resource data must then provide.
            /// </summary>
            public const string ID = "MainFormAppearanceConfiguration";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            /// <summary>
            /// Each of the five keys from here on is its own lookup in this section. For example,
            /// MainForm resolves via GetString("MainFormAppearanceConfiguration", "MainForm") and
            /// is unrelated to the Strings.MainForm class.
            /// </summary>
            public const string ColorsGroupID = "ColorsGroup";
            public static string ColorsGroup { get { return StringResourceManager.Current.GetString(ID, ColorsGroupID); } }
            public const string TextID = "Text";
            /// <summary>
            /// Inside this nested class the simple name Text binds to this static property. Code
            /// added here that means a type or outer member called Text must qualify it.
            /// </summary>
            public static string Text { get { return StringResourceManager.Current.GetString(ID, TextID); } }
            public const string BackgroundID = "Background";
            public static string Background { get { return StringResourceManager.Current.GetString(ID, BackgroundID); } }
            public const string MainFormID = "MainForm";
            public static string MainForm { get { return StringResourceManager.Current.GetString(ID, MainFormID); } }
            public const string StatusbarID = "Statusbar";
            public static string Statusbar { get { return StringResourceManager.Current.GetString(ID, StatusbarID); } }
        }

        /// <summary>
        /// Keys for the item name color panel under section "ItemNameColorConfiguration": the group
        /// list, its editing commands, a format text for new group IDs, and the messages about
        /// group IDs.
        /// </summary>
        public static class ItemNameColorConfiguration
        {
            public const string ID = "ItemNameColorConfiguration";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            public const string GroupsID = "Groups";
            public static string Groups { get { return StringResourceManager.Current.GetString(ID, GroupsID); } }
            public const string GroupNameID = "GroupName";
            public static string GroupName { get { return StringResourceManager.Current.GetString(ID, GroupNameID); } }
            public const string FilterID = "Filter";
            public static string Filter { get { return StringResourceManager.Current.GetString(ID, FilterID); } }
            /// <summary>
            /// Because this property is named Color, the simple name Color inside this class refers
            /// to it. For code written here it hides any type of that name, for example one
            /// imported from System.Drawing.
            /// </summary>
            public const string ColorID = "Color";
            public static string Color { get { return StringResourceManager.Current.GetString(ID, ColorID); } }
            public const string NewGroupID = "NewGroup";
            public static string NewGroup { get { return StringResourceManager.Current.GetString(ID, NewGroupID); } }
            public const string RemoveGroupID = "RemoveGroup";
            public static string RemoveGroup { get { return StringResourceManager.Current.GetString(ID, RemoveGroupID); } }

            /// <summary>
            /// The key literal ends in IDFormat, hence the constant name NewGroupIDFormatID. The
            /// text comes back unformatted, so any placeholder in it must be filled by the caller.
            /// </summary>
            public const string NewGroupIDFormatID = "NewGroupIDFormat";
            public static string NewGroupIDFormat { get { return StringResourceManager.Current.GetString(ID, NewGroupIDFormatID); } }

            /// <summary>
            /// HintMessage and the three GroupID messages after it are plain lookups. Which message
            /// applies is decided by whichever code reads one of these properties, not by this
            /// class.
            /// </summary>
            public const string HintMessageID = "HintMessage";
            public static string HintMessage { get { return StringResourceManager.Current.GetString(ID, HintMessageID); } }
            public const string GroupIDMustBeSomethingID = "GroupIDMustBeSomething";
            public static string GroupIDMustBeSomething { get { return StringResourceManager.Current.GetString(ID, GroupIDMustBeSomethingID); } }
            public const string GroupIDMustBeUniqueID = "GroupIDMustBeUnique";
            public static string GroupIDMustBeUnique { get { return StringResourceManager.Current.GetString(ID, GroupIDMustBeUniqueID); } }
            public const string GroupIDIsNotChangedID = "GroupIDIsNotChanged";
            public static string GroupIDIsNotChanged { get { return StringResourceManager.Current.GetString(ID, GroupIDIsNotChangedID); } }
        }

        /// <summary>
        /// Keys for the item size color panel under section "ItemSizeColorConfiguration".
        /// ColorsGroup and SampleGroup reuse key names from other sections but resolve
        /// independently here.
        /// </summary>
        public static class ItemSizeColorConfiguration
        {
            public const string ID = "ItemSizeColorConfiguration";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            public const string ColorsGroupID = "ColorsGroup";
            public static string ColorsGroup { get { return StringResourceManager.Current.GetString(ID, ColorsGroupID); } }
            /// <summary>
            /// ColorSmall and ColorLarge are two distinct keys. ColorZones below is a third,
            /// separate entry, not a combination of them.
            /// </summary>
            public const string ColorSmallID = "ColorSmall";
            public static string ColorSmall { get { return StringResourceManager.Current.GetString(ID, ColorSmallID); } }
            public const string ColorLargeID = "ColorLarge";
            public static string ColorLarge { get { return StringResourceManager.Current.GetString(ID, ColorLargeID); } }

            public const string SampleGroupID = "SampleGroup";
            public static string SampleGroup { get { return StringResourceManager.Current.GetString(ID, SampleGroupID); } }
            public const string ColorZonesID = "ColorZones";
            public static string ColorZones { get { return StringResourceManager.Current.GetString(ID, ColorZonesID); } }
        }

        /// <summary>
        /// Keys for the plugin settings dialog under section "PluginMainConfiguration": settings
        /// labels and buttons, two sets of tab captions, plugin detail fields, the enable and
        /// uninstall commands, and two families of status texts.
        /// </summary>
        public static class PluginMainConfiguration
        {
            public const string ID = "PluginMainConfiguration";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            /// <summary>
            /// Only the constant names must differ, not their values. Two key constants with the
            /// same literal in one class would compile and make both properties read one entry, so
            /// new literals here must be checked against the existing ones.
            /// </summary>
            public const string PluginSettingsGroupID = "PluginSettingsGroup";
            public static string PluginSettingsGroup { get { return StringResourceManager.Current.GetString(ID, PluginSettingsGroupID); } }
            public const string FilterLabelID = "FilterLabel";
            public static string FilterLabel { get { return StringResourceManager.Current.GetString(ID, FilterLabelID); } }
            public const string PluginSecurityLabelID = "PluginSecurityLabel";
            public static string PluginSecurityLabel { get { return StringResourceManager.Current.GetString(ID, PluginSecurityLabelID); } }
            public const string PluginSourceUriLabelID = "PluginSourceUriLabel";
            public static string PluginSourceUriLabel { get { return StringResourceManager.Current.GetString(ID, PluginSourceUriLabelID); } }
            public const string PluginUpdateFrequencyLabelID = "PluginUpdateFrequencyLabel";
            public static string PluginUpdateFrequencyLabel { get { return StringResourceManager.Current.GetString(ID, PluginUpdateFrequencyLabelID); } }
            public const string PluginUpdateMannerLabelID = "PluginUpdateMannerLabel";
            public static string PluginUpdateMannerLabel { get { return StringResourceManager.Current.GetString(ID, PluginUpdateMannerLabelID); } }
            public const string CheckUpdatesButtonID = "CheckUpdatesButton";
            public static string CheckUpdatesButton { get { return StringResourceManager.Current.GetString(ID, CheckUpdatesButtonID); } }
            public const string InstallFromFileButtonID = "InstallFromFileButton";
            public static string InstallFromFileButton { get { return StringResourceManager.Current.GetString(ID, InstallFromFileButtonID); } }

            /// <summary>
            /// These are three tab captions. TabInformation, TabStatistics and TabLogs further down
            /// form a second, separate trio of tab keys in the same section.
            /// </summary>
            public const string TabGeneralID = "TabGeneral";
            public static string TabGeneral { get { return StringResourceManager.Current.GetString(ID, TabGeneralID); } }
            public const string TabInstalledID = "TabInstalled";
            public static string TabInstalled { get { return StringResourceManager.Current.GetString(ID, TabInstalledID); } }
            public const string TabGetNewID = "TabGetNew";
            public static string TabGetNew { get { return StringResourceManager.Current.GetString(ID, TabGetNewID); } }

            /// <summary>
            /// NoWebLink and NoEmailLink are keys of their own. At lookup time they are unrelated
            /// to WebPage and Email below, even though the names pair up.
            /// </summary>
            public const string NoWebLinkID = "NoWebLink";
            public static string NoWebLink { get { return StringResourceManager.Current.GetString(ID, NoWebLinkID); } }
            public const string NoEmailLinkID = "NoEmailLink";
            public static string NoEmailLink { get { return StringResourceManager.Current.GetString(ID, NoEmailLinkID); } }
            public const string AuthorID = "Author";
            public static string Author { get { return StringResourceManager.Current.GetString(ID, AuthorID); } }
            public const string EmailID = "Email";
            public static string Email { get { return StringResourceManager.Current.GetString(ID, EmailID); } }
            public const string WebPageID = "WebPage";
            public static string WebPage { get { return StringResourceManager.Current.GetString(ID, WebPageID); } }
            public const string DescriptionID = "Description";
            public static string Description { get { return StringResourceManager.Current.GetString(ID, DescriptionID); } }

            public const string TabInformationID = "TabInformation";
            public static string TabInformation { get { return StringResourceManager.Current.GetString(ID, TabInformationID); } }
            public const string TabStatisticsID = "TabStatistics";
            public static string TabStatistics { get { return StringResourceManager.Current.GetString(ID, TabStatisticsID); } }
            public const string TabLogsID = "TabLogs";
            public static string TabLogs { get { return StringResourceManager.Current.GetString(ID, TabLogsID); } }
            /// <summary>
            /// Disable, Enable and Uninstall are separate command keys. ReallyQuestion follows as
            /// its own key and comes back raw, with nothing inserted by this class.
            /// </summary>
            public const string DisableID = "Disable";
            public static string Disable { get { return StringResourceManager.Current.GetString(ID, DisableID); } }
            public const string EnableID = "Enable";
            public static string Enable { get { return StringResourceManager.Current.GetString(ID, EnableID); } }
            public const string UninstallID = "Uninstall";
            public static string Uninstall { get { return StringResourceManager.Current.GetString(ID, UninstallID); } }
            public const string ReallyQuestionID = "ReallyQuestion";
            public static string ReallyQuestion { get { return StringResourceManager.Current.GetString(ID, ReallyQuestionID); } }

            /// <summary>
            /// The UpdateStatus_ family has four keys and the LoadStatus_ family below has four
            /// more, one property per status name. Adding a status needs a key constant, a property
            /// and a matching resource entry.
            /// </summary>
            public const string UpdateStatus_EnabledID = "UpdateStatus_Enabled";
            public static string UpdateStatus_Enabled { get { return StringResourceManager.Current.GetString(ID, UpdateStatus_EnabledID); } }
            public const string UpdateStatus_DisabledID = "UpdateStatus_Disabled";
            public static string UpdateStatus_Disabled { get { return StringResourceManager.Current.GetString(ID, UpdateStatus_DisabledID); } }
            public const string UpdateStatus_NewlyInstalledID = "UpdateStatus_NewlyInstalled";
            public static string UpdateStatus_NewlyInstalled { get { return StringResourceManager.Current.GetString(ID, UpdateStatus_NewlyInstalledID); } }
            public const string UpdateStatus_UninstalledID = "UpdateStatus_Uninstalled";
            public static string UpdateStatus_Uninstalled { get { return StringResourceManager.Current.GetString(ID, UpdateStatus_UninstalledID); } }

            /// <summary>
            /// LoadStatus_Disabled and UpdateStatus_Disabled are different keys despite the shared
            /// suffix, because the prefix is part of each literal.
            /// </summary>
            public const string LoadStatus_LoadOKID = "LoadStatus_LoadOK";
            public static string LoadStatus_LoadOK { get { return StringResourceManager.Current.GetString(ID, LoadStatus_LoadOKID); } }
            public const string LoadStatus_DisabledID = "LoadStatus_Disabled";
            public static string LoadStatus_Disabled { get { return StringResourceManager.Current.GetString(ID, LoadStatus_DisabledID); } }
            public const string LoadStatus_WarningID = "LoadStatus_Warning";
            public static string LoadStatus_Warning { get { return StringResourceManager.Current.GetString(ID, LoadStatus_WarningID); } }
            public const string LoadStatus_ErrorID = "LoadStatus_Error";
            public static string LoadStatus_Error { get { return StringResourceManager.Current.GetString(ID, LoadStatus_ErrorID); } }
        }

        /// <summary>
        /// Keys for the file list behaviour panel under section "FileListViewMainConfiguration":
        /// four group captions followed by four option labels.
        /// </summary>
        public static class FileListViewMainConfiguration
        {
            public const string ID = "FileListViewMainConfiguration";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            public const string ItemLoadingGroupID = "ItemLoadingGroup";
            public static string ItemLoadingGroup { get { return StringResourceManager.Current.GetString(ID, ItemLoadingGroupID); } }
            public const string ItemDisplayGroupID = "ItemDisplayGroup";
            public static string ItemDisplayGroup { get { return StringResourceManager.Current.GetString(ID, ItemDisplayGroupID); } }
            public const string AttributesGroupID = "AttributesGroup";
            public static string AttributesGroup { get { return StringResourceManager.Current.GetString(ID, AttributesGroupID); } }
            public const string ScrollBarGroupID = "ScrollBarGroup";
            public static string ScrollBarGroup { get { return StringResourceManager.Current.GetString(ID, ScrollBarGroupID); } }
            /// <summary>
            /// Three of the option keys end in CheckBox and ShowScrollBarMarks does not. Each
            /// property name still equals its literal, so the lookup follows the literal exactly as
            /// written.
            /// </summary>
            public const string ShowHiddenItemsCheckBoxID = "ShowHiddenItemsCheckBox";
            public static string ShowHiddenItemsCheckBox { get { return StringResourceManager.Current.GetString(ID, ShowHiddenItemsCheckBoxID); } }
            public const string AddSquareBracketsCheckBoxID = "AddSquareBracketsCheckBox";
            public static string AddSquareBracketsCheckBox { get { return StringResourceManager.Current.GetString(ID, AddSquareBracketsCheckBoxID); } }
            public const string DisplayAttributeImagesCheckBoxID = "DisplayAttributeImagesCheckBox";
            public static string DisplayAttributeImagesCheckBox { get { return StringResourceManager.Current.GetString(ID, DisplayAttributeImagesCheckBoxID); } }
            public const string ShowScrollBarMarksID = "ShowScrollBarMarks";
            public static string ShowScrollBarMarks { get { return StringResourceManager.Current.GetString(ID, ShowScrollBarMarksID); } }
        }

        /// <summary>
        /// Keys for the file list appearance panel under section
        /// "FileListViewAppearanceConfiguration". The prefixes Sample_, BGI_ and TT_ group related
        /// keys, and unprefixed keys name the individual color targets.
        /// </summary>
        public static class FileListViewAppearanceConfiguration
        {
            public const string ID = "FileListViewAppearanceConfiguration";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            public const string NoImageID = "NoImage";
            public static string NoImage { get { return StringResourceManager.Current.GetString(ID, NoImageID); } }

            /// <summary>
            /// The Sample_ keys and the unprefixed SelectedItem, DraggedItem and DragTargetItem
            /// below are different literals. Sample_SelectedItem and SelectedItem therefore resolve
            /// to two entries.
            /// </summary>
            public const string Sample_NormalItemID = "Sample_NormalItem";
            public static string Sample_NormalItem { get { return StringResourceManager.Current.GetString(ID, Sample_NormalItemID); } }
            public const string Sample_SelectedItemID = "Sample_SelectedItem";
            public static string Sample_SelectedItem { get { return StringResourceManager.Current.GetString(ID, Sample_SelectedItemID); } }
            public const string Sample_DraggedItemID = "Sample_DraggedItem";
            public static string Sample_DraggedItem { get { return StringResourceManager.Current.GetString(ID, Sample_DraggedItemID); } }
            public const string Sample_DragTargetItemID = "Sample_DragTargetItem";
            public static string Sample_DragTargetItem { get { return StringResourceManager.Current.GetString(ID, Sample_DragTargetItemID); } }
            public const string Sample_ActiveSideID = "Sample_ActiveSide";
            public static string Sample_ActiveSide { get { return StringResourceManager.Current.GetString(ID, Sample_ActiveSideID); } }
            public const string Sample_PassiveSideID = "Sample_PassiveSide";
            public static string Sample_PassiveSide { get { return StringResourceManager.Current.GetString(ID, Sample_PassiveSideID); } }

            public const string BackgroundImagePathID = "BackgroundImagePath";
            public static string BackgroundImagePath { get { return StringResourceManager.Current.GetString(ID, BackgroundImagePathID); } }
            public const string BackgroundImageStyleID = "BackgroundImageStyle";
            public static string BackgroundImageStyle { get { return StringResourceManager.Current.GetString(ID, BackgroundImageStyleID); } }
            public const string RemoveButtonID = "RemoveButton";
            public static string RemoveButton { get { return StringResourceManager.Current.GetString(ID, RemoveButtonID); } }
            public const string ItemTextID = "ItemText";
            public static string ItemText { get { return StringResourceManager.Current.GetString(ID, ItemTextID); } }
            /// <summary>
            /// Background here is the same key literal as in MainFormAppearanceConfiguration and
            /// several other classes. Only the section "FileListViewAppearanceConfiguration" keeps
            /// this entry apart.
            /// </summary>
            public const string BackgroundID = "Background";
            public static string Background { get { return StringResourceManager.Current.GetString(ID, BackgroundID); } }
            /// <summary>
            /// OddLines and EvenLines are two independent keys; nothing in this class derives one
            /// from the other.
            /// </summary>
            public const string OddLinesID = "OddLines";
            public static string OddLines { get { return StringResourceManager.Current.GetString(ID, OddLinesID); } }
            public const string EvenLinesID = "EvenLines";
            public static string EvenLines { get { return StringResourceManager.Current.GetString(ID, EvenLinesID); } }
            public const string BorderID = "Border";
            public static string Border { get { return StringResourceManager.Current.GetString(ID, BorderID); } }
            public const string BorderStyleID = "BorderStyle";
            public static string BorderStyle { get { return StringResourceManager.Current.GetString(ID, BorderStyleID); } }
            public const string ActivePanelID = "ActivePanel";
            public static string ActivePanel { get { return StringResourceManager.Current.GetString(ID, ActivePanelID); } }
            public const string PassivePanelID = "PassivePanel";
            public static string PassivePanel { get { return StringResourceManager.Current.GetString(ID, PassivePanelID); } }
            public const string ActiveItemID = "ActiveItem";
            public static string ActiveItem { get { return StringResourceManager.Current.GetString(ID, ActiveItemID); } }
            public const string ActiveItemNoFocusID = "ActiveItemNoFocus";
            public static string ActiveItemNoFocus { get { return StringResourceManager.Current.GetString(ID, ActiveItemNoFocusID); } }
            public const string SelectedItemID = "SelectedItem";
            public static string SelectedItem { get { return StringResourceManager.Current.GetString(ID, SelectedItemID); } }
            public const string DraggedItemID = "DraggedItem";
            public static string DraggedItem { get { return StringResourceManager.Current.GetString(ID, DraggedItemID); } }
            public const string DragTargetItemID = "DragTargetItem";
            public static string DragTargetItem { get { return StringResourceManager.Current.GetString(ID, DragTargetItemID); } }

            /// <summary>
            /// The BGI_ family has five keys, three of them with a BGI_Group_ prefix. For instance,
            /// BGI_Group_User runs GetString("FileListViewAppearanceConfiguration",
            /// "BGI_Group_User").
            /// </summary>
            public const string BGI_NoBackgroundID = "BGI_NoBackground";
            public static string BGI_NoBackground { get { return StringResourceManager.Current.GetString(ID, BGI_NoBackgroundID); } }
            public const string BGI_EmptyGroupID = "BGI_EmptyGroup";
            public static string BGI_EmptyGroup { get { return StringResourceManager.Current.GetString(ID, BGI_EmptyGroupID); } }
            public const string BGI_Group_MainID = "BGI_Group_Main";
            public static string BGI_Group_Main { get { return StringResourceManager.Current.GetString(ID, BGI_Group_MainID); } }
            public const string BGI_Group_UserID = "BGI_Group_User";
            public static string BGI_Group_User { get { return StringResourceManager.Current.GetString(ID, BGI_Group_UserID); } }
            public const string BGI_Group_NewID = "BGI_Group_New";
            public static string BGI_Group_New { get { return StringResourceManager.Current.GetString(ID, BGI_Group_NewID); } }

            /// <summary>
            /// The TT_ keys are separate entries. TT_RemoveUserBG is unrelated at lookup time to
            /// RemoveButton above, even though both names mention removal.
            /// </summary>
            public const string TT_DragDropImageID = "TT_DragDropImage";
            public static string TT_DragDropImage { get { return StringResourceManager.Current.GetString(ID, TT_DragDropImageID); } }
            public const string TT_RemoveUserBGID = "TT_RemoveUserBG";
            public static string TT_RemoveUserBG { get { return StringResourceManager.Current.GetString(ID, TT_RemoveUserBGID); } }
        }

        /// <summary>
        /// Keys for the column header appearance panel under section
        /// "FileListViewHeaderAppearanceConfiguration". Text, Background and Border repeat key
        /// names from other sections but resolve within this one.
        /// </summary>
        public static class FileListViewHeaderAppearanceConfiguration
        {
            public const string ID = "FileListViewHeaderAppearanceConfiguration";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            public const string ColumnHeaderAppearanceID = "ColumnHeaderAppearance";
            public static string ColumnHeaderAppearance { get { return StringResourceManager.Current.GetString(ID, ColumnHeaderAppearanceID); } }
            public const string TextID = "Text";
            public static string Text { get { return StringResourceManager.Current.GetString(ID, TextID); } }
            public const string BackgroundID = "Background";
            public static string Background { get { return StringResourceManager.Current.GetString(ID, BackgroundID); } }
            public const string BorderID = "Border";
            public static string Border { get { return StringResourceManager.Current.GetString(ID, BorderID); } }
            public const string HeaderID = "Header";
            public static string Header { get { return StringResourceManager.Current.GetString(ID, HeaderID); } }
            public const string ColumnID = "Column";
            public static string Column { get { return StringResourceManager.Current.GetString(ID, ColumnID); } }
            /// <summary>
            /// ColumnBorderType is a single label key. The Enums class declares
            /// ColumnHeaderBorderStyle_ keys, but this class makes no reference to them.
            /// </summary>
            public const string ColumnBorderTypeID = "ColumnBorderType";
            public static string ColumnBorderType { get { return StringResourceManager.Current.GetString(ID, ColumnBorderTypeID); } }

        }

        /// <summary>
        /// Keys for the side panel appearance settings under section
        /// "FileListViewSpecPanelAppearanceConfiguration". Name and Value here are distinct from
        /// the Name key of FileListView_Column and the Value key of ColorPicker.
        /// </summary>
        public static class FileListViewSpecPanelAppearanceConfiguration
        {
            public const string ID = "FileListViewSpecPanelAppearanceConfiguration";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            public const string SpecPanelGroupID = "SpecPanelGroup";
            public static string SpecPanelGroup { get { return StringResourceManager.Current.GetString(ID, SpecPanelGroupID); } }
            public const string TextID = "Text";
            public static string Text { get { return StringResourceManager.Current.GetString(ID, TextID); } }
            public const string BackgroundID = "Background";
            public static string Background { get { return StringResourceManager.Current.GetString(ID, BackgroundID); } }
            public const string PanelID = "Panel";
            public static string Panel { get { return StringResourceManager.Current.GetString(ID, PanelID); } }
            public const string NotSelectedTabID = "NotSelectedTab";
            public static string NotSelectedTab { get { return StringResourceManager.Current.GetString(ID, NotSelectedTabID); } }
            public const string TabMouseOverID = "TabMouseOver";
            public static string TabMouseOver { get { return StringResourceManager.Current.GetString(ID, TabMouseOverID); } }
            /// <summary>
            /// UseFLVBackgroundImage is used as it stands, and its key literal has exactly the same
            /// spelling as the property.
            /// </summary>
            public const string UseFLVBackgroundImageID = "UseFLVBackgroundImage";
            public static string UseFLVBackgroundImage { get { return StringResourceManager.Current.GetString(ID, UseFLVBackgroundImageID); } }

            /// <summary>
            /// DetailsPanel starts a second group of four keys. Title, Name and Value are generic
            /// literals that only this section ID keeps apart from same-named keys elsewhere.
            /// </summary>
            public const string DetailsPanelID = "DetailsPanel";
            public static string DetailsPanel { get { return StringResourceManager.Current.GetString(ID, DetailsPanelID); } }
            public const string TitleID = "Title";
            public static string Title { get { return StringResourceManager.Current.GetString(ID, TitleID); } }
            public const string NameID = "Name";
            public static string Name { get { return StringResourceManager.Current.GetString(ID, NameID); } }
            public const string ValueID = "Value";
            public static string Value { get { return StringResourceManager.Current.GetString(ID, ValueID); } }
        }

        /// <summary>
        /// Keys for the scroll bar appearance panel under section
        /// "FileListViewScrollBarAppearanceConfiguration". Keys ending in MO are separate entries
        /// from their plain counterparts.
        /// </summary>
        public static class FileListViewScrollBarAppearanceConfiguration
        {
            public const string ID = "FileListViewScrollBarAppearanceConfiguration";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            public const string ArrowSignID = "ArrowSign";
            public static string ArrowSign { get { return StringResourceManager.Current.GetString(ID, ArrowSignID); } }
            public const string BackgroundID = "Background";
            public static string Background { get { return StringResourceManager.Current.GetString(ID, BackgroundID); } }
            public const string BorderID = "Border";
            public static string Border { get { return StringResourceManager.Current.GetString(ID, BorderID); } }
            public const string ColorsGroupID = "ColorsGroup";
            public static string ColorsGroup { get { return StringResourceManager.Current.GetString(ID, ColorsGroupID); } }

            /// <summary>
            /// Color, ArrowButtons and Slider each have an MO twin, and a caller that wants both
            /// must read each one, since nothing here combines them. The Color property also hides
            /// any type named Color for code written inside this class.
            /// </summary>
            public const string ColorID = "Color";
            public static string Color { get { return StringResourceManager.Current.GetString(ID, ColorID); } }
            public const string ColorMOID = "ColorMO";
            public static string ColorMO { get { return StringResourceManager.Current.GetString(ID, ColorMOID); } }
            public const string ArrowButtonsID = "ArrowButtons";
            public static string ArrowButtons { get { return StringResourceManager.Current.GetString(ID, ArrowButtonsID); } }
            public const string ArrowButtonsMOID = "ArrowButtonsMO";
            public static string ArrowButtonsMO { get { return StringResourceManager.Current.GetString(ID, ArrowButtonsMOID); } }
            public const string SliderID = "Slider";
            public static string Slider { get { return StringResourceManager.Current.GetString(ID, SliderID); } }
            public const string SliderMOID = "SliderMO";
            public static string SliderMO { get { return StringResourceManager.Current.GetString(ID, SliderMOID); } }

            /// <summary>
            /// MarkColorsGroup is followed by two mark keys, EvaluatedMark and ProblematicItemMark,
            /// each its own lookup.
            /// </summary>
            public const string MarkColorsGroupID = "MarkColorsGroup";
            public static string MarkColorsGroup { get { return StringResourceManager.Current.GetString(ID, MarkColorsGroupID); } }
            public const string EvaluatedMarkID = "EvaluatedMark";
            public static string EvaluatedMark { get { return StringResourceManager.Current.GetString(ID, EvaluatedMarkID); } }
            public const string ProblematicItemMarkID = "ProblematicItemMark";
            public static string ProblematicItemMark { get { return StringResourceManager.Current.GetString(ID, ProblematicItemMarkID); } }

            /// <summary>
            /// Three renderer keys follow. RendererVS2013 resolves like any other key; its digits
            /// are part of the literal and are not parsed.
            /// </summary>
            public const string RendererDefaultID = "RendererDefault";
            public static string RendererDefault { get { return StringResourceManager.Current.GetString(ID, RendererDefaultID); } }
            public const string RendererRaised3DID = "RendererRaised3D";
            public static string RendererRaised3D { get { return StringResourceManager.Current.GetString(ID, RendererRaised3DID); } }
            public const string RendererVS2013ID = "RendererVS2013";
            public static string RendererVS2013 { get { return StringResourceManager.Current.GetString(ID, RendererVS2013ID); } }
        }

        /// <summary>
        /// Keys for the theme selection panel under section "ThemeConfiguration". ThemeGroup_Main
        /// and ThemeGroup_User resemble the BGI_Group_ keys of the file list appearance section,
        /// but they live in a different section and are separate entries.
        /// </summary>
        public static class ThemeConfiguration
        {
            public const string ID = "ThemeConfiguration";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            public const string ThemeLabelID = "ThemeLabel";
            public static string ThemeLabel { get { return StringResourceManager.Current.GetString(ID, ThemeLabelID); } }

            public const string ThemeGroup_MainID = "ThemeGroup_Main";
            public static string ThemeGroup_Main { get { return StringResourceManager.Current.GetString(ID, ThemeGroup_MainID); } }
            public const string ThemeGroup_UserID = "ThemeGroup_User";
            public static string ThemeGroup_User { get { return StringResourceManager.Current.GetString(ID, ThemeGroup_UserID); } }

            /// <summary>
            /// InfoText and ChangedWarning come back as stored. Any line breaks or placeholders
            /// they contain are whatever the resource data holds.
            /// </summary>
            public const string InfoTextID = "InfoText";
            public static string InfoText { get { return StringResourceManager.Current.GetString(ID, InfoTextID); } }
            public const string ChangedWarningID = "ChangedWarning";
            public static string ChangedWarning { get { return StringResourceManager.Current.GetString(ID, ChangedWarningID); } }
        }

        /// <summary>
        /// Keys for the floating form appearance panel under section
        /// "FloatingFormAppearanceConfigPanel", the largest set in this file. They are grouped by
        /// five TabName keys: main, caption, footer, answer buttons and progress bar.
        /// </summary>
        public static class FloatingFormAppearanceConfigPanel
        {
            public const string ID = "FloatingFormAppearanceConfigPanel";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            public const string ChildFormSettingsLabelID = "ChildFormSettingsLabel";
            public static string ChildFormSettingsLabel { get { return StringResourceManager.Current.GetString(ID, ChildFormSettingsLabelID); } }
            public const string KeepWindowInsideID = "KeepWindowInside";
            public static string KeepWindowInside { get { return StringResourceManager.Current.GetString(ID, KeepWindowInsideID); } }

            public const string FloatingFormAppearanceLabelID = "FloatingFormAppearanceLabel";
            public static string FloatingFormAppearanceLabel { get { return StringResourceManager.Current.GetString(ID, FloatingFormAppearanceLabelID); } }
            public const string MainTabNameID = "MainTabName";
            public static string MainTabName { get { return StringResourceManager.Current.GetString(ID, MainTabNameID); } }
            public const string ItemTextID = "ItemText";
            public static string ItemText { get { return StringResourceManager.Current.GetString(ID, ItemTextID); } }
            public const string BackgroundID = "Background";
            public static string Background { get { return StringResourceManager.Current.GetString(ID, BackgroundID); } }
            /// <summary>
            /// Background and Background2 are independent keys. The digit makes Background2 a
            /// separate literal, not an index into Background.
            /// </summary>
            public const string Background2ID = "Background2";
            public static string Background2 { get { return StringResourceManager.Current.GetString(ID, Background2ID); } }
            public const string MainColorID = "MainColor";
            public static string MainColor { get { return StringResourceManager.Current.GetString(ID, MainColorID); } }
            /// <summary>
            /// Several colors come as a plain key and an Inactive key, as MainColor and
            /// InactiveMainColor do. Each form is looked up separately, so the resource data needs
            /// an entry for both.
            /// </summary>
            public const string InactiveMainColorID = "InactiveMainColor";
            public static string InactiveMainColor { get { return StringResourceManager.Current.GetString(ID, InactiveMainColorID); } }
            public const string MinimizedColorID = "MinimizedColor";
            public static string MinimizedColor { get { return StringResourceManager.Current.GetString(ID, MinimizedColorID); } }
            public const string InactiveMinimizedColorID = "InactiveMinimizedColor";
            public static string InactiveMinimizedColor { get { return StringResourceManager.Current.GetString(ID, InactiveMinimizedColorID); } }
            public const string AlternateMainColorID = "AlternateMainColor";
            public static string AlternateMainColor { get { return StringResourceManager.Current.GetString(ID, AlternateMainColorID); } }
            public const string InactiveAlternateMainColorID = "InactiveAlternateMainColor";
            public static string InactiveAlternateMainColor { get { return StringResourceManager.Current.GetString(ID, InactiveAlternateMainColorID); } }
            public const string CaptionTabNameID = "CaptionTabName";
            public static string CaptionTabName { get { return StringResourceManager.Current.GetString(ID, CaptionTabNameID); } }
            public const string CaptionColorID = "CaptionColor";
            public static string CaptionColor { get { return StringResourceManager.Current.GetString(ID, CaptionColorID); } }
            public const string InactiveCaptionColorID = "InactiveCaptionColor";
            public static string InactiveCaptionColor { get { return StringResourceManager.Current.GetString(ID, InactiveCaptionColorID); } }
            public const string CaptionTextShadowID = "CaptionTextShadow";
            public static string CaptionTextShadow { get { return StringResourceManager.Current.GetString(ID, CaptionTextShadowID); } }
            public const string FooterTabNameID = "FooterTabName";
            public static string FooterTabName { get { return StringResourceManager.Current.GetString(ID, FooterTabNameID); } }
            public const string FooterColorID = "FooterColor";
            public static string FooterColor { get { return StringResourceManager.Current.GetString(ID, FooterColorID); } }
            public const string InactiveFooterColorID = "InactiveFooterColor";
            public static string InactiveFooterColor { get { return StringResourceManager.Current.GetString(ID, InactiveFooterColorID); } }
            /// <summary>
            /// The AnswerButtons keys split into four color keys and five AnswerButtonsGroup state
            /// keys. Each state text is read on its own.
            /// </summary>
            public const string AnswerButtonsTabNameID = "AnswerButtonsTabName";
            public static string AnswerButtonsTabName { get { return StringResourceManager.Current.GetString(ID, AnswerButtonsTabNameID); } }
            public const string AnswerButtonsBorderColorID = "AnswerButtonsBorderColor";
            public static string AnswerButtonsBorderColor { get { return StringResourceManager.Current.GetString(ID, AnswerButtonsBorderColorID); } }
            public const string AnswerButtonsTextColorID = "AnswerButtonsTextColor";
            public static string AnswerButtonsTextColor { get { return StringResourceManager.Current.GetString(ID, AnswerButtonsTextColorID); } }
            public const string AnswerButtonsButtonBGID = "AnswerButtonsButtonBG";
            public static string AnswerButtonsButtonBG { get { return StringResourceManager.Current.GetString(ID, AnswerButtonsButtonBGID); } }
            public const string AnswerButtonsApplyAllBGID = "AnswerButtonsApplyAllBG";
            public static string AnswerButtonsApplyAllBG { get { return StringResourceManager.Current.GetString(ID, AnswerButtonsApplyAllBGID); } }
            public const string AnswerButtonsGroupNormalID = "AnswerButtonsGroupNormal";
            public static string AnswerButtonsGroupNormal { get { return StringResourceManager.Current.GetString(ID, AnswerButtonsGroupNormalID); } }
            public const string AnswerButtonsGroupMOBtnID = "AnswerButtonsGroupMOBtn";
            public static string AnswerButtonsGroupMOBtn { get { return StringResourceManager.Current.GetString(ID, AnswerButtonsGroupMOBtnID); } }
            public const string AnswerButtonsGroupMOSubBtnID = "AnswerButtonsGroupMOSubBtn";
            public static string AnswerButtonsGroupMOSubBtn { get { return StringResourceManager.Current.GetString(ID, AnswerButtonsGroupMOSubBtnID); } }
            public const string AnswerButtonsGroupPressedID = "AnswerButtonsGroupPressed";
            public static string AnswerButtonsGroupPressed { get { return StringResourceManager.Current.GetString(ID, AnswerButtonsGroupPressedID); } }
            public const string AnswerButtonsGroupSubItemsArrowMOID = "AnswerButtonsGroupSubItemsArrowMO";
            public static string AnswerButtonsGroupSubItemsArrowMO { get { return StringResourceManager.Current.GetString(ID, AnswerButtonsGroupSubItemsArrowMOID); } }
            /// <summary>
            /// ProgressBarTabName and its three color keys close this class, and as elsewhere each
            /// property name equals its literal.
            /// </summary>
            public const string ProgressBarTabNameID = "ProgressBarTabName";
            public static string ProgressBarTabName { get { return StringResourceManager.Current.GetString(ID, ProgressBarTabNameID); } }
            public const string ProgressBarBorderColorID = "ProgressBarBorderColor";
            public static string ProgressBarBorderColor { get { return StringResourceManager.Current.GetString(ID, ProgressBarBorderColorID); } }
            public const string ProgressBarForeColorID = "ProgressBarForeColor";
            public static string ProgressBarForeColor { get { return StringResourceManager.Current.GetString(ID, ProgressBarForeColorID); } }
            public const string ProgressBarBackColorID = "ProgressBarBackColor";
            public static string ProgressBarBackColor { get { return StringResourceManager.Current.GetString(ID, ProgressBarBackColorID); } }
        }

        /// <summary>
        /// Keys for the tool strip appearance panel under section "ToolStripAppearanceConfigPanel".
        /// Background2 here, in FloatingFormAppearanceConfigPanel and in
        /// ToolTipAppearanceConfigPanel are three different entries.
        /// </summary>
        public static class ToolStripAppearanceConfigPanel
        {
            public const string ID = "ToolStripAppearanceConfigPanel";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            public const string ToolStripPanelGroupID = "ToolStripPanelGroup";
            public static string ToolStripPanelGroup { get { return StringResourceManager.Current.GetString(ID, ToolStripPanelGroupID); } }
            public const string ToolStripItemGroupID = "ToolStripItemGroup";
            public static string ToolStripItemGroup { get { return StringResourceManager.Current.GetString(ID, ToolStripItemGroupID); } }

            public const string Background1ID = "Background1";
            public static string Background1 { get { return StringResourceManager.Current.GetString(ID, Background1ID); } }
            public const string Background2ID = "Background2";
            public static string Background2 { get { return StringResourceManager.Current.GetString(ID, Background2ID); } }
            public const string Background3ID = "Background3";
            public static string Background3 { get { return StringResourceManager.Current.GetString(ID, Background3ID); } }
            public const string BorderID = "Border";
            public static string Border { get { return StringResourceManager.Current.GetString(ID, BorderID); } }
            /// <summary>
            /// The key literals DockPanelGradiend and ItemPanelGradiend must match the resource
            /// data character for character. Any change to them must be made in both places.
            /// </summary>
            public const string DockPanelGradiendID = "DockPanelGradiend";
            public static string DockPanelGradiend { get { return StringResourceManager.Current.GetString(ID, DockPanelGradiendID); } }
            public const string ItemPanelGradiendID = "ItemPanelGradiend";
            public static string ItemPanelGradiend { get { return StringResourceManager.Current.GetString(ID, ItemPanelGradiendID); } }
            public const string MenuBGID = "MenuBG";
            public static string MenuBG { get { return StringResourceManager.Current.GetString(ID, MenuBGID); } }
            public const string TabPageNormalItemsID = "TabPageNormalItems";
            public static string TabPageNormalItems { get { return StringResourceManager.Current.GetString(ID, TabPageNormalItemsID); } }
            public const string TabPageUsedSpaceIndicatorID = "TabPageUsedSpaceIndicator";
            public static string TabPageUsedSpaceIndicator { get { return StringResourceManager.Current.GetString(ID, TabPageUsedSpaceIndicatorID); } }

            /// <summary>
            /// ItemText through PressedItemColor are four separate keys. ItemText here is a
            /// different entry from the ItemText keys of the file list and floating form sections.
            /// </summary>
            public const string ItemTextID = "ItemText";
            public static string ItemText { get { return StringResourceManager.Current.GetString(ID, ItemTextID); } }
            public const string SelectedItemColorID = "SelectedItemColor";
            public static string SelectedItemColor { get { return StringResourceManager.Current.GetString(ID, SelectedItemColorID); } }
            public const string MouseOverItemColorID = "MouseOverItemColor";
            public static string MouseOverItemColor { get { return StringResourceManager.Current.GetString(ID, MouseOverItemColorID); } }
            public const string PressedItemColorID = "PressedItemColor";
            public static string PressedItemColor { get { return StringResourceManager.Current.GetString(ID, PressedItemColorID); } }

            /// <summary>
            /// DisplayUsedSpaceIndicator is followed by four more keys. DisplayProgressAsGradient
            /// is the last key in this class.
            /// </summary>
            public const string DisplayUsedSpaceIndicatorID = "DisplayUsedSpaceIndicator";
            public static string DisplayUsedSpaceIndicator { get { return StringResourceManager.Current.GetString(ID, DisplayUsedSpaceIndicatorID); } }
            public const string UsedSpaceIndicatorBGID = "UsedSpaceIndicatorBG";
            public static string UsedSpaceIndicatorBG { get { return StringResourceManager.Current.GetString(ID, UsedSpaceIndicatorBGID); } }
            public const string UsedSpaceIndicatorBorderID = "UsedSpaceIndicatorBorder";
            public static string UsedSpaceIndicatorBorder { get { return StringResourceManager.Current.GetString(ID, UsedSpaceIndicatorBorderID); } }
            public const string UsedSpaceIndicatorColorsID = "UsedSpaceIndicatorColors";
            public static string UsedSpaceIndicatorColors { get { return StringResourceManager.Current.GetString(ID, UsedSpaceIndicatorColorsID); } }
            public const string DisplayProgressAsGradientID = "DisplayProgressAsGradient";
            public static string DisplayProgressAsGradient { get { return StringResourceManager.Current.GetString(ID, DisplayProgressAsGradientID); } }
        }

        /// <summary>
        /// Keys for the tool tip appearance panel under section "ToolTipAppearanceConfigPanel".
        /// Text, Border, Background1 and Background2 repeat key names from other sections but
        /// resolve within this one.
        /// </summary>
        public static class ToolTipAppearanceConfigPanel
        {
            public const string ID = "ToolTipAppearanceConfigPanel";

            public const string PanelTextID = "PanelText";
            public static string PanelText { get { return StringResourceManager.Current.GetString(ID, PanelTextID); } }

            public const string ToolTipAppearanceGroupID = "ToolTipAppearanceGroup";
            public static string ToolTipAppearanceGroup { get { return StringResourceManager.Current.GetString(ID, ToolTipAppearanceGroupID); } }
            public const string TextAppearanceGroupID = "TextAppearanceGroup";
            public static string TextAppearanceGroup { get { return StringResourceManager.Current.GetString(ID, TextAppearanceGroupID); } }
            public const string Background1ID = "Background1";
            public static string Background1 { get { return StringResourceManager.Current.GetString(ID, Background1ID); } }
            public const string Background2ID = "Background2";
            public static string Background2 { get { return StringResourceManager.Current.GetString(ID, Background2ID); } }
            public const string TextID = "Text";
            public static string Text { get { return StringResourceManager.Current.GetString(ID, TextID); } }
            public const string MouseOverID = "MouseOver";
            public static string MouseOver { get { return StringResourceManager.Current.GetString(ID, MouseOverID); } }
            public const string BackColorGradientID = "BackColorGradient";
            public static string BackColorGradient { get { return StringResourceManager.Current.GetString(ID, BackColorGradientID); } }
            public const string BorderID = "Border";
            public static string Border { get { return StringResourceManager.Current.GetString(ID, BorderID); } }
            /// <summary>
            /// NormalText, LinkText and SeparatorText are separate keys. The FontConfiguration
            /// class has ToolTipNormalFont and ToolTipLinkFont keys, which are unrelated lookups in
            /// another section.
            /// </summary>
            public const string NormalTextID = "NormalText";
            public static string NormalText { get { return StringResourceManager.Current.GetString(ID, NormalTextID); } }
            public const string LinkTextID = "LinkText";
            public static string LinkText { get { return StringResourceManager.Current.GetString(ID, LinkTextID); } }
            public const string SeparatorTextID = "SeparatorText";
            public static string SeparatorText { get { return StringResourceManager.Current.GetString(ID, SeparatorTextID); } }
        }
    }
}
