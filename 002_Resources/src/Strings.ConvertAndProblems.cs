/*
 * Holds the localized texts for the convert form, the image handlers, the file list processor and
 * the problem dialog, as more nested static classes of the partial Strings class. Each property
 * passes its class's ID and its own key constant to StringResourceManager.Current.GetString on
 * every access and returns the text unchanged. ProblemButtons gives each answer a Caption key and
 * a Text key, and ProblemTexts holds one key per problem kind. The correspondence between them
 * exists only in the naming; no code here links one class to the other.
 */
namespace Resources
{
    public static partial class Strings
    {
        /// <summary>
        /// Keys under section "ConvertForm". NoNeedTargetFile, TargetFile and TargetFileFormat
        /// share a prefix but are three distinct literals.
        /// </summary>
        public static class ConvertForm
        {
            public const string ID = "ConvertForm";

            public const string NoNeedTargetFileID = "NoNeedTargetFile";
            public static string NoNeedTargetFile { get { return StringResourceManager.Current.GetString(ID, NoNeedTargetFileID); } }

            public const string ConverterLabelID = "ConverterLabel";
            public static string ConverterLabel { get { return StringResourceManager.Current.GetString(ID, ConverterLabelID); } }

            public const string TargetFileID = "TargetFile";
            public static string TargetFile { get { return StringResourceManager.Current.GetString(ID, TargetFileID); } }

            /// <summary>
            /// TargetFileFormat is returned raw, and this class applies no formatting to it.
            /// </summary>
            public const string TargetFileFormatID = "TargetFileFormat";
            public static string TargetFileFormat { get { return StringResourceManager.Current.GetString(ID, TargetFileFormatID); } }

            public const string ExistingItemWhatToDoID = "ExistingItemWhatToDo";
            public static string ExistingItemWhatToDo { get { return StringResourceManager.Current.GetString(ID, ExistingItemWhatToDoID); } }

            public const string ResultOptionsTabID = "ResultOptionsTab";
            public static string ResultOptionsTab { get { return StringResourceManager.Current.GetString(ID, ResultOptionsTabID); } }
        }

        /// <summary>
        /// Keys under section "ImageHandlerAppearance". KeepOriginal and the two HandlerText keys
        /// are each single lookups.
        /// </summary>
        public static class ImageHandlerAppearance
        {
            public const string ID = "ImageHandlerAppearance";

            public const string KeepOriginalID = "KeepOriginal";
            public static string KeepOriginal { get { return StringResourceManager.Current.GetString(ID, KeepOriginalID); } }

            public const string BmpHandlerTextID = "BmpHandlerText";
            public static string BmpHandlerText { get { return StringResourceManager.Current.GetString(ID, BmpHandlerTextID); } }

            public const string JpgHandlerTextID = "JpgHandlerText";
            public static string JpgHandlerText { get { return StringResourceManager.Current.GetString(ID, JpgHandlerTextID); } }
        }

        /// <summary>
        /// Keys under section "FileListProcessor": a Text caption, two GroupHandling_ choices, four
        /// MenuItem_ commands, and the formatter labels and messages.
        /// </summary>
        public static class FileListProcessor
        {
            public const string ID = "FileListProcessor";

            public const string TextID = "Text";
            public static string Text { get { return StringResourceManager.Current.GetString(ID, TextID); } }
            /// <summary>
            /// The GroupHandling_ prefix is part of the literal. For example,
            /// GroupHandling_GroupByFolder runs GetString("FileListProcessor",
            /// "GroupHandling_GroupByFolder").
            /// </summary>
            public const string GroupHandling_DontUseGroupingID = "GroupHandling_DontUseGrouping";
            public static string GroupHandling_DontUseGrouping { get { return StringResourceManager.Current.GetString(ID, GroupHandling_DontUseGroupingID); } }
            public const string GroupHandling_GroupByFolderID = "GroupHandling_GroupByFolder";
            public static string GroupHandling_GroupByFolder { get { return StringResourceManager.Current.GetString(ID, GroupHandling_GroupByFolderID); } }

            public const string MenuItem_NewID = "MenuItem_New";
            public static string MenuItem_New { get { return StringResourceManager.Current.GetString(ID, MenuItem_NewID); } }
            public const string MenuItem_DuplicateID = "MenuItem_Duplicate";
            public static string MenuItem_Duplicate { get { return StringResourceManager.Current.GetString(ID, MenuItem_DuplicateID); } }
            public const string MenuItem_EditID = "MenuItem_Edit";
            public static string MenuItem_Edit { get { return StringResourceManager.Current.GetString(ID, MenuItem_EditID); } }
            public const string MenuItem_RemoveID = "MenuItem_Remove";
            public static string MenuItem_Remove { get { return StringResourceManager.Current.GetString(ID, MenuItem_RemoveID); } }
            public const string FormattersCombo_EmptyID = "FormattersCombo_Empty";
            public static string FormattersCombo_Empty { get { return StringResourceManager.Current.GetString(ID, FormattersCombo_EmptyID); } }
            public const string FormattersLabelID = "FormattersLabel";
            public static string FormattersLabel { get { return StringResourceManager.Current.GetString(ID, FormattersLabelID); } }
            public const string IncludedFieldsLabelID = "IncludedFieldsLabel";
            public static string IncludedFieldsLabel { get { return StringResourceManager.Current.GetString(ID, IncludedFieldsLabelID); } }
            public const string FolderInfoLabelID = "FolderInfoLabel";
            public static string FolderInfoLabel { get { return StringResourceManager.Current.GetString(ID, FolderInfoLabelID); } }

            /// <summary>
            /// FormatterDuplicateName and FormatterNewName come back unformatted, so any
            /// placeholder in them is filled by the caller.
            /// </summary>
            public const string FormatterDuplicateNameID = "FormatterDuplicateName";
            public static string FormatterDuplicateName { get { return StringResourceManager.Current.GetString(ID, FormatterDuplicateNameID); } }
            public const string FormatterNewNameID = "FormatterNewName";
            public static string FormatterNewName { get { return StringResourceManager.Current.GetString(ID, FormatterNewNameID); } }
            public const string MessageBoxLabelID = "MessageBoxLabel";
            public static string MessageBoxLabel { get { return StringResourceManager.Current.GetString(ID, MessageBoxLabelID); } }
        }

        /// <summary>
        /// Keys under section "ProblemButtons". Each answer has a Caption key and a Text key, read
        /// by two independent properties.
        /// </summary>
        public static class ProblemButtons
        {
            public const string ID = "ProblemButtons";

            /// <summary>
            /// A caller that shows an answer needs both halves. Reading UnknownCaption calls
            /// GetString("ProblemButtons", "UnknownCaption"), and UnknownText makes a second call
            /// with "UnknownText".
            /// </summary>
            public const string UnknownCaptionID = "UnknownCaption";
            public static string UnknownCaption { get { return StringResourceManager.Current.GetString(ID, UnknownCaptionID); } }
            public const string UnknownTextID = "UnknownText";
            public static string UnknownText { get { return StringResourceManager.Current.GetString(ID, UnknownTextID); } }

            public const string RetryCaptionID = "RetryCaption";
            public static string RetryCaption { get { return StringResourceManager.Current.GetString(ID, RetryCaptionID); } }
            public const string RetryTextID = "RetryText";
            public static string RetryText { get { return StringResourceManager.Current.GetString(ID, RetryTextID); } }

            public const string IgnoreCaptionID = "IgnoreCaption";
            public static string IgnoreCaption { get { return StringResourceManager.Current.GetString(ID, IgnoreCaptionID); } }
            public const string IgnoreTextID = "IgnoreText";
            public static string IgnoreText { get { return StringResourceManager.Current.GetString(ID, IgnoreTextID); } }

            public const string ForceCaptionID = "ForceCaption";
            public static string ForceCaption { get { return StringResourceManager.Current.GetString(ID, ForceCaptionID); } }
            public const string ForceTextID = "ForceText";
            public static string ForceText { get { return StringResourceManager.Current.GetString(ID, ForceTextID); } }

            /// <summary>
            /// ForceForOlder and ForceForDifferentSize extend Force with a condition in the key
            /// literal. Each of the three has its own Caption and Text pair.
            /// </summary>
            public const string ForceForOlderCaptionID = "ForceForOlderCaption";
            public static string ForceForOlderCaption { get { return StringResourceManager.Current.GetString(ID, ForceForOlderCaptionID); } }
            public const string ForceForOlderTextID = "ForceForOlderText";
            public static string ForceForOlderText { get { return StringResourceManager.Current.GetString(ID, ForceForOlderTextID); } }

            public const string ForceForDifferentSizeCaptionID = "ForceForDifferentSizeCaption";
            public static string ForceForDifferentSizeCaption { get { return StringResourceManager.Current.GetString(ID, ForceForDifferentSizeCaptionID); } }
            public const string ForceForDifferentSizeTextID = "ForceForDifferentSizeText";
            public static string ForceForDifferentSizeText { get { return StringResourceManager.Current.GetString(ID, ForceForDifferentSizeTextID); } }

            public const string AppendCaptionID = "AppendCaption";
            public static string AppendCaption { get { return StringResourceManager.Current.GetString(ID, AppendCaptionID); } }
            public const string AppendTextID = "AppendText";
            public static string AppendText { get { return StringResourceManager.Current.GetString(ID, AppendTextID); } }

            public const string CopyWithNewNameCaptionID = "CopyWithNewNameCaption";
            public static string CopyWithNewNameCaption { get { return StringResourceManager.Current.GetString(ID, CopyWithNewNameCaptionID); } }
            public const string CopyWithNewNameTextID = "CopyWithNewNameText";
            public static string CopyWithNewNameText { get { return StringResourceManager.Current.GetString(ID, CopyWithNewNameTextID); } }

            public const string RenameTargetCaptionID = "RenameTargetCaption";
            public static string RenameTargetCaption { get { return StringResourceManager.Current.GetString(ID, RenameTargetCaptionID); } }
            public const string RenameTargetTextID = "RenameTargetText";
            public static string RenameTargetText { get { return StringResourceManager.Current.GetString(ID, RenameTargetTextID); } }

            public const string OverWriteCaptionID = "OverWriteCaption";
            public static string OverWriteCaption { get { return StringResourceManager.Current.GetString(ID, OverWriteCaptionID); } }
            public const string OverWriteTextID = "OverWriteText";
            public static string OverWriteText { get { return StringResourceManager.Current.GetString(ID, OverWriteTextID); } }

            /// <summary>
            /// OverWriteDiffSize and OverWriteOlder follow the same split. A new answer needs two
            /// key constants and two properties to keep the Caption and Text pattern complete.
            /// </summary>
            public const string OverWriteDiffSizeCaptionID = "OverWriteDiffSizeCaption";
            public static string OverWriteDiffSizeCaption { get { return StringResourceManager.Current.GetString(ID, OverWriteDiffSizeCaptionID); } }
            public const string OverWriteDiffSizeTextID = "OverWriteDiffSizeText";
            public static string OverWriteDiffSizeText { get { return StringResourceManager.Current.GetString(ID, OverWriteDiffSizeTextID); } }

            public const string OverWriteOlderCaptionID = "OverWriteOlderCaption";
            public static string OverWriteOlderCaption { get { return StringResourceManager.Current.GetString(ID, OverWriteOlderCaptionID); } }
            public const string OverWriteOlderTextID = "OverWriteOlderText";
            public static string OverWriteOlderText { get { return StringResourceManager.Current.GetString(ID, OverWriteOlderTextID); } }

            public const string AdminCaptionID = "AdminCaption";
            public static string AdminCaption { get { return StringResourceManager.Current.GetString(ID, AdminCaptionID); } }
            public const string AdminTextID = "AdminText";
            public static string AdminText { get { return StringResourceManager.Current.GetString(ID, AdminTextID); } }

            public const string ContinueCaptionID = "ContinueCaption";
            public static string ContinueCaption { get { return StringResourceManager.Current.GetString(ID, ContinueCaptionID); } }
            public const string ContinueTextID = "ContinueText";
            public static string ContinueText { get { return StringResourceManager.Current.GetString(ID, ContinueTextID); } }

            /// <summary>
            /// DeleteReadOnlyCaption and DeleteReadOnlyText close the list. Like the rest, neither
            /// property checks for or substitutes a missing text.
            /// </summary>
            public const string DeleteReadOnlyCaptionID = "DeleteReadOnlyCaption";
            public static string DeleteReadOnlyCaption { get { return StringResourceManager.Current.GetString(ID, DeleteReadOnlyCaptionID); } }
            public const string DeleteReadOnlyTextID = "DeleteReadOnlyText";
            public static string DeleteReadOnlyText { get { return StringResourceManager.Current.GetString(ID, DeleteReadOnlyTextID); } }
        }

        /// <summary>
        /// Keys under section "ProblemTexts", one per problem kind. Names such as ItemAlreadyExists
        /// or NotEnoughSpace are the literal keys, and nothing here maps an error condition to
        /// them.
        /// </summary>
        public static class ProblemTexts
        {
            public const string ID = "ProblemTexts";

            /// <summary>
            /// Unknown is a key in this section and is separate from UnknownCaption and UnknownText
            /// in ProblemButtons.
            /// </summary>
            public const string UnknownID = "Unknown";
            public static string Unknown { get { return StringResourceManager.Current.GetString(ID, UnknownID); } }
            public const string BadNameGivenID = "BadNameGiven";
            public static string BadNameGiven { get { return StringResourceManager.Current.GetString(ID, BadNameGivenID); } }
            public const string ItemAlreadyExistsID = "ItemAlreadyExists";
            public static string ItemAlreadyExists { get { return StringResourceManager.Current.GetString(ID, ItemAlreadyExistsID); } }
            public const string ItemNotExistsID = "ItemNotExists";
            public static string ItemNotExists { get { return StringResourceManager.Current.GetString(ID, ItemNotExistsID); } }
            public const string ItemNotSupportsThisActionID = "ItemNotSupportsThisAction";
            public static string ItemNotSupportsThisAction { get { return StringResourceManager.Current.GetString(ID, ItemNotSupportsThisActionID); } }
            public const string ItemReadOnlyID = "ItemReadOnly";
            public static string ItemReadOnly { get { return StringResourceManager.Current.GetString(ID, ItemReadOnlyID); } }
            /// <summary>
            /// The eight NoPermissionTo keys differ only in the verb after the prefix, and each is
            /// looked up independently.
            /// </summary>
            public const string NoPermissionToDeleteID = "NoPermissionToDelete";
            public static string NoPermissionToDelete { get { return StringResourceManager.Current.GetString(ID, NoPermissionToDeleteID); } }
            public const string NoPermissionToListContainerID = "NoPermissionToListContainer";
            public static string NoPermissionToListContainer { get { return StringResourceManager.Current.GetString(ID, NoPermissionToListContainerID); } }
            public const string NoPermissionToMoveID = "NoPermissionToMove";
            public static string NoPermissionToMove { get { return StringResourceManager.Current.GetString(ID, NoPermissionToMoveID); } }
            public const string NoPermissionToOpenID = "NoPermissionToOpen";
            public static string NoPermissionToOpen { get { return StringResourceManager.Current.GetString(ID, NoPermissionToOpenID); } }
            public const string NoPermissionToCreateID = "NoPermissionToCreate";
            public static string NoPermissionToCreate { get { return StringResourceManager.Current.GetString(ID, NoPermissionToCreateID); } }
            public const string NoPermissionToReadID = "NoPermissionToRead";
            public static string NoPermissionToRead { get { return StringResourceManager.Current.GetString(ID, NoPermissionToReadID); } }
            public const string NoPermissionToRenameID = "NoPermissionToRename";
            public static string NoPermissionToRename { get { return StringResourceManager.Current.GetString(ID, NoPermissionToRenameID); } }
            public const string NoPermissionToWriteID = "NoPermissionToWrite";
            public static string NoPermissionToWrite { get { return StringResourceManager.Current.GetString(ID, NoPermissionToWriteID); } }
            public const string NotEnoughSpaceID = "NotEnoughSpace";
            public static string NotEnoughSpace { get { return StringResourceManager.Current.GetString(ID, NotEnoughSpaceID); } }
            public const string OperationNotSupportsThisItemID = "OperationNotSupportsThisItem";
            public static string OperationNotSupportsThisItem { get { return StringResourceManager.Current.GetString(ID, OperationNotSupportsThisItemID); } }
            public const string UnableToDeleteID = "UnableToDelete";
            public static string UnableToDelete { get { return StringResourceManager.Current.GetString(ID, UnableToDeleteID); } }
            public const string UnableToOpenForReadID = "UnableToOpenForRead";
            public static string UnableToOpenForRead { get { return StringResourceManager.Current.GetString(ID, UnableToOpenForReadID); } }
            public const string UnableToOpenForWriteID = "UnableToOpenForWrite";
            public static string UnableToOpenForWrite { get { return StringResourceManager.Current.GetString(ID, UnableToOpenForWriteID); } }
            /// <summary>
            /// NotImplemented is also a key in HelpBarButtons, but the two sections keep separate
            /// entries.
            /// </summary>
            public const string NotImplementedID = "NotImplemented";
            public static string NotImplemented { get { return StringResourceManager.Current.GetString(ID, NotImplementedID); } }
        }
    }
}
