/*
 * Collects the remaining localized texts: column headers, list and side panel texts, and the
 * function key bar. It also covers shared dialog buttons, the about, settings, close and install
 * dialogs, the main window, the bookmark editors, the tool strip, and the operation start and
 * progress forms with their status texts. Each nested static class declares a section ID and pairs
 * key constants with read-only properties that call StringResourceManager.Current.GetString(ID,
 * key) on every access and return the result unchanged. The shortcut keys put a plus sign in the
 * literal, which C# identifiers cannot contain, so those property names leave it out.
 */
namespace Resources
{
    public static partial class Strings
    {
        /// <summary>
        /// Keys under section "FileListView_Column". Long and short header texts are separate keys,
        /// for example Extension and Ext, or Attributes and Attr.
        /// </summary>
        public static class FileListView_Column
        {
            public const string ID = "FileListView_Column";

            /// <summary>
            /// ItemName and Name are two different keys. Reading Name runs
            /// GetString("FileListView_Column", "Name"), which does not collide with the Name key
            /// of the side panel appearance section.
            /// </summary>
            public const string ItemNameID = "ItemName";
            public static string ItemName { get { return StringResourceManager.Current.GetString(ID, ItemNameID); } }

            public const string NameID = "Name";
            public static string Name { get { return StringResourceManager.Current.GetString(ID, NameID); } }

            public const string ExtensionID = "Extension";
            public static string Extension { get { return StringResourceManager.Current.GetString(ID, ExtensionID); } }

            /// <summary>
            /// Ext is a separate key from Extension, not a shortened lookup of it, so the resource
            /// data supplies each one independently.
            /// </summary>
            public const string ExtID = "Ext";
            public static string Ext { get { return StringResourceManager.Current.GetString(ID, ExtID); } }

            /// <summary>
            /// SizeAndType and Size are distinct keys, as are ModifyDate and Date below.
            /// </summary>
            public const string SizeAndTypeID = "SizeAndType";
            public static string SizeAndType { get { return StringResourceManager.Current.GetString(ID, SizeAndTypeID); } }

            public const string SizeID = "Size";
            public static string Size { get { return StringResourceManager.Current.GetString(ID, SizeID); } }

            public const string ModifyDateID = "ModifyDate";
            public static string ModifyDate { get { return StringResourceManager.Current.GetString(ID, ModifyDateID); } }

            public const string DateID = "Date";
            public static string Date { get { return StringResourceManager.Current.GetString(ID, DateID); } }

            public const string AttributesID = "Attributes";
            public static string Attributes { get { return StringResourceManager.Current.GetString(ID, AttributesID); } }

            /// <summary>
            /// Attr, like Ext, is its own short key.
            /// </summary>
            public const string AttrID = "Attr";
            public static string Attr { get { return StringResourceManager.Current.GetString(ID, AttrID); } }

            /// <summary>
            /// RootDesc and Root are separate entries, and both property names match their
            /// literals.
            /// </summary>
            public const string RootDescID = "RootDesc";
            public static string RootDesc { get { return StringResourceManager.Current.GetString(ID, RootDescID); } }

            public const string RootID = "Root";
            public static string Root { get { return StringResourceManager.Current.GetString(ID, RootID); } }
        }

        /// <summary>
        /// Keys under section "FileListView": ordering choices, the statistics label texts and the
        /// outdated folder size note.
        /// </summary>
        public static class FileListView
        {
            public const string ID = "FileListView";

            /// <summary>
            /// OrderTypes, DefaultOrdering and ExecutablesFirstOrdering are plain lookups; no
            /// ordering logic lives here.
            /// </summary>
            public const string OrderTypesID = "OrderTypes";
            public static string OrderTypes { get { return StringResourceManager.Current.GetString(ID, OrderTypesID); } }

            public const string DefaultOrderingID = "DefaultOrdering";
            public static string DefaultOrdering { get { return StringResourceManager.Current.GetString(ID, DefaultOrderingID); } }

            public const string ExecutablesFirstOrderingID = "ExecutablesFirstOrdering";
            public static string ExecutablesFirstOrdering { get { return StringResourceManager.Current.GetString(ID, ExecutablesFirstOrderingID); } }

            public const string StatisticsLabelCaptionID = "StatisticsLabelCaption";
            public static string StatisticsLabelCaption { get { return StringResourceManager.Current.GetString(ID, StatisticsLabelCaptionID); } }

            /// <summary>
            /// StatisticsLabelValueFormat1 and StatisticsLabelValueFormat2 are separate keys, and
            /// the digit is part of each literal. Both come back unformatted, so the caller picks
            /// one and supplies any values.
            /// </summary>
            public const string StatisticsLabelValueFormat1ID = "StatisticsLabelValueFormat1";
            public static string StatisticsLabelValueFormat1 { get { return StringResourceManager.Current.GetString(ID, StatisticsLabelValueFormat1ID); } }

            public const string StatisticsLabelValueFormat2ID = "StatisticsLabelValueFormat2";
            public static string StatisticsLabelValueFormat2 { get { return StringResourceManager.Current.GetString(ID, StatisticsLabelValueFormat2ID); } }

            /// <summary>
            /// FolderSizeOutdated resolves via GetString("FileListView", "FolderSizeOutdated") and
            /// comes back as stored.
            /// </summary>
            public const string FolderSizeOutdatedID = "FolderSizeOutdated";
            public static string FolderSizeOutdated { get { return StringResourceManager.Current.GetString(ID, FolderSizeOutdatedID); } }
        }

        /// <summary>
        /// Keys under section "SpecPanel": titles, statistics texts, filter evaluator names, item
        /// detail labels, selection buttons, and optical media and file version details.
        /// </summary>
        public static class SpecPanel
        {
            public const string ID = "SpecPanel";

            public const string ItemDetailsTitleID = "ItemDetailsTitle";
            public static string ItemDetailsTitle { get { return StringResourceManager.Current.GetString(ID, ItemDetailsTitleID); } }

            public const string FindFilterTitleID = "FindFilterTitle";
            public static string FindFilterTitle { get { return StringResourceManager.Current.GetString(ID, FindFilterTitleID); } }

            /// <summary>
            /// PhraseLabel and StatisticsLabel are label keys. StatisticsFormat is returned raw
            /// with its placeholders left for the caller, while StatisticsEmpty and
            /// StatisticsDisabled are fixed texts.
            /// </summary>
            public const string PhraseLabelID = "PhraseLabel";
            public static string PhraseLabel { get { return StringResourceManager.Current.GetString(ID, PhraseLabelID); } }

            public const string StatisticsLabelID = "StatisticsLabel";
            public static string StatisticsLabel { get { return StringResourceManager.Current.GetString(ID, StatisticsLabelID); } }

            public const string StatisticsFormatID = "StatisticsFormat";
            public static string StatisticsFormat { get { return StringResourceManager.Current.GetString(ID, StatisticsFormatID); } }

            public const string StatisticsEmptyID = "StatisticsEmpty";
            public static string StatisticsEmpty { get { return StringResourceManager.Current.GetString(ID, StatisticsEmptyID); } }

            public const string StatisticsDisabledID = "StatisticsDisabled";
            public static string StatisticsDisabled { get { return StringResourceManager.Current.GetString(ID, StatisticsDisabledID); } }

            /// <summary>
            /// The Evaluator_ keys name seven filter tests. The SizeLT, SizeEQ and SizeGT suffixes
            /// exist only in the literals; no comparison is made in this class.
            /// </summary>
            public const string Evaluator_StartsID = "Evaluator_Starts";
            public static string Evaluator_Starts { get { return StringResourceManager.Current.GetString(ID, Evaluator_StartsID); } }

            public const string Evaluator_ContainsID = "Evaluator_Contains";
            public static string Evaluator_Contains { get { return StringResourceManager.Current.GetString(ID, Evaluator_ContainsID); } }

            public const string Evaluator_EndsID = "Evaluator_Ends";
            public static string Evaluator_Ends { get { return StringResourceManager.Current.GetString(ID, Evaluator_EndsID); } }

            public const string Evaluator_ExtContainsID = "Evaluator_ExtContains";
            public static string Evaluator_ExtContains { get { return StringResourceManager.Current.GetString(ID, Evaluator_ExtContainsID); } }

            public const string Evaluator_SizeLTID = "Evaluator_SizeLT";
            public static string Evaluator_SizeLT { get { return StringResourceManager.Current.GetString(ID, Evaluator_SizeLTID); } }

            public const string Evaluator_SizeEQID = "Evaluator_SizeEQ";
            public static string Evaluator_SizeEQ { get { return StringResourceManager.Current.GetString(ID, Evaluator_SizeEQID); } }

            public const string Evaluator_SizeGTID = "Evaluator_SizeGT";
            public static string Evaluator_SizeGT { get { return StringResourceManager.Current.GetString(ID, Evaluator_SizeGTID); } }

            /// <summary>
            /// Details_Type and its three Details_Type_ values are four separate entries, not one
            /// key with variants.
            /// </summary>
            public const string Details_SizeID = "Details_Size";
            public static string Details_Size { get { return StringResourceManager.Current.GetString(ID, Details_SizeID); } }

            public const string Details_DateID = "Details_Date";
            public static string Details_Date { get { return StringResourceManager.Current.GetString(ID, Details_DateID); } }

            public const string Details_AttributesID = "Details_Attributes";
            public static string Details_Attributes { get { return StringResourceManager.Current.GetString(ID, Details_AttributesID); } }

            public const string Details_TypeID = "Details_Type";
            public static string Details_Type { get { return StringResourceManager.Current.GetString(ID, Details_TypeID); } }

            public const string Details_Type_DirectoryID = "Details_Type_Directory";
            public static string Details_Type_Directory { get { return StringResourceManager.Current.GetString(ID, Details_Type_DirectoryID); } }

            public const string Details_Type_JunctionID = "Details_Type_Junction";
            public static string Details_Type_Junction { get { return StringResourceManager.Current.GetString(ID, Details_Type_JunctionID); } }

            public const string Details_Type_SymlinkID = "Details_Type_Symlink";
            public static string Details_Type_Symlink { get { return StringResourceManager.Current.GetString(ID, Details_Type_SymlinkID); } }

            /// <summary>
            /// Details_Connection is followed by Details_Connection_Online and
            /// Details_Connection_Offline, and each of the three is read on its own.
            /// </summary>
            public const string Details_DeviceTypeID = "Details_DeviceType";
            public static string Details_DeviceType { get { return StringResourceManager.Current.GetString(ID, Details_DeviceTypeID); } }

            public const string Details_FileSystemTypeID = "Details_FileSystemType";
            public static string Details_FileSystemType { get { return StringResourceManager.Current.GetString(ID, Details_FileSystemTypeID); } }

            public const string Details_ConnectionID = "Details_Connection";
            public static string Details_Connection { get { return StringResourceManager.Current.GetString(ID, Details_ConnectionID); } }

            public const string Details_Connection_OnlineID = "Details_Connection_Online";
            public static string Details_Connection_Online { get { return StringResourceManager.Current.GetString(ID, Details_Connection_OnlineID); } }

            public const string Details_Connection_OfflineID = "Details_Connection_Offline";
            public static string Details_Connection_Offline { get { return StringResourceManager.Current.GetString(ID, Details_Connection_OfflineID); } }

            /// <summary>
            /// Details_FolderContents is a plain key. Details_FolderContentsFormat is a separate
            /// format key returned without arguments applied.
            /// </summary>
            public const string Details_ImageSizeID = "Details_ImageSize";
            public static string Details_ImageSize { get { return StringResourceManager.Current.GetString(ID, Details_ImageSizeID); } }

            public const string Details_FolderContentsID = "Details_FolderContents";
            public static string Details_FolderContents { get { return StringResourceManager.Current.GetString(ID, Details_FolderContentsID); } }

            public const string Details_FolderContentsFormatID = "Details_FolderContentsFormat";
            public static string Details_FolderContentsFormat { get { return StringResourceManager.Current.GetString(ID, Details_FolderContentsFormatID); } }

            /// <summary>
            /// The three SelectionButton_ keys give each button text its own lookup in "SpecPanel".
            /// </summary>
            public const string SelectionButton_StoreID = "SelectionButton_Store";
            public static string SelectionButton_Store { get { return StringResourceManager.Current.GetString(ID, SelectionButton_StoreID); } }

            public const string SelectionButton_RestoreID = "SelectionButton_Restore";
            public static string SelectionButton_Restore { get { return StringResourceManager.Current.GetString(ID, SelectionButton_RestoreID); } }

            public const string SelectionButton_ClearID = "SelectionButton_Clear";
            public static string SelectionButton_Clear { get { return StringResourceManager.Current.GetString(ID, SelectionButton_ClearID); } }

            /// <summary>
            /// The Details_OpticalMedia_MediaInfo family has a base key and four suffixed keys. The
            /// no_media suffix is lower case in both the literal and the property, so the lookup
            /// sends exactly that spelling.
            /// </summary>
            public const string Details_OpticalMedia_MediaInfoID = "Details_OpticalMedia_MediaInfo";
            public static string Details_OpticalMedia_MediaInfo { get { return StringResourceManager.Current.GetString(ID, Details_OpticalMedia_MediaInfoID); } }

            public const string Details_OpticalMedia_MediaInfo_no_mediaID = "Details_OpticalMedia_MediaInfo_no_media";
            public static string Details_OpticalMedia_MediaInfo_no_media { get { return StringResourceManager.Current.GetString(ID, Details_OpticalMedia_MediaInfo_no_mediaID); } }

            public const string Details_OpticalMedia_MediaInfo_BlankID = "Details_OpticalMedia_MediaInfo_Blank";
            public static string Details_OpticalMedia_MediaInfo_Blank { get { return StringResourceManager.Current.GetString(ID, Details_OpticalMedia_MediaInfo_BlankID); } }

            public const string Details_OpticalMedia_MediaInfo_FinalizedID = "Details_OpticalMedia_MediaInfo_Finalized";
            public static string Details_OpticalMedia_MediaInfo_Finalized { get { return StringResourceManager.Current.GetString(ID, Details_OpticalMedia_MediaInfo_FinalizedID); } }

            public const string Details_OpticalMedia_MediaInfo_BootableID = "Details_OpticalMedia_MediaInfo_Bootable";
            public static string Details_OpticalMedia_MediaInfo_Bootable { get { return StringResourceManager.Current.GetString(ID, Details_OpticalMedia_MediaInfo_BootableID); } }

            /// <summary>
            /// Details_OpticalDrive_Capabilities and Details_OpticalDrive_BurnCapabilities are two
            /// separate keys.
            /// </summary>
            public const string Details_OpticalDrive_CapabilitiesID = "Details_OpticalDrive_Capabilities";
            public static string Details_OpticalDrive_Capabilities { get { return StringResourceManager.Current.GetString(ID, Details_OpticalDrive_CapabilitiesID); } }

            public const string Details_OpticalDrive_BurnCapabilitiesID = "Details_OpticalDrive_BurnCapabilities";
            public static string Details_OpticalDrive_BurnCapabilities { get { return StringResourceManager.Current.GetString(ID, Details_OpticalDrive_BurnCapabilitiesID); } }

            /// <summary>
            /// Details_DllFileVersion and Details_DllProductVersion close the SpecPanel keys, and
            /// both are single lookups.
            /// </summary>
            public const string Details_DllFileVersionID = "Details_DllFileVersion";
            public static string Details_DllFileVersion { get { return StringResourceManager.Current.GetString(ID, Details_DllFileVersionID); } }

            public const string Details_DllProductVersionID = "Details_DllProductVersion";
            public static string Details_DllProductVersion { get { return StringResourceManager.Current.GetString(ID, Details_DllProductVersionID); } }
        }

        /// <summary>
        /// Keys under section "HelpBarButtons". Most entries form a trio: a base key, the same key
        /// with suffix _ToolTipHeader, and the same key with suffix _ToolTipText.
        /// </summary>
        public static class HelpBarButtons
        {
            public const string ID = "HelpBarButtons";

            /// <summary>
            /// ToolStripTitle and NotImplemented belong to no shortcut. NotImplemented shares its
            /// literal with ProblemTexts, but this section keeps it separate.
            /// </summary>
            public const string ToolStripTitleID = "ToolStripTitle";
            public static string ToolStripTitle { get { return StringResourceManager.Current.GetString(ID, ToolStripTitleID); } }

            public const string NotImplementedID = "NotImplemented";
            public static string NotImplemented { get { return StringResourceManager.Current.GetString(ID, NotImplementedID); } }

            #region F1 - F12

            /// <summary>
            /// An example of the trio: F1 reads GetString("HelpBarButtons", "F1"), F1_ToolTipHeader
            /// reads "F1_ToolTipHeader", and F1_ToolTipText reads "F1_ToolTipText".
            /// </summary>
            public const string F1ID = "F1";
            public static string F1 { get { return StringResourceManager.Current.GetString(ID, F1ID); } }
            public const string F1_ToolTipHeaderID = "F1_ToolTipHeader";
            public static string F1_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F1_ToolTipHeaderID); } }
            public const string F1_ToolTipTextID = "F1_ToolTipText";
            public static string F1_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F1_ToolTipTextID); } }

            /// <summary>
            /// Modified keys put a plus sign in the literal, as in "F1+Control". C# identifiers
            /// cannot contain one, so the property is named F1Control while the lookup still sends
            /// the plus sign. This entry has a label key only.
            /// </summary>
            public const string F1ControlID = "F1+Control";
            public static string F1Control { get { return StringResourceManager.Current.GetString(ID, F1ControlID); } }

            public const string F2ID = "F2";
            public static string F2 { get { return StringResourceManager.Current.GetString(ID, F2ID); } }
            public const string F2_ToolTipHeaderID = "F2_ToolTipHeader";
            public static string F2_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F2_ToolTipHeaderID); } }
            public const string F2_ToolTipTextID = "F2_ToolTipText";
            public static string F2_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F2_ToolTipTextID); } }

            /// <summary>
            /// For modified keys the suffix follows the whole base literal. "F2+Shift" gives
            /// "F2+Shift_ToolTipHeader" and "F2+Shift_ToolTipText", exposed as
            /// F2Shift_ToolTipHeader and F2Shift_ToolTipText.
            /// </summary>
            public const string F2ShiftID = "F2+Shift";
            public static string F2Shift { get { return StringResourceManager.Current.GetString(ID, F2ShiftID); } }
            public const string F2Shift_ToolTipHeaderID = "F2+Shift_ToolTipHeader";
            public static string F2Shift_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F2Shift_ToolTipHeaderID); } }
            public const string F2Shift_ToolTipTextID = "F2+Shift_ToolTipText";
            public static string F2Shift_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F2Shift_ToolTipTextID); } }

            /// <summary>
            /// F3 has the plain trio, and its "F3+Control" variant below has three keys of its own.
            /// </summary>
            public const string F3ID = "F3";
            public static string F3 { get { return StringResourceManager.Current.GetString(ID, F3ID); } }
            public const string F3_ToolTipHeaderID = "F3_ToolTipHeader";
            public static string F3_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F3_ToolTipHeaderID); } }
            public const string F3_ToolTipTextID = "F3_ToolTipText";
            public static string F3_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F3_ToolTipTextID); } }

            /// <summary>
            /// "F3+Control" is a different base key from "F3". Its header and text keys carry the
            /// full "F3+Control" prefix and never resolve to the F3 entries.
            /// </summary>
            public const string F3ControlID = "F3+Control";
            public static string F3Control { get { return StringResourceManager.Current.GetString(ID, F3ControlID); } }
            public const string F3Control_ToolTipHeaderID = "F3+Control_ToolTipHeader";
            public static string F3Control_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F3Control_ToolTipHeaderID); } }
            public const string F3Control_ToolTipTextID = "F3+Control_ToolTipText";
            public static string F3Control_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F3Control_ToolTipTextID); } }

            /// <summary>
            /// F4 has three trios, plain, "+Shift" and "+Control", making nine separate keys.
            /// </summary>
            public const string F4ID = "F4";
            public static string F4 { get { return StringResourceManager.Current.GetString(ID, F4ID); } }
            public const string F4_ToolTipHeaderID = "F4_ToolTipHeader";
            public static string F4_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F4_ToolTipHeaderID); } }
            public const string F4_ToolTipTextID = "F4_ToolTipText";
            public static string F4_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F4_ToolTipTextID); } }

            public const string F4ShiftID = "F4+Shift";
            public static string F4Shift { get { return StringResourceManager.Current.GetString(ID, F4ShiftID); } }
            public const string F4Shift_ToolTipHeaderID = "F4+Shift_ToolTipHeader";
            public static string F4Shift_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F4Shift_ToolTipHeaderID); } }
            public const string F4Shift_ToolTipTextID = "F4+Shift_ToolTipText";
            public static string F4Shift_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F4Shift_ToolTipTextID); } }

            /// <summary>
            /// F4+Control mirrors F4+Shift; only the modifier word in the literal differs.
            /// </summary>
            public const string F4ControlID = "F4+Control";
            public static string F4Control { get { return StringResourceManager.Current.GetString(ID, F4ControlID); } }
            public const string F4Control_ToolTipHeaderID = "F4+Control_ToolTipHeader";
            public static string F4Control_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F4Control_ToolTipHeaderID); } }
            public const string F4Control_ToolTipTextID = "F4+Control_ToolTipText";
            public static string F4Control_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F4Control_ToolTipTextID); } }

            /// <summary>
            /// F5 has a plain trio, a label-only "F5+Control" entry and a full "F5+Alt" trio.
            /// </summary>
            public const string F5ID = "F5";
            public static string F5 { get { return StringResourceManager.Current.GetString(ID, F5ID); } }
            public const string F5_ToolTipHeaderID = "F5_ToolTipHeader";
            public static string F5_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F5_ToolTipHeaderID); } }
            public const string F5_ToolTipTextID = "F5_ToolTipText";
            public static string F5_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F5_ToolTipTextID); } }

            /// <summary>
            /// F5+Control supplies only a label, and its property name drops the plus sign like the
            /// others.
            /// </summary>
            public const string F5ControlID = "F5+Control";
            public static string F5Control { get { return StringResourceManager.Current.GetString(ID, F5ControlID); } }

            /// <summary>
            /// Alt combinations follow the same rule: "F5+Alt" plus the two suffixes, exposed as
            /// F5Alt, F5Alt_ToolTipHeader and F5Alt_ToolTipText.
            /// </summary>
            public const string F5AltID = "F5+Alt";
            public static string F5Alt { get { return StringResourceManager.Current.GetString(ID, F5AltID); } }
            public const string F5Alt_ToolTipHeaderID = "F5+Alt_ToolTipHeader";
            public static string F5Alt_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F5Alt_ToolTipHeaderID); } }
            public const string F5Alt_ToolTipTextID = "F5+Alt_ToolTipText";
            public static string F5Alt_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F5Alt_ToolTipTextID); } }

            /// <summary>
            /// F6 and F7 each have only the plain trio.
            /// </summary>
            public const string F6ID = "F6";
            public static string F6 { get { return StringResourceManager.Current.GetString(ID, F6ID); } }
            public const string F6_ToolTipHeaderID = "F6_ToolTipHeader";
            public static string F6_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F6_ToolTipHeaderID); } }
            public const string F6_ToolTipTextID = "F6_ToolTipText";
            public static string F6_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F6_ToolTipTextID); } }

            public const string F7ID = "F7";
            public static string F7 { get { return StringResourceManager.Current.GetString(ID, F7ID); } }
            public const string F7_ToolTipHeaderID = "F7_ToolTipHeader";
            public static string F7_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F7_ToolTipHeaderID); } }
            public const string F7_ToolTipTextID = "F7_ToolTipText";
            public static string F7_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F7_ToolTipTextID); } }

            /// <summary>
            /// F8 has a plain trio and a "+Shift" trio.
            /// </summary>
            public const string F8ID = "F8";
            public static string F8 { get { return StringResourceManager.Current.GetString(ID, F8ID); } }
            public const string F8_ToolTipHeaderID = "F8_ToolTipHeader";
            public static string F8_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F8_ToolTipHeaderID); } }
            public const string F8_ToolTipTextID = "F8_ToolTipText";
            public static string F8_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F8_ToolTipTextID); } }

            public const string F8ShiftID = "F8+Shift";
            public static string F8Shift { get { return StringResourceManager.Current.GetString(ID, F8ShiftID); } }
            public const string F8Shift_ToolTipHeaderID = "F8+Shift_ToolTipHeader";
            public static string F8Shift_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F8Shift_ToolTipHeaderID); } }
            public const string F8Shift_ToolTipTextID = "F8+Shift_ToolTipText";
            public static string F8Shift_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F8Shift_ToolTipTextID); } }

            /// <summary>
            /// F9, like F4 and F10, has three trios, here plain, "+Control" and "+Alt".
            /// </summary>
            public const string F9ID = "F9";
            public static string F9 { get { return StringResourceManager.Current.GetString(ID, F9ID); } }
            public const string F9_ToolTipHeaderID = "F9_ToolTipHeader";
            public static string F9_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F9_ToolTipHeaderID); } }
            public const string F9_ToolTipTextID = "F9_ToolTipText";
            public static string F9_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F9_ToolTipTextID); } }

            /// <summary>
            /// "F9+Control" and "F9+Alt" are separate base keys, and each carries its own header
            /// and text suffixes.
            /// </summary>
            public const string F9ControlID = "F9+Control";
            public static string F9Control { get { return StringResourceManager.Current.GetString(ID, F9ControlID); } }
            public const string F9Control_ToolTipHeaderID = "F9+Control_ToolTipHeader";
            public static string F9Control_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F9Control_ToolTipHeaderID); } }
            public const string F9Control_ToolTipTextID = "F9+Control_ToolTipText";
            public static string F9Control_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F9Control_ToolTipTextID); } }

            public const string F9AltID = "F9+Alt";
            public static string F9Alt { get { return StringResourceManager.Current.GetString(ID, F9AltID); } }
            public const string F9Alt_ToolTipHeaderID = "F9+Alt_ToolTipHeader";
            public static string F9Alt_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F9Alt_ToolTipHeaderID); } }
            public const string F9Alt_ToolTipTextID = "F9+Alt_ToolTipText";
            public static string F9Alt_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F9Alt_ToolTipTextID); } }

            /// <summary>
            /// F10 has plain, "+Shift" and "+Control" trios, nine keys in all.
            /// </summary>
            public const string F10ID = "F10";
            public static string F10 { get { return StringResourceManager.Current.GetString(ID, F10ID); } }
            public const string F10_ToolTipHeaderID = "F10_ToolTipHeader";
            public static string F10_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F10_ToolTipHeaderID); } }
            public const string F10_ToolTipTextID = "F10_ToolTipText";
            public static string F10_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F10_ToolTipTextID); } }

            public const string F10ShiftID = "F10+Shift";
            public static string F10Shift { get { return StringResourceManager.Current.GetString(ID, F10ShiftID); } }
            public const string F10Shift_ToolTipHeaderID = "F10+Shift_ToolTipHeader";
            public static string F10Shift_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F10Shift_ToolTipHeaderID); } }
            public const string F10Shift_ToolTipTextID = "F10+Shift_ToolTipText";
            public static string F10Shift_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F10Shift_ToolTipTextID); } }

            public const string F10ControlID = "F10+Control";
            public static string F10Control { get { return StringResourceManager.Current.GetString(ID, F10ControlID); } }
            public const string F10Control_ToolTipHeaderID = "F10+Control_ToolTipHeader";
            public static string F10Control_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F10Control_ToolTipHeaderID); } }
            public const string F10Control_ToolTipTextID = "F10+Control_ToolTipText";
            public static string F10Control_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F10Control_ToolTipTextID); } }

            /// <summary>
            /// F12 ends the function key region with a plain trio.
            /// </summary>
            public const string F12ID = "F12";
            public static string F12 { get { return StringResourceManager.Current.GetString(ID, F12ID); } }
            public const string F12_ToolTipHeaderID = "F12_ToolTipHeader";
            public static string F12_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, F12_ToolTipHeaderID); } }
            public const string F12_ToolTipTextID = "F12_ToolTipText";
            public static string F12_ToolTipText { get { return StringResourceManager.Current.GetString(ID, F12_ToolTipTextID); } }

            #endregion

            #region R, I, F, W

            /// <summary>
            /// Letter shortcuts use the same scheme with a letter as the base. "R+Control" gives
            /// RControl, RControl_ToolTipHeader and RControl_ToolTipText.
            /// </summary>
            public const string RControlID = "R+Control";
            public static string RControl { get { return StringResourceManager.Current.GetString(ID, RControlID); } }
            public const string RControl_ToolTipHeaderID = "R+Control_ToolTipHeader";
            public static string RControl_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, RControl_ToolTipHeaderID); } }
            public const string RControl_ToolTipTextID = "R+Control_ToolTipText";
            public static string RControl_ToolTipText { get { return StringResourceManager.Current.GetString(ID, RControl_ToolTipTextID); } }

            /// <summary>
            /// I+Control, F+Control and W+Control repeat that scheme. FControl is the letter F with
            /// Control and is a different key from any function key entry.
            /// </summary>
            public const string IControlID = "I+Control";
            public static string IControl { get { return StringResourceManager.Current.GetString(ID, IControlID); } }
            public const string IControl_ToolTipHeaderID = "I+Control_ToolTipHeader";
            public static string IControl_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, IControl_ToolTipHeaderID); } }
            public const string IControl_ToolTipTextID = "I+Control_ToolTipText";
            public static string IControl_ToolTipText { get { return StringResourceManager.Current.GetString(ID, IControl_ToolTipTextID); } }

            public const string FControlID = "F+Control";
            public static string FControl { get { return StringResourceManager.Current.GetString(ID, FControlID); } }
            public const string FControl_ToolTipHeaderID = "F+Control_ToolTipHeader";
            public static string FControl_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, FControl_ToolTipHeaderID); } }
            public const string FControl_ToolTipTextID = "F+Control_ToolTipText";
            public static string FControl_ToolTipText { get { return StringResourceManager.Current.GetString(ID, FControl_ToolTipTextID); } }

            public const string WControlID = "W+Control";
            public static string WControl { get { return StringResourceManager.Current.GetString(ID, WControlID); } }
            public const string WControl_ToolTipHeaderID = "W+Control_ToolTipHeader";
            public static string WControl_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, WControl_ToolTipHeaderID); } }
            public const string WControl_ToolTipTextID = "W+Control_ToolTipText";
            public static string WControl_ToolTipText { get { return StringResourceManager.Current.GetString(ID, WControl_ToolTipTextID); } }

            #endregion

            /// <summary>
            /// Escape ends the class. Its literal has no modifier, so its trio reads "Escape",
            /// "Escape_ToolTipHeader" and "Escape_ToolTipText".
            /// </summary>
            public const string EscapeID = "Escape";
            public static string Escape { get { return StringResourceManager.Current.GetString(ID, EscapeID); } }
            public const string Escape_ToolTipHeaderID = "Escape_ToolTipHeader";
            public static string Escape_ToolTipHeader { get { return StringResourceManager.Current.GetString(ID, Escape_ToolTipHeaderID); } }
            public const string Escape_ToolTipTextID = "Escape_ToolTipText";
            public static string Escape_ToolTipText { get { return StringResourceManager.Current.GetString(ID, Escape_ToolTipTextID); } }
        }

        /// <summary>
        /// Keys under section "Forms" for common dialog button texts. Being public and static, they
        /// can be read from any form.
        /// </summary>
        public static class Forms
        {
            public const string ID = "Forms";

            /// <summary>
            /// OKButton resolves via GetString("Forms", "OKButton"). CancelButton here is a
            /// different entry from CancelButton1 and CancelButton2 of OperationProgressForm.
            /// </summary>
            public const string OKButtonID = "OKButton";
            public static string OKButton { get { return StringResourceManager.Current.GetString(ID, OKButtonID); } }

            public const string CancelButtonID = "CancelButton";
            public static string CancelButton { get { return StringResourceManager.Current.GetString(ID, CancelButtonID); } }

            public const string CloseButtonID = "CloseButton";
            public static string CloseButton { get { return StringResourceManager.Current.GetString(ID, CloseButtonID); } }

            public const string ApplyButtonID = "ApplyButton";
            public static string ApplyButton { get { return StringResourceManager.Current.GetString(ID, ApplyButtonID); } }

            public const string ResetButtonID = "ResetButton";
            public static string ResetButton { get { return StringResourceManager.Current.GetString(ID, ResetButtonID); } }

            public const string YesButtonID = "YesButton";
            public static string YesButton { get { return StringResourceManager.Current.GetString(ID, YesButtonID); } }

            public const string NoButtonID = "NoButton";
            public static string NoButton { get { return StringResourceManager.Current.GetString(ID, NoButtonID); } }
        }

        /// <summary>
        /// Keys under section "AboutForm". FormTitle recurs in several form sections and resolves
        /// separately in each one.
        /// </summary>
        public static class AboutForm
        {
            public const string ID = "AboutForm";

            public const string FormTitleID = "FormTitle";
            public static string FormTitle { get { return StringResourceManager.Current.GetString(ID, FormTitleID); } }

            public const string TitleLabelID = "TitleLabel";
            public static string TitleLabel { get { return StringResourceManager.Current.GetString(ID, TitleLabelID); } }

            public const string HomepageLabelID = "HomepageLabel";
            public static string HomepageLabel { get { return StringResourceManager.Current.GetString(ID, HomepageLabelID); } }

            public const string VersionLabelID = "VersionLabel";
            public static string VersionLabel { get { return StringResourceManager.Current.GetString(ID, VersionLabelID); } }

            public const string ShortFreeTextLabelID = "ShortFreeTextLabel";
            public static string ShortFreeTextLabel { get { return StringResourceManager.Current.GetString(ID, ShortFreeTextLabelID); } }

            /// <summary>
            /// TabPage1, TabPage2 and TabPage3 carry only a number in their literal. Which tab
            /// shows which text depends on how the caller assigns them.
            /// </summary>
            public const string TabPage1ID = "TabPage1";
            public static string TabPage1 { get { return StringResourceManager.Current.GetString(ID, TabPage1ID); } }

            public const string TabPage2ID = "TabPage2";
            public static string TabPage2 { get { return StringResourceManager.Current.GetString(ID, TabPage2ID); } }

            public const string TabPage3ID = "TabPage3";
            public static string TabPage3 { get { return StringResourceManager.Current.GetString(ID, TabPage3ID); } }
        }

        /// <summary>
        /// Keys under section "ConfigurationsForm": a title and a reset button text.
        /// </summary>
        public static class ConfigurationsForm
        {
            public const string ID = "ConfigurationsForm";

            public const string FormTitleID = "FormTitle";
            public static string FormTitle { get { return StringResourceManager.Current.GetString(ID, FormTitleID); } }

            /// <summary>
            /// ResetToDefaultButton is distinct from the generic ResetButton key of section
            /// "Forms".
            /// </summary>
            public const string ResetToDefaultButtonID = "ResetToDefaultButton";
            public static string ResetToDefaultButton { get { return StringResourceManager.Current.GetString(ID, ResetToDefaultButtonID); } }
        }

        /// <summary>
        /// Keys under section "AssociationsForm": a title and one status label.
        /// </summary>
        public static class AssociationsForm
        {
            public const string ID = "AssociationsForm";

            public const string FormTitleID = "FormTitle";
            public static string FormTitle { get { return StringResourceManager.Current.GetString(ID, FormTitleID); } }

            public const string StatusLabelID = "StatusLabel";
            public static string StatusLabel { get { return StringResourceManager.Current.GetString(ID, StatusLabelID); } }
        }

        /// <summary>
        /// Keys under section "CloseForm". Wait, Quit and Cancel each have a Label key and a
        /// Description key, and Wait and Quit also have a Button key.
        /// </summary>
        public static class CloseForm
        {
            public const string ID = "CloseForm";

            public const string FormTitleID = "FormTitle";
            public static string FormTitle { get { return StringResourceManager.Current.GetString(ID, FormTitleID); } }

            public const string MessageLabelID = "MessageLabel";
            public static string MessageLabel { get { return StringResourceManager.Current.GetString(ID, MessageLabelID); } }

            /// <summary>
            /// Only Wait and Quit have button keys in this section. The generic CancelButton text
            /// lives in section "Forms".
            /// </summary>
            public const string WaitButtonID = "WaitButton";
            public static string WaitButton { get { return StringResourceManager.Current.GetString(ID, WaitButtonID); } }

            public const string QuitButtonID = "QuitButton";
            public static string QuitButton { get { return StringResourceManager.Current.GetString(ID, QuitButtonID); } }

            /// <summary>
            /// Each choice's label and description take two lookups, for example CancelLabel and
            /// then CancelDescription, both under "CloseForm".
            /// </summary>
            public const string CancelLabelID = "CancelLabel";
            public static string CancelLabel { get { return StringResourceManager.Current.GetString(ID, CancelLabelID); } }

            public const string CancelDescriptionID = "CancelDescription";
            public static string CancelDescription { get { return StringResourceManager.Current.GetString(ID, CancelDescriptionID); } }

            public const string WaitLabelID = "WaitLabel";
            public static string WaitLabel { get { return StringResourceManager.Current.GetString(ID, WaitLabelID); } }

            public const string WaitDescriptionID = "WaitDescription";
            public static string WaitDescription { get { return StringResourceManager.Current.GetString(ID, WaitDescriptionID); } }

            public const string QuitLabelID = "QuitLabel";
            public static string QuitLabel { get { return StringResourceManager.Current.GetString(ID, QuitLabelID); } }

            public const string QuitDescriptionID = "QuitDescription";
            public static string QuitDescription { get { return StringResourceManager.Current.GetString(ID, QuitDescriptionID); } }
        }

        /// <summary>
        /// Keys under section "InstallForm": the title and messages, version and release date
        /// formats, and three install choices.
        /// </summary>
        public static class InstallForm
        {
            public const string ID = "InstallForm";

            public const string FormTitleID = "FormTitle";
            public static string FormTitle { get { return StringResourceManager.Current.GetString(ID, FormTitleID); } }

            public const string MessageLabelID = "MessageLabel";
            public static string MessageLabel { get { return StringResourceManager.Current.GetString(ID, MessageLabelID); } }

            public const string DetailsLabelID = "DetailsLabel";
            public static string DetailsLabel { get { return StringResourceManager.Current.GetString(ID, DetailsLabelID); } }

            /// <summary>
            /// VersionFormat and ReleaseDateFormat come back unformatted, so any placeholders in
            /// them are filled by the caller.
            /// </summary>
            public const string VersionFormatID = "VersionFormat";
            public static string VersionFormat { get { return StringResourceManager.Current.GetString(ID, VersionFormatID); } }

            public const string ReleaseDateFormatID = "ReleaseDateFormat";
            public static string ReleaseDateFormat { get { return StringResourceManager.Current.GetString(ID, ReleaseDateFormatID); } }

            /// <summary>
            /// InstallNow, InstallLater and InstallExit each appear as Label, Description and
            /// Button keys, nine entries for the three choices.
            /// </summary>
            public const string InstallNowLabelID = "InstallNowLabel";
            public static string InstallNowLabel { get { return StringResourceManager.Current.GetString(ID, InstallNowLabelID); } }

            public const string InstallLaterLabelID = "InstallLaterLabel";
            public static string InstallLaterLabel { get { return StringResourceManager.Current.GetString(ID, InstallLaterLabelID); } }

            public const string InstallExitLabelID = "InstallExitLabel";
            public static string InstallExitLabel { get { return StringResourceManager.Current.GetString(ID, InstallExitLabelID); } }

            public const string InstallNowDescriptionID = "InstallNowDescription";
            public static string InstallNowDescription { get { return StringResourceManager.Current.GetString(ID, InstallNowDescriptionID); } }

            public const string InstallLaterDescriptionID = "InstallLaterDescription";
            public static string InstallLaterDescription { get { return StringResourceManager.Current.GetString(ID, InstallLaterDescriptionID); } }

            public const string InstallExitDescriptionID = "InstallExitDescription";
            public static string InstallExitDescription { get { return StringResourceManager.Current.GetString(ID, InstallExitDescriptionID); } }

            public const string InstallNowButtonID = "InstallNowButton";
            public static string InstallNowButton { get { return StringResourceManager.Current.GetString(ID, InstallNowButtonID); } }

            public const string InstallLaterButtonID = "InstallLaterButton";
            public static string InstallLaterButton { get { return StringResourceManager.Current.GetString(ID, InstallLaterButtonID); } }

            public const string InstallExitButtonID = "InstallExitButton";
            public static string InstallExitButton { get { return StringResourceManager.Current.GetString(ID, InstallExitButtonID); } }
        }

        /// <summary>
        /// Keys under section "MainForm". Property names such as tsddPanels or tsmiAddNewPanel are
        /// also the key literals, so they must stay in step with the resource data.
        /// </summary>
        public static class MainForm
        {
            public const string ID = "MainForm";

            public const string FormTitleID = "FormTitle";
            public static string FormTitle { get { return StringResourceManager.Current.GetString(ID, FormTitleID); } }

            /// <summary>
            /// The key literal equals the property name, so a lookup for tsddPanels sends
            /// "tsddPanels" unchanged.
            /// </summary>
            public const string tsddPanelsID = "tsddPanels";
            public static string tsddPanels { get { return StringResourceManager.Current.GetString(ID, tsddPanelsID); } }

            public const string tsmiAddNewPanelID = "tsmiAddNewPanel";
            public static string tsmiAddNewPanel { get { return StringResourceManager.Current.GetString(ID, tsmiAddNewPanelID); } }

            public const string tsmiNewFilePanelID = "tsmiNewFilePanel";
            public static string tsmiNewFilePanel { get { return StringResourceManager.Current.GetString(ID, tsmiNewFilePanelID); } }

            public const string tsmiNewQuickViewID = "tsmiNewQuickView";
            public static string tsmiNewQuickView { get { return StringResourceManager.Current.GetString(ID, tsmiNewQuickViewID); } }

            public const string tsmiNewFindResultID = "tsmiNewFindResult";
            public static string tsmiNewFindResult { get { return StringResourceManager.Current.GetString(ID, tsmiNewFindResultID); } }

            public const string tsmiNewTreePanelID = "tsmiNewTreePanel";
            public static string tsmiNewTreePanel { get { return StringResourceManager.Current.GetString(ID, tsmiNewTreePanelID); } }

            public const string tsmiRemoveSelectedPanelID = "tsmiRemoveSelectedPanel";
            public static string tsmiRemoveSelectedPanel { get { return StringResourceManager.Current.GetString(ID, tsmiRemoveSelectedPanelID); } }

            public const string tsmiChangeOrientationID = "tsmiChangeOrientation";
            public static string tsmiChangeOrientation { get { return StringResourceManager.Current.GetString(ID, tsmiChangeOrientationID); } }

            public const string tsbAboutID = "tsbAbout";
            public static string tsbAbout { get { return StringResourceManager.Current.GetString(ID, tsbAboutID); } }

            /// <summary>
            /// MainBarTitle, OperationsBarTitle and CommandBarTitle are three plain text keys.
            /// </summary>
            public const string MainBarTitleID = "MainBarTitle";
            public static string MainBarTitle { get { return StringResourceManager.Current.GetString(ID, MainBarTitleID); } }

            public const string OperationsBarTitleID = "OperationsBarTitle";
            public static string OperationsBarTitle { get { return StringResourceManager.Current.GetString(ID, OperationsBarTitleID); } }

            public const string CommandBarTitleID = "CommandBarTitle";
            public static string CommandBarTitle { get { return StringResourceManager.Current.GetString(ID, CommandBarTitleID); } }

            /// <summary>
            /// The three UpdateNotification_ keys are distinct from the StatusLabel_ keys of
            /// GlobalConfiguration, even though their suffixes overlap.
            /// </summary>
            public const string UpdateNotification_NewFoundID = "UpdateNotification_NewFound";
            public static string UpdateNotification_NewFound { get { return StringResourceManager.Current.GetString(ID, UpdateNotification_NewFoundID); } }
            public const string UpdateNotification_DownloadingID = "UpdateNotification_Downloading";
            public static string UpdateNotification_Downloading { get { return StringResourceManager.Current.GetString(ID, UpdateNotification_DownloadingID); } }
            public const string UpdateNotification_DownloadedID = "UpdateNotification_Downloaded";
            public static string UpdateNotification_Downloaded { get { return StringResourceManager.Current.GetString(ID, UpdateNotification_DownloadedID); } }
        }

        /// <summary>
        /// Keys under section "ManageBookmarksForm": a title, the editor group caption, six toolbar
        /// button texts and a default name for new items.
        /// </summary>
        public static class ManageBookmarksForm
        {
            public const string ID = "ManageBookmarksForm";

            public const string FormTitleID = "FormTitle";
            public static string FormTitle { get { return StringResourceManager.Current.GetString(ID, FormTitleID); } }

            public const string EditorGroupBoxID = "EditorGroupBox";
            public static string EditorGroupBox { get { return StringResourceManager.Current.GetString(ID, EditorGroupBoxID); } }

            /// <summary>
            /// The tsb keys equal their property names; tsbAddItem, for example, resolves through
            /// GetString("ManageBookmarksForm", "tsbAddItem").
            /// </summary>
            public const string tsbAddItemID = "tsbAddItem";
            public static string tsbAddItem { get { return StringResourceManager.Current.GetString(ID, tsbAddItemID); } }

            public const string tsbDeleteItemID = "tsbDeleteItem";
            public static string tsbDeleteItem { get { return StringResourceManager.Current.GetString(ID, tsbDeleteItemID); } }

            public const string tsbMoveUpID = "tsbMoveUp";
            public static string tsbMoveUp { get { return StringResourceManager.Current.GetString(ID, tsbMoveUpID); } }

            public const string tsbMoveDownID = "tsbMoveDown";
            public static string tsbMoveDown { get { return StringResourceManager.Current.GetString(ID, tsbMoveDownID); } }

            public const string tsbAddToFolderID = "tsbAddToFolder";
            public static string tsbAddToFolder { get { return StringResourceManager.Current.GetString(ID, tsbAddToFolderID); } }

            public const string tsbMoveOutOfFolderID = "tsbMoveOutOfFolder";
            public static string tsbMoveOutOfFolder { get { return StringResourceManager.Current.GetString(ID, tsbMoveOutOfFolderID); } }

            /// <summary>
            /// NewItemDefaultName is returned as stored, and this class does not make it unique
            /// among existing items.
            /// </summary>
            public const string NewItemDefaultNameID = "NewItemDefaultName";
            public static string NewItemDefaultName { get { return StringResourceManager.Current.GetString(ID, NewItemDefaultNameID); } }
        }

        /// <summary>
        /// Keys under section "ManageBookmarksForm_Editors": editor field captions, TypeItem_
        /// choices, filter texts, and default titles with new menu item texts for each bookmark
        /// kind.
        /// </summary>
        public static class ManageBookmarksForm_Editors
        {
            public const string ID = "ManageBookmarksForm_Editors";

            public const string TitleLabelID = "TitleLabel";
            public static string TitleLabel { get { return StringResourceManager.Current.GetString(ID, TitleLabelID); } }

            public const string TargetLabelID = "TargetLabel";
            public static string TargetLabel { get { return StringResourceManager.Current.GetString(ID, TargetLabelID); } }

            public const string TypeLabelID = "TypeLabel";
            public static string TypeLabel { get { return StringResourceManager.Current.GetString(ID, TypeLabelID); } }

            /// <summary>
            /// There are four TypeItem_ keys, each a separate lookup.
            /// </summary>
            public const string TypeItem_GoToFolderID = "TypeItem_GoToFolder";
            public static string TypeItem_GoToFolder { get { return StringResourceManager.Current.GetString(ID, TypeItem_GoToFolderID); } }

            public const string TypeItem_GoToItemID = "TypeItem_GoToItem";
            public static string TypeItem_GoToItem { get { return StringResourceManager.Current.GetString(ID, TypeItem_GoToItemID); } }

            public const string TypeItem_SelectItemID = "TypeItem_SelectItem";
            public static string TypeItem_SelectItem { get { return StringResourceManager.Current.GetString(ID, TypeItem_SelectItemID); } }

            public const string TypeItem_StartItemID = "TypeItem_StartItem";
            public static string TypeItem_StartItem { get { return StringResourceManager.Current.GetString(ID, TypeItem_StartItemID); } }

            /// <summary>
            /// ApplicationLabel through FilterLabel are field captions. FilterLabel here differs
            /// from the FilterLabel of PluginMainConfiguration only by section.
            /// </summary>
            public const string ApplicationLabelID = "ApplicationLabel";
            public static string ApplicationLabel { get { return StringResourceManager.Current.GetString(ID, ApplicationLabelID); } }

            public const string CommandLabelID = "CommandLabel";
            public static string CommandLabel { get { return StringResourceManager.Current.GetString(ID, CommandLabelID); } }

            public const string ItemFilterLabelID = "ItemFilterLabel";
            public static string ItemFilterLabel { get { return StringResourceManager.Current.GetString(ID, ItemFilterLabelID); } }

            public const string OrderLabelID = "OrderLabel";
            public static string OrderLabel { get { return StringResourceManager.Current.GetString(ID, OrderLabelID); } }

            public const string FilterLabelID = "FilterLabel";
            public static string FilterLabel { get { return StringResourceManager.Current.GetString(ID, FilterLabelID); } }

            /// <summary>
            /// NewFilterDefaultName, AddFilterButton and DelFilterButton are three separate keys,
            /// and the first is returned as stored.
            /// </summary>
            public const string NewFilterDefaultNameID = "NewFilterDefaultName";
            public static string NewFilterDefaultName { get { return StringResourceManager.Current.GetString(ID, NewFilterDefaultNameID); } }

            public const string AddFilterButtonID = "AddFilterButton";
            public static string AddFilterButton { get { return StringResourceManager.Current.GetString(ID, AddFilterButtonID); } }

            public const string DelFilterButtonID = "DelFilterButton";
            public static string DelFilterButton { get { return StringResourceManager.Current.GetString(ID, DelFilterButtonID); } }

            /// <summary>
            /// BookmarkItem, BookmarkFolder, ToolStripBookmarkFolder and AssociationItem each have
            /// a DefaultTitle key and a _NewMenuItem key, two lookups per kind.
            /// </summary>
            public const string BookmarkItemDefaultTitleID = "BookmarkItemDefaultTitle";
            public static string BookmarkItemDefaultTitle { get { return StringResourceManager.Current.GetString(ID, BookmarkItemDefaultTitleID); } }

            public const string BookmarkItem_NewMenuItemID = "BookmarkItem_NewMenuItem";
            public static string BookmarkItem_NewMenuItem { get { return StringResourceManager.Current.GetString(ID, BookmarkItem_NewMenuItemID); } }

            public const string BookmarkFolderDefaultTitleID = "BookmarkFolderDefaultTitle";
            public static string BookmarkFolderDefaultTitle { get { return StringResourceManager.Current.GetString(ID, BookmarkFolderDefaultTitleID); } }

            public const string BookmarkFolder_NewMenuItemID = "BookmarkFolder_NewMenuItem";
            public static string BookmarkFolder_NewMenuItem { get { return StringResourceManager.Current.GetString(ID, BookmarkFolder_NewMenuItemID); } }

            public const string ToolStripBookmarkFolderDefaultTitleID = "ToolStripBookmarkFolderDefaultTitle";
            public static string ToolStripBookmarkFolderDefaultTitle { get { return StringResourceManager.Current.GetString(ID, ToolStripBookmarkFolderDefaultTitleID); } }

            public const string ToolStripBookmarkFolder_NewMenuItemID = "ToolStripBookmarkFolder_NewMenuItem";
            public static string ToolStripBookmarkFolder_NewMenuItem { get { return StringResourceManager.Current.GetString(ID, ToolStripBookmarkFolder_NewMenuItemID); } }

            public const string AssociationItemDefaultTitleID = "AssociationItemDefaultTitle";
            public static string AssociationItemDefaultTitle { get { return StringResourceManager.Current.GetString(ID, AssociationItemDefaultTitleID); } }

            public const string AssociationItem_NewMenuItemID = "AssociationItem_NewMenuItem";
            public static string AssociationItem_NewMenuItem { get { return StringResourceManager.Current.GetString(ID, AssociationItem_NewMenuItemID); } }

            /// <summary>
            /// HistoryRootFolderDefaultTitle and SelectionCacheFolderDefaultTitle have a default
            /// title key but no _NewMenuItem key.
            /// </summary>
            public const string HistoryRootFolderDefaultTitleID = "HistoryRootFolderDefaultTitle";
            public static string HistoryRootFolderDefaultTitle { get { return StringResourceManager.Current.GetString(ID, HistoryRootFolderDefaultTitleID); } }

            public const string SelectionCacheFolderDefaultTitleID = "SelectionCacheFolderDefaultTitle";
            public static string SelectionCacheFolderDefaultTitle { get { return StringResourceManager.Current.GetString(ID, SelectionCacheFolderDefaultTitleID); } }
        }

        /// <summary>
        /// Keys under section "SelectItemsForm". FormTitleAdd and FormTitleDel are two separate
        /// title keys, and the caller reads the one it needs.
        /// </summary>
        public static class SelectItemsForm
        {
            public const string ID = "SelectItemsForm";

            public const string FormTitleAddID = "FormTitleAdd";
            public static string FormTitleAdd { get { return StringResourceManager.Current.GetString(ID, FormTitleAddID); } }

            public const string FormTitleDelID = "FormTitleDel";
            public static string FormTitleDel { get { return StringResourceManager.Current.GetString(ID, FormTitleDelID); } }

            public const string PatternLabelID = "PatternLabel";
            public static string PatternLabel { get { return StringResourceManager.Current.GetString(ID, PatternLabelID); } }
        }

        /// <summary>
        /// Keys under section "ToolStrip": tool tips, history and bookmark menus, navigation
        /// buttons, the filter menu and drive labels.
        /// </summary>
        public static class ToolStrip
        {
            public const string ID = "ToolStrip";

            public const string ManageBookmarksToolTipID = "ManageBookmarksToolTip";
            public static string ManageBookmarksToolTip { get { return StringResourceManager.Current.GetString(ID, ManageBookmarksToolTipID); } }

            public const string SettingsToolTipID = "SettingsToolTip";
            public static string SettingsToolTip { get { return StringResourceManager.Current.GetString(ID, SettingsToolTipID); } }

            public const string PluginsToolTipID = "PluginsToolTip";
            public static string PluginsToolTip { get { return StringResourceManager.Current.GetString(ID, PluginsToolTipID); } }

            public const string AboutBoxToolTipID = "AboutBoxToolTip";
            public static string AboutBoxToolTip { get { return StringResourceManager.Current.GetString(ID, AboutBoxToolTipID); } }

            public const string HistoryDropDownID = "HistoryDropDown";
            public static string HistoryDropDown { get { return StringResourceManager.Current.GetString(ID, HistoryDropDownID); } }

            public const string ClearHistoryMenuItemID = "ClearHistoryMenuItem";
            public static string ClearHistoryMenuItem { get { return StringResourceManager.Current.GetString(ID, ClearHistoryMenuItemID); } }

            public const string BookmarksDropDownID = "BookmarksDropDown";
            public static string BookmarksDropDown { get { return StringResourceManager.Current.GetString(ID, BookmarksDropDownID); } }

            public const string ManageBookmarksMenuItemID = "ManageBookmarksMenuItem";
            public static string ManageBookmarksMenuItem { get { return StringResourceManager.Current.GetString(ID, ManageBookmarksMenuItemID); } }

            public const string AddCurrentMenuItemID = "AddCurrentMenuItem";
            public static string AddCurrentMenuItem { get { return StringResourceManager.Current.GetString(ID, AddCurrentMenuItemID); } }

            public const string AddActiveFileMenuItemID = "AddActiveFileMenuItem";
            public static string AddActiveFileMenuItem { get { return StringResourceManager.Current.GetString(ID, AddActiveFileMenuItemID); } }

            public const string AddActiveFileToStartMenuItemID = "AddActiveFileToStartMenuItem";
            public static string AddActiveFileToStartMenuItem { get { return StringResourceManager.Current.GetString(ID, AddActiveFileToStartMenuItemID); } }

            /// <summary>
            /// parentFolderButton, rootFolderButton, systemRootButton and filterDropDown start with
            /// a lower-case letter in both literal and property name. The lookup sends them exactly
            /// that way.
            /// </summary>
            public const string parentFolderButtonID = "parentFolderButton";
            public static string parentFolderButton { get { return StringResourceManager.Current.GetString(ID, parentFolderButtonID); } }

            public const string rootFolderButtonID = "rootFolderButton";
            public static string rootFolderButton { get { return StringResourceManager.Current.GetString(ID, rootFolderButtonID); } }

            public const string systemRootButtonID = "systemRootButton";
            public static string systemRootButton { get { return StringResourceManager.Current.GetString(ID, systemRootButtonID); } }

            public const string filterDropDownID = "filterDropDown";
            public static string filterDropDown { get { return StringResourceManager.Current.GetString(ID, filterDropDownID); } }

            public const string FilterMenuItemID = "FilterMenuItem";
            public static string FilterMenuItem { get { return StringResourceManager.Current.GetString(ID, FilterMenuItemID); } }

            public const string ClearFilterMenuItemID = "ClearFilterMenuItem";
            public static string ClearFilterMenuItem { get { return StringResourceManager.Current.GetString(ID, ClearFilterMenuItemID); } }

            /// <summary>
            /// DriveInfoLabelSystemRoot is a fixed text. DriveNameLabelFormat and
            /// DriveInfoLabelFormat are returned raw, with their placeholders left to the caller.
            /// </summary>
            public const string DriveInfoLabelSystemRootID = "DriveInfoLabelSystemRoot";
            public static string DriveInfoLabelSystemRoot { get { return StringResourceManager.Current.GetString(ID, DriveInfoLabelSystemRootID); } }

            public const string DriveNameLabelFormatID = "DriveNameLabelFormat";
            public static string DriveNameLabelFormat { get { return StringResourceManager.Current.GetString(ID, DriveNameLabelFormatID); } }

            public const string DriveInfoLabelFormatID = "DriveInfoLabelFormat";
            public static string DriveInfoLabelFormat { get { return StringResourceManager.Current.GetString(ID, DriveInfoLabelFormatID); } }

            /// <summary>
            /// DriveList closes the section and resolves via GetString("ToolStrip", "DriveList").
            /// </summary>
            public const string DriveListID = "DriveList";
            public static string DriveList { get { return StringResourceManager.Current.GetString(ID, DriveListID); } }
        }

        /// <summary>
        /// Keys under section "OperationStartForm", the largest in this file. They cover
        /// per-operation titles, option tab captions, existing item choices, directory and
        /// attribute options, date and size filter types, progress form options and error handling
        /// texts.
        /// </summary>
        public static class OperationStartForm
        {
            public const string ID = "OperationStartForm";

            /// <summary>
            /// The seven Title keys, from CopyTitle to ConvertTitle, are separate entries. Nothing
            /// here selects one from an operation type.
            /// </summary>
            public const string CopyTitleID = "CopyTitle";
            public static string CopyTitle { get { return StringResourceManager.Current.GetString(ID, CopyTitleID); } }

            public const string MoveTitleID = "MoveTitle";
            public static string MoveTitle { get { return StringResourceManager.Current.GetString(ID, MoveTitleID); } }

            public const string CreateItemTitleID = "CreateItemTitle";
            public static string CreateItemTitle { get { return StringResourceManager.Current.GetString(ID, CreateItemTitleID); } }

            public const string CreateFolderTitleID = "CreateFolderTitle";
            public static string CreateFolderTitle { get { return StringResourceManager.Current.GetString(ID, CreateFolderTitleID); } }

            public const string DeleteTitleID = "DeleteTitle";
            public static string DeleteTitle { get { return StringResourceManager.Current.GetString(ID, DeleteTitleID); } }

            public const string ShellDeleteTitleID = "ShellDeleteTitle";
            public static string ShellDeleteTitle { get { return StringResourceManager.Current.GetString(ID, ShellDeleteTitleID); } }

            public const string ConvertTitleID = "ConvertTitle";
            public static string ConvertTitle { get { return StringResourceManager.Current.GetString(ID, ConvertTitleID); } }

            public const string TargetFolderLabelID = "TargetFolderLabel";
            public static string TargetFolderLabel { get { return StringResourceManager.Current.GetString(ID, TargetFolderLabelID); } }

            public const string OptionsGroupBoxID = "OptionsGroupBox";
            public static string OptionsGroupBox { get { return StringResourceManager.Current.GetString(ID, OptionsGroupBoxID); } }

            /// <summary>
            /// ExistingItemsTabPage and ExistingItemsTabPage2 are distinct keys, as are
            /// AskRadioButton and AskRadioButton2, and SkipAllRadioButton and SkipAllRadioButton2.
            /// The trailing digit is part of each literal.
            /// </summary>
            public const string ExistingItemsTabPageID = "ExistingItemsTabPage";
            public static string ExistingItemsTabPage { get { return StringResourceManager.Current.GetString(ID, ExistingItemsTabPageID); } }

            public const string FilterItemsTabPageID = "FilterItemsTabPage";
            public static string FilterItemsTabPage { get { return StringResourceManager.Current.GetString(ID, FilterItemsTabPageID); } }

            public const string AppearanceTabPageID = "AppearanceTabPage";
            public static string AppearanceTabPage { get { return StringResourceManager.Current.GetString(ID, AppearanceTabPageID); } }

            /// <summary>
            /// AskRadioButton through OverwriteAllOlder are mostly radio button labels.
            /// DefaultNewName among them is a plain text returned unformatted.
            /// </summary>
            public const string AskRadioButtonID = "AskRadioButton";
            public static string AskRadioButton { get { return StringResourceManager.Current.GetString(ID, AskRadioButtonID); } }

            public const string AppendRadioButtonID = "AppendRadioButton";
            public static string AppendRadioButton { get { return StringResourceManager.Current.GetString(ID, AppendRadioButtonID); } }

            public const string IntelligentCheckBoxID = "IntelligentCheckBox";
            public static string IntelligentCheckBox { get { return StringResourceManager.Current.GetString(ID, IntelligentCheckBoxID); } }

            public const string DefaultNewNameID = "DefaultNewName";
            public static string DefaultNewName { get { return StringResourceManager.Current.GetString(ID, DefaultNewNameID); } }

            public const string RenameTargetFileRadioButtonID = "RenameTargetFileRadioButton";
            public static string RenameTargetFileRadioButton { get { return StringResourceManager.Current.GetString(ID, RenameTargetFileRadioButtonID); } }

            public const string OverwriteAllRadioButtonID = "OverwriteAllRadioButton";
            public static string OverwriteAllRadioButton { get { return StringResourceManager.Current.GetString(ID, OverwriteAllRadioButtonID); } }

            public const string CopyWithNewNameRadioButtonID = "CopyWithNewNameRadioButton";
            public static string CopyWithNewNameRadioButton { get { return StringResourceManager.Current.GetString(ID, CopyWithNewNameRadioButtonID); } }

            public const string SkipAllRadioButtonID = "SkipAllRadioButton";
            public static string SkipAllRadioButton { get { return StringResourceManager.Current.GetString(ID, SkipAllRadioButtonID); } }

            public const string OverwriteAllOlderID = "OverwriteAllOlder";
            public static string OverwriteAllOlder { get { return StringResourceManager.Current.GetString(ID, OverwriteAllOlderID); } }

            /// <summary>
            /// DontCopyDirsExplanationLabel through DirectoryOptionsCheckBox are five separate
            /// keys, each read on its own.
            /// </summary>
            public const string DontCopyDirsExplanationLabelID = "DontCopyDirsExplanationLabel";
            public static string DontCopyDirsExplanationLabel { get { return StringResourceManager.Current.GetString(ID, DontCopyDirsExplanationLabelID); } }

            public const string DontCopyDirectoriesCheckBoxID = "DontCopyDirectoriesCheckBox";
            public static string DontCopyDirectoriesCheckBox { get { return StringResourceManager.Current.GetString(ID, DontCopyDirectoriesCheckBoxID); } }

            public const string LevelsLabelID = "LevelsLabel";
            public static string LevelsLabel { get { return StringResourceManager.Current.GetString(ID, LevelsLabelID); } }

            public const string LimitCopyDepthCheckBoxID = "LimitCopyDepthCheckBox";
            public static string LimitCopyDepthCheckBox { get { return StringResourceManager.Current.GetString(ID, LimitCopyDepthCheckBoxID); } }

            public const string DirectoryOptionsCheckBoxID = "DirectoryOptionsCheckBox";
            public static string DirectoryOptionsCheckBox { get { return StringResourceManager.Current.GetString(ID, DirectoryOptionsCheckBoxID); } }

            /// <summary>
            /// The six Attribute_ keys are label lookups only; nothing here reads or tests real
            /// file attributes.
            /// </summary>
            public const string Attribute_CompressedID = "Attribute_Compressed";
            public static string Attribute_Compressed { get { return StringResourceManager.Current.GetString(ID, Attribute_CompressedID); } }

            public const string Attribute_EncryptedID = "Attribute_Encrypted";
            public static string Attribute_Encrypted { get { return StringResourceManager.Current.GetString(ID, Attribute_EncryptedID); } }

            public const string Attribute_SystemID = "Attribute_System";
            public static string Attribute_System { get { return StringResourceManager.Current.GetString(ID, Attribute_SystemID); } }

            public const string Attribute_HiddenID = "Attribute_Hidden";
            public static string Attribute_Hidden { get { return StringResourceManager.Current.GetString(ID, Attribute_HiddenID); } }

            public const string Attribute_ReadOnlyID = "Attribute_ReadOnly";
            public static string Attribute_ReadOnly { get { return StringResourceManager.Current.GetString(ID, Attribute_ReadOnlyID); } }

            public const string Attribute_ArchiveID = "Attribute_Archive";
            public static string Attribute_Archive { get { return StringResourceManager.Current.GetString(ID, Attribute_ArchiveID); } }

            public const string AttributesLabelID = "AttributesLabel";
            public static string AttributesLabel { get { return StringResourceManager.Current.GetString(ID, AttributesLabelID); } }

            /// <summary>
            /// DateCustomFormat is returned raw, and whatever pattern it holds is applied by the
            /// caller.
            /// </summary>
            public const string DateCustomFormatID = "DateCustomFormat";
            public static string DateCustomFormat { get { return StringResourceManager.Current.GetString(ID, DateCustomFormatID); } }

            /// <summary>
            /// The DateFilterType_ keys list five date comparisons as plain texts.
            /// </summary>
            public const string DateFilterType_IsID = "DateFilterType_Is";
            public static string DateFilterType_Is { get { return StringResourceManager.Current.GetString(ID, DateFilterType_IsID); } }

            public const string DateFilterType_YoungerID = "DateFilterType_Younger";
            public static string DateFilterType_Younger { get { return StringResourceManager.Current.GetString(ID, DateFilterType_YoungerID); } }

            public const string DateFilterType_OlderID = "DateFilterType_Older";
            public static string DateFilterType_Older { get { return StringResourceManager.Current.GetString(ID, DateFilterType_OlderID); } }

            public const string DateFilterType_BetweenID = "DateFilterType_Between";
            public static string DateFilterType_Between { get { return StringResourceManager.Current.GetString(ID, DateFilterType_BetweenID); } }

            /// <summary>
            /// This key literal contains a space, "DateFilterType_Not between", so it differs from
            /// the property name DateFilterType_NotBetween. The lookup sends the literal, so the
            /// resource entry must use the same text, space included. SizeFilterType_NotBetween
            /// below has no space.
            /// </summary>
            public const string DateFilterType_NotBetweenID = "DateFilterType_Not between";
            public static string DateFilterType_NotBetween { get { return StringResourceManager.Current.GetString(ID, DateFilterType_NotBetweenID); } }

            public const string DateFilterID = "DateFilter";
            public static string DateFilter { get { return StringResourceManager.Current.GetString(ID, DateFilterID); } }

            public const string AndLabelID = "AndLabel";
            public static string AndLabel { get { return StringResourceManager.Current.GetString(ID, AndLabelID); } }

            /// <summary>
            /// The seven SizeFilterType_ keys run from EQ to NotBetween. The comparison names are
            /// only text here.
            /// </summary>
            public const string SizeFilterType_EQID = "SizeFilterType_EQ";
            public static string SizeFilterType_EQ { get { return StringResourceManager.Current.GetString(ID, SizeFilterType_EQID); } }

            public const string SizeFilterType_LTID = "SizeFilterType_LT";
            public static string SizeFilterType_LT { get { return StringResourceManager.Current.GetString(ID, SizeFilterType_LTID); } }

            public const string SizeFilterType_LTEQID = "SizeFilterType_LTEQ";
            public static string SizeFilterType_LTEQ { get { return StringResourceManager.Current.GetString(ID, SizeFilterType_LTEQID); } }

            public const string SizeFilterType_GTID = "SizeFilterType_GT";
            public static string SizeFilterType_GT { get { return StringResourceManager.Current.GetString(ID, SizeFilterType_GTID); } }

            public const string SizeFilterType_GTEQID = "SizeFilterType_GTEQ";
            public static string SizeFilterType_GTEQ { get { return StringResourceManager.Current.GetString(ID, SizeFilterType_GTEQID); } }

            public const string SizeFilterType_BetweenID = "SizeFilterType_Between";
            public static string SizeFilterType_Between { get { return StringResourceManager.Current.GetString(ID, SizeFilterType_BetweenID); } }

            public const string SizeFilterType_NotBetweenID = "SizeFilterType_NotBetween";
            public static string SizeFilterType_NotBetween { get { return StringResourceManager.Current.GetString(ID, SizeFilterType_NotBetweenID); } }

            public const string SizeFilterID = "SizeFilter";
            public static string SizeFilter { get { return StringResourceManager.Current.GetString(ID, SizeFilterID); } }

            /// <summary>
            /// NameFilter and EntityType are two label keys.
            /// </summary>
            public const string NameFilterID = "NameFilter";
            public static string NameFilter { get { return StringResourceManager.Current.GetString(ID, NameFilterID); } }

            public const string EntityTypeID = "EntityType";
            public static string EntityType { get { return StringResourceManager.Current.GetString(ID, EntityTypeID); } }

            /// <summary>
            /// DisplayProgressFormCheckBox, PinProgressFormCheckBox, SaveAsDefaultCheckBox and
            /// DisplayDetailedFormCheckBox are separate label keys.
            /// </summary>
            public const string DisplayProgressFormCheckBoxID = "DisplayProgressFormCheckBox";
            public static string DisplayProgressFormCheckBox { get { return StringResourceManager.Current.GetString(ID, DisplayProgressFormCheckBoxID); } }

            public const string PinProgressFormCheckBoxID = "PinProgressFormCheckBox";
            public static string PinProgressFormCheckBox { get { return StringResourceManager.Current.GetString(ID, PinProgressFormCheckBoxID); } }

            public const string SaveAsDefaultCheckBoxID = "SaveAsDefaultCheckBox";
            public static string SaveAsDefaultCheckBox { get { return StringResourceManager.Current.GetString(ID, SaveAsDefaultCheckBoxID); } }

            public const string DisplayDetailedFormCheckBoxID = "DisplayDetailedFormCheckBox";
            public static string DisplayDetailedFormCheckBox { get { return StringResourceManager.Current.GetString(ID, DisplayDetailedFormCheckBoxID); } }

            /// <summary>
            /// ItemToCreateLabel and FolderToCreateLabel below are distinct keys.
            /// </summary>
            public const string ItemToCreateLabelID = "ItemToCreateLabel";
            public static string ItemToCreateLabel { get { return StringResourceManager.Current.GetString(ID, ItemToCreateLabelID); } }

            public const string ExistingItemsTabPage2ID = "ExistingItemsTabPage2";
            public static string ExistingItemsTabPage2 { get { return StringResourceManager.Current.GetString(ID, ExistingItemsTabPage2ID); } }

            public const string OpenNewFileCheckBoxID = "OpenNewFileCheckBox";
            public static string OpenNewFileCheckBox { get { return StringResourceManager.Current.GetString(ID, OpenNewFileCheckBoxID); } }

            /// <summary>
            /// ErrorBehaviorLabel and ErrorHandlingTabPage are distinct keys in the same section.
            /// </summary>
            public const string ErrorBehaviorLabelID = "ErrorBehaviorLabel";
            public static string ErrorBehaviorLabel { get { return StringResourceManager.Current.GetString(ID, ErrorBehaviorLabelID); } }

            public const string AskRadioButton2ID = "AskRadioButton2";
            public static string AskRadioButton2 { get { return StringResourceManager.Current.GetString(ID, AskRadioButton2ID); } }

            public const string SkipAllRadioButton2ID = "SkipAllRadioButton2";
            public static string SkipAllRadioButton2 { get { return StringResourceManager.Current.GetString(ID, SkipAllRadioButton2ID); } }

            public const string FolderToCreateLabelID = "FolderToCreateLabel";
            public static string FolderToCreateLabel { get { return StringResourceManager.Current.GetString(ID, FolderToCreateLabelID); } }

            public const string ErrorHandlingTabPageID = "ErrorHandlingTabPage";
            public static string ErrorHandlingTabPage { get { return StringResourceManager.Current.GetString(ID, ErrorHandlingTabPageID); } }

            /// <summary>
            /// DeleteQuestionLabel is the last key of this section and is returned unformatted.
            /// </summary>
            public const string DeleteQuestionLabelID = "DeleteQuestionLabel";
            public static string DeleteQuestionLabel { get { return StringResourceManager.Current.GetString(ID, DeleteQuestionLabelID); } }
        }

        /// <summary>
        /// Keys under section "OperationProgressForm": numbered button variants, issue group
        /// captions, progress labels, item state texts with Format companions, and final results.
        /// </summary>
        public static class OperationProgressForm
        {
            public const string ID = "OperationProgressForm";

            public const string ElapsedTimeLabelID = "ElapsedTimeLabel";
            public static string ElapsedTimeLabel { get { return StringResourceManager.Current.GetString(ID, ElapsedTimeLabelID); } }

            /// <summary>
            /// Numbered keys such as CancelButton1 and CancelButton2, or HideButton1 to
            /// HideButton3, are independent entries. This class does not choose which one is shown.
            /// </summary>
            public const string CancelButton1ID = "CancelButton1";
            public static string CancelButton1 { get { return StringResourceManager.Current.GetString(ID, CancelButton1ID); } }

            public const string CancelButton2ID = "CancelButton2";
            public static string CancelButton2 { get { return StringResourceManager.Current.GetString(ID, CancelButton2ID); } }

            public const string PauseButton1ID = "PauseButton1";
            public static string PauseButton1 { get { return StringResourceManager.Current.GetString(ID, PauseButton1ID); } }

            public const string PauseButton2ID = "PauseButton2";
            public static string PauseButton2 { get { return StringResourceManager.Current.GetString(ID, PauseButton2ID); } }

            public const string HideButton1ID = "HideButton1";
            public static string HideButton1 { get { return StringResourceManager.Current.GetString(ID, HideButton1ID); } }

            public const string HideButton2ID = "HideButton2";
            public static string HideButton2 { get { return StringResourceManager.Current.GetString(ID, HideButton2ID); } }

            public const string HideButton3ID = "HideButton3";
            public static string HideButton3 { get { return StringResourceManager.Current.GetString(ID, HideButton3ID); } }

            public const string IssuesGroupBox1ID = "IssuesGroupBox1";
            public static string IssuesGroupBox1 { get { return StringResourceManager.Current.GetString(ID, IssuesGroupBox1ID); } }

            public const string IssuesGroupBox2ID = "IssuesGroupBox2";
            public static string IssuesGroupBox2 { get { return StringResourceManager.Current.GetString(ID, IssuesGroupBox2ID); } }

            /// <summary>
            /// DefaultTimeText is a fixed text, returned as stored.
            /// </summary>
            public const string DefaultTimeTextID = "DefaultTimeText";
            public static string DefaultTimeText { get { return StringResourceManager.Current.GetString(ID, DefaultTimeTextID); } }

            /// <summary>
            /// SourceLabel through ItemsProcessedLabel are label keys. TargetLabel shares its
            /// literal with ManageBookmarksForm_Editors but lives in this section.
            /// </summary>
            public const string SourceLabelID = "SourceLabel";
            public static string SourceLabel { get { return StringResourceManager.Current.GetString(ID, SourceLabelID); } }

            public const string TargetLabelID = "TargetLabel";
            public static string TargetLabel { get { return StringResourceManager.Current.GetString(ID, TargetLabelID); } }

            public const string ProblemLabelID = "ProblemLabel";
            public static string ProblemLabel { get { return StringResourceManager.Current.GetString(ID, ProblemLabelID); } }

            public const string ReadingLabelID = "ReadingLabel";
            public static string ReadingLabel { get { return StringResourceManager.Current.GetString(ID, ReadingLabelID); } }

            public const string WritingLabelID = "WritingLabel";
            public static string WritingLabel { get { return StringResourceManager.Current.GetString(ID, WritingLabelID); } }

            public const string ProcessingLabelID = "ProcessingLabel";
            public static string ProcessingLabel { get { return StringResourceManager.Current.GetString(ID, ProcessingLabelID); } }

            public const string OverallProgressLabelID = "OverallProgressLabel";
            public static string OverallProgressLabel { get { return StringResourceManager.Current.GetString(ID, OverallProgressLabelID); } }

            public const string ETALabelID = "ETALabel";
            public static string ETALabel { get { return StringResourceManager.Current.GetString(ID, ETALabelID); } }

            public const string ItemToProcessLabelID = "ItemToProcessLabel";
            public static string ItemToProcessLabel { get { return StringResourceManager.Current.GetString(ID, ItemToProcessLabelID); } }

            public const string ItemsProcessedLabelID = "ItemsProcessedLabel";
            public static string ItemsProcessedLabel { get { return StringResourceManager.Current.GetString(ID, ItemsProcessedLabelID); } }

            /// <summary>
            /// BaseItemCannotFound is a single message key.
            /// </summary>
            public const string BaseItemCannotFoundID = "BaseItemCannotFound";
            public static string BaseItemCannotFound { get { return StringResourceManager.Current.GetString(ID, BaseItemCannotFoundID); } }

            /// <summary>
            /// Item state texts come as a plain key and a Format key, for example ItemFinished and
            /// ItemFinishedFormat. Both return raw text, so any values must be inserted by the
            /// caller.
            /// </summary>
            public const string ItemFinishedID = "ItemFinished";
            public static string ItemFinished { get { return StringResourceManager.Current.GetString(ID, ItemFinishedID); } }

            public const string ItemFinishedFormatID = "ItemFinishedFormat";
            public static string ItemFinishedFormat { get { return StringResourceManager.Current.GetString(ID, ItemFinishedFormatID); } }

            public const string ItemNotStartedID = "ItemNotStarted";
            public static string ItemNotStarted { get { return StringResourceManager.Current.GetString(ID, ItemNotStartedID); } }

            public const string ItemNotStartedFormatID = "ItemNotStartedFormat";
            public static string ItemNotStartedFormat { get { return StringResourceManager.Current.GetString(ID, ItemNotStartedFormatID); } }

            /// <summary>
            /// ItemW4Machine, ItemW4User and ItemW4Work follow the same plain and Format pairing,
            /// and their names are used as they stand.
            /// </summary>
            public const string ItemW4MachineID = "ItemW4Machine";
            public static string ItemW4Machine { get { return StringResourceManager.Current.GetString(ID, ItemW4MachineID); } }

            public const string ItemW4MachineFormatID = "ItemW4MachineFormat";
            public static string ItemW4MachineFormat { get { return StringResourceManager.Current.GetString(ID, ItemW4MachineFormatID); } }

            public const string ItemW4UserID = "ItemW4User";
            public static string ItemW4User { get { return StringResourceManager.Current.GetString(ID, ItemW4UserID); } }

            public const string ItemW4UserFormatID = "ItemW4UserFormat";
            public static string ItemW4UserFormat { get { return StringResourceManager.Current.GetString(ID, ItemW4UserFormatID); } }

            public const string ItemW4WorkID = "ItemW4Work";
            public static string ItemW4Work { get { return StringResourceManager.Current.GetString(ID, ItemW4WorkID); } }

            public const string ItemW4WorkFormatID = "ItemW4WorkFormat";
            public static string ItemW4WorkFormat { get { return StringResourceManager.Current.GetString(ID, ItemW4WorkFormatID); } }

            /// <summary>
            /// ItemWorkingFormat has a Format key only, with no plain counterpart in this section.
            /// </summary>
            public const string ItemWorkingFormatID = "ItemWorkingFormat";
            public static string ItemWorkingFormat { get { return StringResourceManager.Current.GetString(ID, ItemWorkingFormatID); } }

            /// <summary>
            /// The five FinalResult_ keys are each a separate lookup; nothing maps an operation
            /// result to them here.
            /// </summary>
            public const string FinalResult_SuccessfulID = "FinalResult_Successful";
            public static string FinalResult_Successful { get { return StringResourceManager.Current.GetString(ID, FinalResult_SuccessfulID); } }

            public const string FinalResult_CancelledID = "FinalResult_Cancelled";
            public static string FinalResult_Cancelled { get { return StringResourceManager.Current.GetString(ID, FinalResult_CancelledID); } }

            public const string FinalResult_TimeoutID = "FinalResult_Timeout";
            public static string FinalResult_Timeout { get { return StringResourceManager.Current.GetString(ID, FinalResult_TimeoutID); } }

            public const string FinalResult_FailedID = "FinalResult_Failed";
            public static string FinalResult_Failed { get { return StringResourceManager.Current.GetString(ID, FinalResult_FailedID); } }

            public const string FinalResult_UnknownID = "FinalResult_Unknown";
            public static string FinalResult_Unknown { get { return StringResourceManager.Current.GetString(ID, FinalResult_UnknownID); } }
        }

        /// <summary>
        /// Keys under section "SizeCalculator": two selection labels, a low disk warning and three
        /// State_ texts.
        /// </summary>
        public static class SizeCalculator
        {
            public const string ID = "SizeCalculator";

            public const string SelectionSizeLabelID = "SelectionSizeLabel";
            public static string SelectionSizeLabel { get { return StringResourceManager.Current.GetString(ID, SelectionSizeLabelID); } }

            public const string SelectionCountLabelID = "SelectionCountLabel";
            public static string SelectionCountLabel { get { return StringResourceManager.Current.GetString(ID, SelectionCountLabelID); } }

            public const string LowDiskWarningID = "LowDiskWarning";
            public static string LowDiskWarning { get { return StringResourceManager.Current.GetString(ID, LowDiskWarningID); } }

            /// <summary>
            /// State_Working, State_Successful and State_Failed are separate entries, and this
            /// class does not track any state.
            /// </summary>
            public const string State_WorkingID = "State_Working";
            public static string State_Working { get { return StringResourceManager.Current.GetString(ID, State_WorkingID); } }

            public const string State_SuccessfulID = "State_Successful";
            public static string State_Successful { get { return StringResourceManager.Current.GetString(ID, State_SuccessfulID); } }

            public const string State_FailedID = "State_Failed";
            public static string State_Failed { get { return StringResourceManager.Current.GetString(ID, State_FailedID); } }
        }

        /// <summary>
        /// Keys under section "OperationAppearances": operation names, status words, update check
        /// and download texts, and title and format texts for folder loading, bare view loading and
        /// folder size calculation.
        /// </summary>
        public static class OperationAppearances
        {
            public const string ID = "OperationAppearances";

            /// <summary>
            /// The seven _Name keys, from Copy_Name to Convert_Name, give one display name per
            /// operation, each a separate lookup.
            /// </summary>
            public const string Copy_NameID = "Copy_Name";
            public static string Copy_Name { get { return StringResourceManager.Current.GetString(ID, Copy_NameID); } }

            public const string Move_NameID = "Move_Name";
            public static string Move_Name { get { return StringResourceManager.Current.GetString(ID, Move_NameID); } }

            public const string Delete_NameID = "Delete_Name";
            public static string Delete_Name { get { return StringResourceManager.Current.GetString(ID, Delete_NameID); } }

            public const string NewFolder_NameID = "NewFolder_Name";
            public static string NewFolder_Name { get { return StringResourceManager.Current.GetString(ID, NewFolder_NameID); } }

            public const string NewFile_NameID = "NewFile_Name";
            public static string NewFile_Name { get { return StringResourceManager.Current.GetString(ID, NewFile_NameID); } }

            public const string Rename_NameID = "Rename_Name";
            public static string Rename_Name { get { return StringResourceManager.Current.GetString(ID, Rename_NameID); } }

            public const string Convert_NameID = "Convert_Name";
            public static string Convert_Name { get { return StringResourceManager.Current.GetString(ID, Convert_NameID); } }

            /// <summary>
            /// Canceled, Paused, Done and Failed are status words. Failed here is separate from
            /// FinalResult_Failed of OperationProgressForm.
            /// </summary>
            public const string CanceledID = "Canceled";
            public static string Canceled { get { return StringResourceManager.Current.GetString(ID, CanceledID); } }

            public const string PausedID = "Paused";
            public static string Paused { get { return StringResourceManager.Current.GetString(ID, PausedID); } }

            public const string DoneID = "Done";
            public static string Done { get { return StringResourceManager.Current.GetString(ID, DoneID); } }

            public const string FailedID = "Failed";
            public static string Failed { get { return StringResourceManager.Current.GetString(ID, FailedID); } }

            /// <summary>
            /// The UpdateCheck_ and UpdateDownload_ keys are distinct from the update keys of
            /// GlobalConfiguration and MainForm.
            /// </summary>
            public const string UpdateCheck_NameID = "UpdateCheck_Name";
            public static string UpdateCheck_Name { get { return StringResourceManager.Current.GetString(ID, UpdateCheck_NameID); } }

            public const string UpdateCheck_NoNewVersionID = "UpdateCheck_NoNewVersion";
            public static string UpdateCheck_NoNewVersion { get { return StringResourceManager.Current.GetString(ID, UpdateCheck_NoNewVersionID); } }

            public const string UpdateCheck_NewVersionID = "UpdateCheck_NewVersion";
            public static string UpdateCheck_NewVersion { get { return StringResourceManager.Current.GetString(ID, UpdateCheck_NewVersionID); } }

            public const string UpdateDownload_NameID = "UpdateDownload_Name";
            public static string UpdateDownload_Name { get { return StringResourceManager.Current.GetString(ID, UpdateDownload_NameID); } }

            public const string CancelOperationID = "CancelOperation";
            public static string CancelOperation { get { return StringResourceManager.Current.GetString(ID, CancelOperationID); } }

            public const string CurrentStateID = "CurrentState";
            public static string CurrentState { get { return StringResourceManager.Current.GetString(ID, CurrentStateID); } }

            /// <summary>
            /// Folder loading has a title key and three Format keys: TextFormatWithState,
            /// TextFormat and DetailTextFormat. Each is returned raw for the caller to fill.
            /// </summary>
            public const string FolderLoadOperationTitleID = "FolderLoadOperationTitle";
            public static string FolderLoadOperationTitle { get { return StringResourceManager.Current.GetString(ID, FolderLoadOperationTitleID); } }

            public const string FolderLoadOperationTextFormatWithStateID = "FolderLoadOperationTextFormatWithState";
            public static string FolderLoadOperationTextFormatWithState { get { return StringResourceManager.Current.GetString(ID, FolderLoadOperationTextFormatWithStateID); } }

            public const string FolderLoadOperationTextFormatID = "FolderLoadOperationTextFormat";
            public static string FolderLoadOperationTextFormat { get { return StringResourceManager.Current.GetString(ID, FolderLoadOperationTextFormatID); } }

            public const string FolderLoadOperationDetailTextFormatID = "FolderLoadOperationDetailTextFormat";
            public static string FolderLoadOperationDetailTextFormat { get { return StringResourceManager.Current.GetString(ID, FolderLoadOperationDetailTextFormatID); } }

            /// <summary>
            /// BareViewLoadOperation has a title key, a TextFormatWithState key and a TextFormat
            /// key.
            /// </summary>
            public const string BareViewLoadOperationTitleID = "BareViewLoadOperationTitle";
            public static string BareViewLoadOperationTitle { get { return StringResourceManager.Current.GetString(ID, BareViewLoadOperationTitleID); } }

            public const string BareViewLoadOperationTextFormatWithStateID = "BareViewLoadOperationTextFormatWithState";
            public static string BareViewLoadOperationTextFormatWithState { get { return StringResourceManager.Current.GetString(ID, BareViewLoadOperationTextFormatWithStateID); } }

            public const string BareViewLoadOperationTextFormatID = "BareViewLoadOperationTextFormat";
            public static string BareViewLoadOperationTextFormat { get { return StringResourceManager.Current.GetString(ID, BareViewLoadOperationTextFormatID); } }

            /// <summary>
            /// FolderSizeCalcOperation has the same title, TextFormatWithState and TextFormat trio.
            /// </summary>
            public const string FolderSizeCalcOperationTitleID = "FolderSizeCalcOperationTitle";
            public static string FolderSizeCalcOperationTitle { get { return StringResourceManager.Current.GetString(ID, FolderSizeCalcOperationTitleID); } }

            public const string FolderSizeCalcOperationTextFormatWithStateID = "FolderSizeCalcOperationTextFormatWithState";
            public static string FolderSizeCalcOperationTextFormatWithState { get { return StringResourceManager.Current.GetString(ID, FolderSizeCalcOperationTextFormatWithStateID); } }

            public const string FolderSizeCalcOperationTextFormatID = "FolderSizeCalcOperationTextFormat";
            public static string FolderSizeCalcOperationTextFormat { get { return StringResourceManager.Current.GetString(ID, FolderSizeCalcOperationTextFormatID); } }
        }

        /// <summary>
        /// Keys under section "DataItemStatistics", one per item kind.
        /// </summary>
        public static class DataItemStatistics
        {
            public const string ID = "DataItemStatistics";

            public const string FileItemID = "FileItem";
            public static string FileItem { get { return StringResourceManager.Current.GetString(ID, FileItemID); } }

            public const string FolderItemID = "FolderItem";
            public static string FolderItem { get { return StringResourceManager.Current.GetString(ID, FolderItemID); } }

            /// <summary>
            /// DriveItem is the last key and resolves via GetString("DataItemStatistics",
            /// "DriveItem").
            /// </summary>
            public const string DriveItemID = "DriveItem";
            public static string DriveItem { get { return StringResourceManager.Current.GetString(ID, DriveItemID); } }
        }
    }
}
