/*
 * Gives the rest of the program named, typed access to image resources: every public static
 * property of Images passes one private file-name string to ImageResourceManager.Instance.Get and
 * returns the System.Drawing.Image that call yields. The strings live in the private static fields
 * at the bottom of the class, one per property. Each field is named CIMG plus the property name,
 * and each holds the property name with ".png" appended. No state beyond those strings is kept
 * here. Loading, any reuse of images and any failure handling belong to ImageResourceManager,
 * which is reached again through Instance on every property read.
 */
namespace Resources
{
    using System.Drawing;

    /// <summary>
    /// Being static, Images cannot be instantiated or subclassed, so every image is reached through
    /// the type name, as in Images.Save_16. Its 200 properties map one to one onto its 200 private
    /// string fields. Adding an image takes both a field holding the resource name and a property
    /// whose getter passes exactly that field to Get. A getter pointed at the wrong field would
    /// return a different image without any error from this class.
    /// </summary>
    public static class Images
    {
        /// <summary>
        /// No result is stored in this class: every read of this or any other property evaluates
        /// ImageResourceManager.Instance again and calls Get again. Reading ApplyForSimilar_32
        /// twice therefore makes two Get calls with "ApplyForSimilar_32.png", and whether both
        /// return the same Image object is decided by Get alone.
        /// </summary>
        public static System.Drawing.Image ApplyForSimilar_32
        {
            // System.Drawing.Image implements IDisposable, yet the getter neither disposes nor
            // tracks what Get hands back. Who owns the returned object, and whether a caller may
            // dispose it, follows the rules Get keeps, not anything in this class.
            get { return ImageResourceManager.Instance.Get(CIMGApplyForSimilar_32); }
        }

        /// <summary>
        /// ArrowDown and ArrowDown_16 are separate entries. Their keys, "ArrowDown.png" and
        /// "ArrowDown_16.png", differ by the suffix, so choosing between them is the caller's
        /// decision, and this class gives no fallback from one to the other.
        /// </summary>
        public static System.Drawing.Image ArrowDown
        {
            get { return ImageResourceManager.Instance.Get(CIMGArrowDown); }
        }

        /// <summary>
        /// The OnMouse image has its own key, and nothing in this class ties it to ArrowDown. A
        /// control that changes its picture on hover has to read both properties and swap them
        /// itself.
        /// </summary>
        public static System.Drawing.Image ArrowDownOnMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGArrowDownOnMouse); }
        }

        /// <summary>
        /// _16 variants exist for down, right and up but not for left. ArrowRight_16 asks for
        /// "ArrowRight_16.png" and never for "ArrowRight.png".
        /// </summary>
        public static System.Drawing.Image ArrowDown_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGArrowDown_16); }
        }

        /// <summary>
        /// ArrowIn_16 and ArrowOut_16 have no unsuffixed or OnMouse counterparts. Each resolves
        /// only to its own suffixed key.
        /// </summary>
        public static System.Drawing.Image ArrowIn_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGArrowIn_16); }
        }

        /// <summary>
        /// Left is the one arrow direction with no _16 property. The plain key and the OnMouse key
        /// are all this class offers for it.
        /// </summary>
        public static System.Drawing.Image ArrowLeft
        {
            get { return ImageResourceManager.Instance.Get(CIMGArrowLeft); }
        }

        public static System.Drawing.Image ArrowLeftOnMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGArrowLeftOnMouse); }
        }

        public static System.Drawing.Image ArrowOut_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGArrowOut_16); }
        }

        public static System.Drawing.Image ArrowRight
        {
            get { return ImageResourceManager.Instance.Get(CIMGArrowRight); }
        }

        public static System.Drawing.Image ArrowRightOnMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGArrowRightOnMouse); }
        }

        public static System.Drawing.Image ArrowRight_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGArrowRight_16); }
        }

        public static System.Drawing.Image ArrowUp
        {
            get { return ImageResourceManager.Instance.Get(CIMGArrowUp); }
        }

        public static System.Drawing.Image ArrowUpOnMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGArrowUpOnMouse); }
        }

        public static System.Drawing.Image ArrowUp_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGArrowUp_16); }
        }

        /// <summary>
        /// Each field is read by exactly one getter, so editing a key string, such as the one
        /// behind AssociationFolder_16, changes the result of that one property and no other.
        /// </summary>
        public static System.Drawing.Image AssociationFolder_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGAssociationFolder_16); }
        }

        /// <summary>
        /// The six Attribute_ properties share the prefix and the _12 suffix. Only the middle word
        /// differs, and it is the only part of the key that changes; for example,
        /// Attribute_Hidden_12 asks for "Attribute_Hidden_12.png".
        /// </summary>
        public static System.Drawing.Image Attribute_Archive_12
        {
            get { return ImageResourceManager.Instance.Get(CIMGAttribute_Archive_12); }
        }

        public static System.Drawing.Image Attribute_Compressed_12
        {
            get { return ImageResourceManager.Instance.Get(CIMGAttribute_Compressed_12); }
        }

        public static System.Drawing.Image Attribute_Encrypted_12
        {
            get { return ImageResourceManager.Instance.Get(CIMGAttribute_Encrypted_12); }
        }

        public static System.Drawing.Image Attribute_Hidden_12
        {
            get { return ImageResourceManager.Instance.Get(CIMGAttribute_Hidden_12); }
        }

        public static System.Drawing.Image Attribute_ReadOnly_12
        {
            get { return ImageResourceManager.Instance.Get(CIMGAttribute_ReadOnly_12); }
        }

        public static System.Drawing.Image Attribute_System_12
        {
            get { return ImageResourceManager.Instance.Get(CIMGAttribute_System_12); }
        }

        /// <summary>
        /// Declaration order has no effect on lookup, since each getter names its field directly.
        /// Much of the listing sorts by character code, which is why BookmarkAdd_16 and
        /// BookmarkDelete_16 come before Bookmark_16: 'A' (65) and 'D' (68) sort ahead of '_' (95).
        /// </summary>
        public static System.Drawing.Image BookmarkAdd_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGBookmarkAdd_16); }
        }

        public static System.Drawing.Image BookmarkDelete_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGBookmarkDelete_16); }
        }

        /// <summary>
        /// Bookmark_16 is distinct from Bookmark_Item_16 and from the folder variants below. Each
        /// of the ten Bookmark_ properties sends its full name plus ".png".
        /// </summary>
        public static System.Drawing.Image Bookmark_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGBookmark_16); }
        }

        /// <summary>
        /// Six Bookmark_ properties end in Folder_16: Folder, HistoryFolder, HistoryRootFolder,
        /// PanelFolder, RootFolder and SelectionCacheFolder. Each has its own key, so code that
        /// shows a bookmark folder picks one of the six by property.
        /// </summary>
        public static System.Drawing.Image Bookmark_Folder_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGBookmark_Folder_16); }
        }

        public static System.Drawing.Image Bookmark_HistoryFolder_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGBookmark_HistoryFolder_16); }
        }

        public static System.Drawing.Image Bookmark_HistoryRootFolder_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGBookmark_HistoryRootFolder_16); }
        }

        public static System.Drawing.Image Bookmark_Item_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGBookmark_Item_16); }
        }

        public static System.Drawing.Image Bookmark_NavigateTo_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGBookmark_NavigateTo_16); }
        }

        public static System.Drawing.Image Bookmark_Open_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGBookmark_Open_16); }
        }

        public static System.Drawing.Image Bookmark_PanelFolder_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGBookmark_PanelFolder_16); }
        }

        public static System.Drawing.Image Bookmark_RootFolder_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGBookmark_RootFolder_16); }
        }

        public static System.Drawing.Image Bookmark_SelectionCacheFolder_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGBookmark_SelectionCacheFolder_16); }
        }

        /// <summary>
        /// CaseInSensitive and CaseSensitive are two independent lookups. A toggle that shows one
        /// or the other must read whichever property matches its state, since nothing here picks
        /// between them.
        /// </summary>
        public static System.Drawing.Image CaseInSensitive
        {
            get { return ImageResourceManager.Instance.Get(CIMGCaseInSensitive); }
        }

        public static System.Drawing.Image CaseSensitive
        {
            get { return ImageResourceManager.Instance.Get(CIMGCaseSensitive); }
        }

        /// <summary>
        /// CheckUpdate_20 and CheckUpdate_48 differ only in the suffix, which is carried into the
        /// key unchanged: "CheckUpdate_20.png" versus "CheckUpdate_48.png". The same holds for
        /// DownloadUpdate_20 and DownloadUpdate_48, and for ConvertFiles_Nto1_20 and
        /// ConvertFiles_Nto1_48.
        /// </summary>
        public static System.Drawing.Image CheckUpdate_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGCheckUpdate_20); }
        }

        public static System.Drawing.Image CheckUpdate_48
        {
            get { return ImageResourceManager.Instance.Get(CIMGCheckUpdate_48); }
        }

        public static System.Drawing.Image Clean_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGClean_16); }
        }

        /// <summary>
        /// Here both hover states carry an explicit suffix, CloseFF_OffMouse and CloseFF_OnMouse,
        /// unlike the arrows, where the unsuffixed name stands beside the OnMouse one. The HelpFF,
        /// MinimizeWindowFF, NormalWindowFF, PinFF and PinActiveFF pairs use the same
        /// OffMouse/OnMouse naming.
        /// </summary>
        public static System.Drawing.Image CloseFF_OffMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGCloseFF_OffMouse); }
        }

        public static System.Drawing.Image CloseFF_OnMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGCloseFF_OnMouse); }
        }

        public static System.Drawing.Image ColorPalette_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGColorPalette_16); }
        }

        /// <summary>
        /// ColorWheelCenter carries no suffix, and its key is just "ColorWheelCenter.png". It is
        /// not a variant of ColorWheel_16, whose key differs in more than the suffix.
        /// </summary>
        public static System.Drawing.Image ColorWheelCenter
        {
            get { return ImageResourceManager.Instance.Get(CIMGColorWheelCenter); }
        }

        public static System.Drawing.Image ColorWheel_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGColorWheel_16); }
        }

        public static System.Drawing.Image ConfigurationForm_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGConfigurationForm_16); }
        }

        public static System.Drawing.Image ConfigurationForm_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGConfigurationForm_20); }
        }

        public static System.Drawing.Image ConvertFiles_Nto1_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGConvertFiles_Nto1_20); }
        }

        public static System.Drawing.Image ConvertFiles_Nto1_48
        {
            get { return ImageResourceManager.Instance.Get(CIMGConvertFiles_Nto1_48); }
        }

        /// <summary>
        /// CopyFiles and CopyFiles_20 are two resources. The same pairing of a plain name with a
        /// _20 name appears for DeleteFiles, FileCreate, FolderCreate and MoveFiles, and in each
        /// pair the getter for the plain name never reads the _20 field.
        /// </summary>
        public static System.Drawing.Image CopyFiles
        {
            get { return ImageResourceManager.Instance.Get(CIMGCopyFiles); }
        }

        public static System.Drawing.Image CopyFiles_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGCopyFiles_20); }
        }

        /// <summary>
        /// The five DashStyles_ images share their prefix and suffix. DashStyles_DashDotDot_16
        /// sorts before DashStyles_DashDot_16 because 'D' has a lower character code than '_';
        /// again this affects only layout, not lookup.
        /// </summary>
        public static System.Drawing.Image DashStyles_DashDotDot_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGDashStyles_DashDotDot_16); }
        }

        public static System.Drawing.Image DashStyles_DashDot_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGDashStyles_DashDot_16); }
        }

        public static System.Drawing.Image DashStyles_Dash_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGDashStyles_Dash_16); }
        }

        public static System.Drawing.Image DashStyles_Dot_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGDashStyles_Dot_16); }
        }

        public static System.Drawing.Image DashStyles_Solid_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGDashStyles_Solid_16); }
        }

        public static System.Drawing.Image DeleteFiles
        {
            get { return ImageResourceManager.Instance.Get(CIMGDeleteFiles); }
        }

        public static System.Drawing.Image DeleteFiles_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGDeleteFiles_20); }
        }

        /// <summary>
        /// DiskDrive_BR_256, DiskDrive_HDDonUSB_256 and DiskDrive_Streamer_256 exist only in the
        /// _256 form. CD, DVD, Floppy35, Floppy525, HDD, HDD_LAN_Offline, HDD_LAN_Online,
        /// HDD_System, MemoryCard and USBDrive each have both a plain and a _256 property, 23
        /// DiskDrive_ properties in all.
        /// </summary>
        public static System.Drawing.Image DiskDrive_BR_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_BR_256); }
        }

        /// <summary>
        /// For a drive type with both forms, such as CD, a caller wanting the suffixed image must
        /// read DiskDrive_CD_256. DiskDrive_CD resolves to "DiskDrive_CD.png" and never to the
        /// suffixed file.
        /// </summary>
        public static System.Drawing.Image DiskDrive_CD
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_CD); }
        }

        public static System.Drawing.Image DiskDrive_CD_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_CD_256); }
        }

        public static System.Drawing.Image DiskDrive_DVD
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_DVD); }
        }

        public static System.Drawing.Image DiskDrive_DVD_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_DVD_256); }
        }

        public static System.Drawing.Image DiskDrive_Floppy35
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_Floppy35); }
        }

        public static System.Drawing.Image DiskDrive_Floppy35_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_Floppy35_256); }
        }

        public static System.Drawing.Image DiskDrive_Floppy525
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_Floppy525); }
        }

        public static System.Drawing.Image DiskDrive_Floppy525_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_Floppy525_256); }
        }

        /// <summary>
        /// DiskDrive_HDD and DiskDrive_HDD_256 are separate from the HDD_LAN and HDD_System
        /// properties that follow. Every one of them has its own field, even though all the names
        /// share the DiskDrive_HDD stem.
        /// </summary>
        public static System.Drawing.Image DiskDrive_HDD
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_HDD); }
        }

        public static System.Drawing.Image DiskDrive_HDDonUSB_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_HDDonUSB_256); }
        }

        public static System.Drawing.Image DiskDrive_HDD_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_HDD_256); }
        }

        /// <summary>
        /// The LAN Offline and Online images are independent keys. Showing a drive's connection
        /// state means choosing between these two properties in the calling code.
        /// </summary>
        public static System.Drawing.Image DiskDrive_HDD_LAN_Offline
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_HDD_LAN_Offline); }
        }

        public static System.Drawing.Image DiskDrive_HDD_LAN_Offline_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_HDD_LAN_Offline_256); }
        }

        public static System.Drawing.Image DiskDrive_HDD_LAN_Online
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_HDD_LAN_Online); }
        }

        public static System.Drawing.Image DiskDrive_HDD_LAN_Online_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_HDD_LAN_Online_256); }
        }

        public static System.Drawing.Image DiskDrive_HDD_System
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_HDD_System); }
        }

        public static System.Drawing.Image DiskDrive_HDD_System_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_HDD_System_256); }
        }

        public static System.Drawing.Image DiskDrive_MemoryCard
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_MemoryCard); }
        }

        public static System.Drawing.Image DiskDrive_MemoryCard_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_MemoryCard_256); }
        }

        public static System.Drawing.Image DiskDrive_Streamer_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_Streamer_256); }
        }

        public static System.Drawing.Image DiskDrive_USBDrive
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_USBDrive); }
        }

        public static System.Drawing.Image DiskDrive_USBDrive_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGDiskDrive_USBDrive_256); }
        }

        public static System.Drawing.Image DownloadUpdate_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGDownloadUpdate_20); }
        }

        public static System.Drawing.Image DownloadUpdate_48
        {
            get { return ImageResourceManager.Instance.Get(CIMGDownloadUpdate_48); }
        }

        public static System.Drawing.Image DragDrop_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGDragDrop_20); }
        }

        /// <summary>
        /// The three DragHelper_ properties all end in _96 and have no other form.
        /// DragHelper_Delete_96 and DragHelper_ShellDelete_96 are different keys,
        /// "DragHelper_Delete_96.png" and "DragHelper_ShellDelete_96.png".
        /// </summary>
        public static System.Drawing.Image DragHelper_CurrentFolder_96
        {
            get { return ImageResourceManager.Instance.Get(CIMGDragHelper_CurrentFolder_96); }
        }

        public static System.Drawing.Image DragHelper_Delete_96
        {
            get { return ImageResourceManager.Instance.Get(CIMGDragHelper_Delete_96); }
        }

        public static System.Drawing.Image DragHelper_ShellDelete_96
        {
            get { return ImageResourceManager.Instance.Get(CIMGDragHelper_ShellDelete_96); }
        }

        public static System.Drawing.Image EditFile_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGEditFile_20); }
        }

        /// <summary>
        /// Edit_Add_16 and Edit_Remove_16 are unrelated to EditFile_20 above. The underscore after
        /// Edit makes their keys distinct stems, not suffixed forms of EditFile.
        /// </summary>
        public static System.Drawing.Image Edit_Add_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGEdit_Add_16); }
        }

        public static System.Drawing.Image Edit_Remove_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGEdit_Remove_16); }
        }

        /// <summary>
        /// The six Evaluator properties have no suffix. EvaluatorSizeGreaterThen and
        /// EvaluatorSizeLessThen keep that spelling in both the property and the key. Renaming a
        /// property leaves its key as it was, while editing the field text changes which resource
        /// Get is asked for.
        /// </summary>
        public static System.Drawing.Image EvaluatorContains
        {
            get { return ImageResourceManager.Instance.Get(CIMGEvaluatorContains); }
        }

        public static System.Drawing.Image EvaluatorEndsWith
        {
            get { return ImageResourceManager.Instance.Get(CIMGEvaluatorEndsWith); }
        }

        public static System.Drawing.Image EvaluatorSizeEquals
        {
            get { return ImageResourceManager.Instance.Get(CIMGEvaluatorSizeEquals); }
        }

        public static System.Drawing.Image EvaluatorSizeGreaterThen
        {
            get { return ImageResourceManager.Instance.Get(CIMGEvaluatorSizeGreaterThen); }
        }

        public static System.Drawing.Image EvaluatorSizeLessThen
        {
            get { return ImageResourceManager.Instance.Get(CIMGEvaluatorSizeLessThen); }
        }

        public static System.Drawing.Image EvaluatorStartsWith
        {
            get { return ImageResourceManager.Instance.Get(CIMGEvaluatorStartsWith); }
        }

        /// <summary>
        /// EyeDropper and EyeDropper_160 are distinct keys, and _160 appears on no other property
        /// in this class.
        /// </summary>
        public static System.Drawing.Image EyeDropper
        {
            get { return ImageResourceManager.Instance.Get(CIMGEyeDropper); }
        }

        public static System.Drawing.Image EyeDropper_160
        {
            get { return ImageResourceManager.Instance.Get(CIMGEyeDropper_160); }
        }

        public static System.Drawing.Image FileCreate
        {
            get { return ImageResourceManager.Instance.Get(CIMGFileCreate); }
        }

        public static System.Drawing.Image FileCreate_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGFileCreate_20); }
        }

        /// <summary>
        /// File_16 and File_256 start a group in which plain, Hidden, System and HiddenSystem files
        /// each come in _16 and _256 forms. File_Executable_16 has no _256 partner.
        /// </summary>
        public static System.Drawing.Image File_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGFile_16); }
        }

        public static System.Drawing.Image File_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGFile_256); }
        }

        public static System.Drawing.Image File_Executable_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGFile_Executable_16); }
        }

        public static System.Drawing.Image File_HiddenSystem_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGFile_HiddenSystem_16); }
        }

        public static System.Drawing.Image File_HiddenSystem_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGFile_HiddenSystem_256); }
        }

        public static System.Drawing.Image File_Hidden_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGFile_Hidden_16); }
        }

        public static System.Drawing.Image File_Hidden_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGFile_Hidden_256); }
        }

        public static System.Drawing.Image File_System_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGFile_System_16); }
        }

        public static System.Drawing.Image File_System_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGFile_System_256); }
        }

        /// <summary>
        /// FilterBW_20 and Filter_20 differ before the suffix, so they are two separate stems
        /// rather than two forms of one stem.
        /// </summary>
        public static System.Drawing.Image FilterBW_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGFilterBW_20); }
        }

        public static System.Drawing.Image Filter_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGFilter_20); }
        }

        /// <summary>
        /// flag_yellow_16 is the only lowercase name, and its field keeps the same casing, so Get
        /// receives exactly "flag_yellow_16.png". Its place between Filter_20 and FolderCreate
        /// follows letter order regardless of case, breaking the character-code order used
        /// elsewhere, with no effect on behavior.
        /// </summary>
        public static System.Drawing.Image flag_yellow_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGflag_yellow_16); }
        }

        public static System.Drawing.Image FolderCreate
        {
            get { return ImageResourceManager.Instance.Get(CIMGFolderCreate); }
        }

        public static System.Drawing.Image FolderCreate_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGFolderCreate_20); }
        }

        /// <summary>
        /// The Folder_ properties mirror the File_ group's plain, Hidden, System and HiddenSystem
        /// forms in _16 and _256, but have no Executable entry. They add three Folder_Parent images
        /// that carry no suffix.
        /// </summary>
        public static System.Drawing.Image Folder_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGFolder_16); }
        }

        public static System.Drawing.Image Folder_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGFolder_256); }
        }

        public static System.Drawing.Image Folder_HiddenSystem_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGFolder_HiddenSystem_16); }
        }

        public static System.Drawing.Image Folder_HiddenSystem_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGFolder_HiddenSystem_256); }
        }

        public static System.Drawing.Image Folder_Hidden_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGFolder_Hidden_16); }
        }

        public static System.Drawing.Image Folder_Hidden_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGFolder_Hidden_256); }
        }

        /// <summary>
        /// Folder_Parent, Folder_Parent_DriveRoot and Folder_Parent_SystemRoot are three separate
        /// keys. Any choice among them has to be made by the caller.
        /// </summary>
        public static System.Drawing.Image Folder_Parent
        {
            get { return ImageResourceManager.Instance.Get(CIMGFolder_Parent); }
        }

        public static System.Drawing.Image Folder_Parent_DriveRoot
        {
            get { return ImageResourceManager.Instance.Get(CIMGFolder_Parent_DriveRoot); }
        }

        public static System.Drawing.Image Folder_Parent_SystemRoot
        {
            get { return ImageResourceManager.Instance.Get(CIMGFolder_Parent_SystemRoot); }
        }

        public static System.Drawing.Image Folder_System_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGFolder_System_16); }
        }

        public static System.Drawing.Image Folder_System_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGFolder_System_256); }
        }

        /// <summary>
        /// GearDisabled and GearStill are the only Gear properties, and each resolves independently
        /// to its own file name.
        /// </summary>
        public static System.Drawing.Image GearDisabled
        {
            get { return ImageResourceManager.Instance.Get(CIMGGearDisabled); }
        }

        public static System.Drawing.Image GearStill
        {
            get { return ImageResourceManager.Instance.Get(CIMGGearStill); }
        }

        public static System.Drawing.Image HelpFF_OffMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGHelpFF_OffMouse); }
        }

        public static System.Drawing.Image HelpFF_OnMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGHelpFF_OnMouse); }
        }

        public static System.Drawing.Image History_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGHistory_16); }
        }

        public static System.Drawing.Image InstallUpdate_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGInstallUpdate_20); }
        }

        public static System.Drawing.Image ManageBookmarks_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGManageBookmarks_20); }
        }

        public static System.Drawing.Image MinimizeWindowFF_OffMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGMinimizeWindowFF_OffMouse); }
        }

        public static System.Drawing.Image MinimizeWindowFF_OnMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGMinimizeWindowFF_OnMouse); }
        }

        public static System.Drawing.Image MoveFiles
        {
            get { return ImageResourceManager.Instance.Get(CIMGMoveFiles); }
        }

        public static System.Drawing.Image MoveFiles_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGMoveFiles_20); }
        }

        public static System.Drawing.Image NormalWindowFF_OffMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGNormalWindowFF_OffMouse); }
        }

        public static System.Drawing.Image NormalWindowFF_OnMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGNormalWindowFF_OnMouse); }
        }

        /// <summary>
        /// Order_Default_16 and Order_ExecFirst_16 are the only Order_ properties. Each returns its
        /// own image, and neither is chosen automatically.
        /// </summary>
        public static System.Drawing.Image Order_Default_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGOrder_Default_16); }
        }

        public static System.Drawing.Image Order_ExecFirst_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGOrder_ExecFirst_16); }
        }

        /// <summary>
        /// Overlay_Shortcut_16 comes back as a standalone Image like every other property. Any
        /// combining of it with another picture happens in the caller.
        /// </summary>
        public static System.Drawing.Image Overlay_Shortcut_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGOverlay_Shortcut_16); }
        }

        /// <summary>
        /// There are six Pause properties: PauseAll_20, PauseChecked, PauseMO_20, PauseOff, PauseOn
        /// and Pause_20. Each has its own key and none is derived from another, so choosing one by
        /// state happens entirely in the caller.
        /// </summary>
        public static System.Drawing.Image PauseAll_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGPauseAll_20); }
        }

        public static System.Drawing.Image PauseChecked
        {
            get { return ImageResourceManager.Instance.Get(CIMGPauseChecked); }
        }

        public static System.Drawing.Image PauseMO_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGPauseMO_20); }
        }

        public static System.Drawing.Image PauseOff
        {
            get { return ImageResourceManager.Instance.Get(CIMGPauseOff); }
        }

        public static System.Drawing.Image PauseOn
        {
            get { return ImageResourceManager.Instance.Get(CIMGPauseOn); }
        }

        public static System.Drawing.Image Pause_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGPause_20); }
        }

        /// <summary>
        /// PinActiveFF and PinFF each come as an OffMouse and OnMouse pair, four keys in all.
        /// Switching between active and inactive looks and between hover states means picking one
        /// of these four properties.
        /// </summary>
        public static System.Drawing.Image PinActiveFF_OffMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGPinActiveFF_OffMouse); }
        }

        public static System.Drawing.Image PinActiveFF_OnMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGPinActiveFF_OnMouse); }
        }

        public static System.Drawing.Image PinFF_OffMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGPinFF_OffMouse); }
        }

        public static System.Drawing.Image PinFF_OnMouse
        {
            get { return ImageResourceManager.Instance.Get(CIMGPinFF_OnMouse); }
        }

        /// <summary>
        /// PlayAll_20, PlayMO_20 and Play_20 match the _20 Pause properties name for name, but the
        /// Play side has no Checked, Off or On variants.
        /// </summary>
        public static System.Drawing.Image PlayAll_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGPlayAll_20); }
        }

        public static System.Drawing.Image PlayMO_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGPlayMO_20); }
        }

        public static System.Drawing.Image Play_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGPlay_20); }
        }

        public static System.Drawing.Image Plugins_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGPlugins_20); }
        }

        /// <summary>
        /// The five Plugin_ properties split into two _32 logos and three _16 markers, each
        /// resolving to its own file name. Plugins_20 above, spelled with an s, is a separate stem.
        /// </summary>
        public static System.Drawing.Image Plugin_DefaultLogo_32
        {
            get { return ImageResourceManager.Instance.Get(CIMGPlugin_DefaultLogo_32); }
        }

        public static System.Drawing.Image Plugin_DisabledLogo_32
        {
            get { return ImageResourceManager.Instance.Get(CIMGPlugin_DisabledLogo_32); }
        }

        public static System.Drawing.Image Plugin_Disabled_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGPlugin_Disabled_16); }
        }

        public static System.Drawing.Image Plugin_LoadOK_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGPlugin_LoadOK_16); }
        }

        public static System.Drawing.Image Plugin_LoadWarning_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGPlugin_LoadWarning_16); }
        }

        /// <summary>
        /// Six of the seven Reaction_ properties end in _20. Reaction_Retry has no suffix, so its
        /// key is "Reaction_Retry.png", and "Reaction_Retry_20.png" is never requested by this
        /// class.
        /// </summary>
        public static System.Drawing.Image Reaction_Append_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGReaction_Append_20); }
        }

        public static System.Drawing.Image Reaction_Continue_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGReaction_Continue_20); }
        }

        public static System.Drawing.Image Reaction_CopyWithNewName_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGReaction_CopyWithNewName_20); }
        }

        public static System.Drawing.Image Reaction_Overwrite_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGReaction_Overwrite_20); }
        }

        public static System.Drawing.Image Reaction_RenameTarget_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGReaction_RenameTarget_20); }
        }

        public static System.Drawing.Image Reaction_Retry
        {
            get { return ImageResourceManager.Instance.Get(CIMGReaction_Retry); }
        }

        public static System.Drawing.Image Reaction_Skip_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGReaction_Skip_20); }
        }

        public static System.Drawing.Image Save_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGSave_16); }
        }

        /// <summary>
        /// The three SelectionActions_ images, SelectionAdd_20 and SelectionRemove_20 are five
        /// independent keys despite sharing the Selection stem.
        /// </summary>
        public static System.Drawing.Image SelectionActions_Clear_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGSelectionActions_Clear_16); }
        }

        public static System.Drawing.Image SelectionActions_Restore_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGSelectionActions_Restore_16); }
        }

        public static System.Drawing.Image SelectionActions_Store_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGSelectionActions_Store_16); }
        }

        public static System.Drawing.Image SelectionAdd_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGSelectionAdd_20); }
        }

        public static System.Drawing.Image SelectionRemove_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGSelectionRemove_20); }
        }

        /// <summary>
        /// Seven Sign stems (Cancel, Error, Info, Question, Stop, Success and Warning) each have a
        /// _16 and a _20 property, fourteen in all. A caller choosing a sign by kind and by form
        /// must map to the right property itself, since nothing here indexes them.
        /// </summary>
        public static System.Drawing.Image SignCancel_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignCancel_16); }
        }

        public static System.Drawing.Image SignCancel_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignCancel_20); }
        }

        public static System.Drawing.Image SignError_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignError_16); }
        }

        public static System.Drawing.Image SignError_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignError_20); }
        }

        public static System.Drawing.Image SignInfo_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignInfo_16); }
        }

        public static System.Drawing.Image SignInfo_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignInfo_20); }
        }

        public static System.Drawing.Image SignQuestion_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignQuestion_16); }
        }

        public static System.Drawing.Image SignQuestion_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignQuestion_20); }
        }

        public static System.Drawing.Image SignStop_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignStop_16); }
        }

        public static System.Drawing.Image SignStop_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignStop_20); }
        }

        public static System.Drawing.Image SignSuccess_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignSuccess_16); }
        }

        public static System.Drawing.Image SignSuccess_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignSuccess_20); }
        }

        public static System.Drawing.Image SignWarning_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignWarning_16); }
        }

        public static System.Drawing.Image SignWarning_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGSignWarning_20); }
        }

        /// <summary>
        /// SubItems_45 is the only name ending in _45, and as with every other suffix, the number
        /// is copied into the key unchanged.
        /// </summary>
        public static System.Drawing.Image SubItems_45
        {
            get { return ImageResourceManager.Instance.Get(CIMGSubItems_45); }
        }

        /// <summary>
        /// SystemRoot_16 and SystemRoot_256 follow the same two-form pattern as File_ and Folder_,
        /// each with its own field.
        /// </summary>
        public static System.Drawing.Image SystemRoot_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGSystemRoot_16); }
        }

        public static System.Drawing.Image SystemRoot_256
        {
            get { return ImageResourceManager.Instance.Get(CIMGSystemRoot_256); }
        }

        public static System.Drawing.Image TransparencyBG
        {
            get { return ImageResourceManager.Instance.Get(CIMGTransparencyBG); }
        }

        public static System.Drawing.Image ViewFile_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGViewFile_20); }
        }

        /// <summary>
        /// This stretch follows letter order with case ignored; character-code order would put
        /// WindowVertical_16 before WindowsShield_20, since 'V' sorts below 's'. As elsewhere, the
        /// order has no effect on which image a getter returns.
        /// </summary>
        public static System.Drawing.Image WindowAdd_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGWindowAdd_16); }
        }

        public static System.Drawing.Image WindowDel_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGWindowDel_16); }
        }

        public static System.Drawing.Image WindowHorizontal_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGWindowHorizontal_16); }
        }

        public static System.Drawing.Image WindowOptions_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGWindowOptions_16); }
        }

        public static System.Drawing.Image WindowsPhotoLoader_32
        {
            get { return ImageResourceManager.Instance.Get(CIMGWindowsPhotoLoader_32); }
        }

        public static System.Drawing.Image WindowsShield_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGWindowsShield_20); }
        }

        public static System.Drawing.Image WindowVertical_16
        {
            get { return ImageResourceManager.Instance.Get(CIMGWindowVertical_16); }
        }

        public static System.Drawing.Image WinLogo_32
        {
            get { return ImageResourceManager.Instance.Get(CIMGWinLogo_32); }
        }

        /// <summary>
        /// The last two properties sit after WinLogo_32 instead of in sorted position. The field
        /// list ends the same way, which keeps each field at the same position as its getter but is
        /// not needed for lookup.
        /// </summary>
        public static System.Drawing.Image EvteViaLogo_20
        {
            get { return ImageResourceManager.Instance.Get(CIMGEvteViaLogo_20); }
        }

        public static System.Drawing.Image EvteViaLogo_32
        {
            get { return ImageResourceManager.Instance.Get(CIMGEvteViaLogo_32); }
        }

        /// <summary>
        /// The fields are private, so only this class can read or change the keys. They are static
        /// but neither const nor readonly. Their initializers run as part of the type's static
        /// initialization, which happens before any getter's first read of a field, so no getter
        /// ever passes a null key. No code in this class assigns them afterwards. For example,
        /// CIMGApplyForSimilar_32 holds "ApplyForSimilar_32.png".
        /// </summary>
        private static string CIMGApplyForSimilar_32 = "ApplyForSimilar_32.png";
        /// <summary>
        /// Every value here ends in ".png", so all 200 requests to Get name that extension;
        /// whatever Get does with the name, it receives it in exactly this form.
        /// </summary>
        private static string CIMGArrowDown = "ArrowDown.png";
        private static string CIMGArrowDownOnMouse = "ArrowDownOnMouse.png";
        private static string CIMGArrowDown_16 = "ArrowDown_16.png";
        private static string CIMGArrowIn_16 = "ArrowIn_16.png";
        private static string CIMGArrowLeft = "ArrowLeft.png";
        private static string CIMGArrowLeftOnMouse = "ArrowLeftOnMouse.png";
        private static string CIMGArrowOut_16 = "ArrowOut_16.png";
        private static string CIMGArrowRight = "ArrowRight.png";
        private static string CIMGArrowRightOnMouse = "ArrowRightOnMouse.png";
        private static string CIMGArrowRight_16 = "ArrowRight_16.png";
        private static string CIMGArrowUp = "ArrowUp.png";
        private static string CIMGArrowUpOnMouse = "ArrowUpOnMouse.png";
        private static string CIMGArrowUp_16 = "ArrowUp_16.png";
        private static string CIMGAssociationFolder_16 = "AssociationFolder_16.png";
        private static string CIMGAttribute_Archive_12 = "Attribute_Archive_12.png";
        private static string CIMGAttribute_Compressed_12 = "Attribute_Compressed_12.png";
        private static string CIMGAttribute_Encrypted_12 = "Attribute_Encrypted_12.png";
        private static string CIMGAttribute_Hidden_12 = "Attribute_Hidden_12.png";
        private static string CIMGAttribute_ReadOnly_12 = "Attribute_ReadOnly_12.png";
        private static string CIMGAttribute_System_12 = "Attribute_System_12.png";
        private static string CIMGBookmarkAdd_16 = "BookmarkAdd_16.png";
        private static string CIMGBookmarkDelete_16 = "BookmarkDelete_16.png";
        private static string CIMGBookmark_16 = "Bookmark_16.png";
        private static string CIMGBookmark_Folder_16 = "Bookmark_Folder_16.png";
        private static string CIMGBookmark_HistoryFolder_16 = "Bookmark_HistoryFolder_16.png";
        private static string CIMGBookmark_HistoryRootFolder_16 = "Bookmark_HistoryRootFolder_16.png";
        private static string CIMGBookmark_Item_16 = "Bookmark_Item_16.png";
        private static string CIMGBookmark_NavigateTo_16 = "Bookmark_NavigateTo_16.png";
        private static string CIMGBookmark_Open_16 = "Bookmark_Open_16.png";
        private static string CIMGBookmark_PanelFolder_16 = "Bookmark_PanelFolder_16.png";
        private static string CIMGBookmark_RootFolder_16 = "Bookmark_RootFolder_16.png";
        private static string CIMGBookmark_SelectionCacheFolder_16 = "Bookmark_SelectionCacheFolder_16.png";
        /// <summary>
        /// A field's name is the property name with CIMG in front, but only the getter's reference
        /// ties the two together. If a field's name and its text drifted apart, the getter would
        /// still send the text, not the name.
        /// </summary>
        private static string CIMGCaseInSensitive = "CaseInSensitive.png";
        private static string CIMGCaseSensitive = "CaseSensitive.png";
        private static string CIMGCheckUpdate_20 = "CheckUpdate_20.png";
        private static string CIMGCheckUpdate_48 = "CheckUpdate_48.png";
        private static string CIMGClean_16 = "Clean_16.png";
        private static string CIMGCloseFF_OffMouse = "CloseFF_OffMouse.png";
        private static string CIMGCloseFF_OnMouse = "CloseFF_OnMouse.png";
        private static string CIMGColorPalette_16 = "ColorPalette_16.png";
        private static string CIMGColorWheelCenter = "ColorWheelCenter.png";
        private static string CIMGColorWheel_16 = "ColorWheel_16.png";
        private static string CIMGConfigurationForm_16 = "ConfigurationForm_16.png";
        private static string CIMGConfigurationForm_20 = "ConfigurationForm_20.png";
        private static string CIMGConvertFiles_Nto1_20 = "ConvertFiles_Nto1_20.png";
        private static string CIMGConvertFiles_Nto1_48 = "ConvertFiles_Nto1_48.png";
        private static string CIMGCopyFiles = "CopyFiles.png";
        private static string CIMGCopyFiles_20 = "CopyFiles_20.png";
        private static string CIMGDashStyles_DashDotDot_16 = "DashStyles_DashDotDot_16.png";
        private static string CIMGDashStyles_DashDot_16 = "DashStyles_DashDot_16.png";
        private static string CIMGDashStyles_Dash_16 = "DashStyles_Dash_16.png";
        private static string CIMGDashStyles_Dot_16 = "DashStyles_Dot_16.png";
        private static string CIMGDashStyles_Solid_16 = "DashStyles_Solid_16.png";
        private static string CIMGDeleteFiles = "DeleteFiles.png";
        private static string CIMGDeleteFiles_20 = "DeleteFiles_20.png";
        private static string CIMGDiskDrive_BR_256 = "DiskDrive_BR_256.png";
        private static string CIMGDiskDrive_CD = "DiskDrive_CD.png";
        private static string CIMGDiskDrive_CD_256 = "DiskDrive_CD_256.png";
        private static string CIMGDiskDrive_DVD = "DiskDrive_DVD.png";
        private static string CIMGDiskDrive_DVD_256 = "DiskDrive_DVD_256.png";
        private static string CIMGDiskDrive_Floppy35 = "DiskDrive_Floppy35.png";
        private static string CIMGDiskDrive_Floppy35_256 = "DiskDrive_Floppy35_256.png";
        private static string CIMGDiskDrive_Floppy525 = "DiskDrive_Floppy525.png";
        private static string CIMGDiskDrive_Floppy525_256 = "DiskDrive_Floppy525_256.png";
        private static string CIMGDiskDrive_HDD = "DiskDrive_HDD.png";
        private static string CIMGDiskDrive_HDDonUSB_256 = "DiskDrive_HDDonUSB_256.png";
        private static string CIMGDiskDrive_HDD_256 = "DiskDrive_HDD_256.png";
        private static string CIMGDiskDrive_HDD_LAN_Offline = "DiskDrive_HDD_LAN_Offline.png";
        private static string CIMGDiskDrive_HDD_LAN_Offline_256 = "DiskDrive_HDD_LAN_Offline_256.png";
        private static string CIMGDiskDrive_HDD_LAN_Online = "DiskDrive_HDD_LAN_Online.png";
        private static string CIMGDiskDrive_HDD_LAN_Online_256 = "DiskDrive_HDD_LAN_Online_256.png";
        private static string CIMGDiskDrive_HDD_System = "DiskDrive_HDD_System.png";
        private static string CIMGDiskDrive_HDD_System_256 = "DiskDrive_HDD_System_256.png";
        private static string CIMGDiskDrive_MemoryCard = "DiskDrive_MemoryCard.png";
        private static string CIMGDiskDrive_MemoryCard_256 = "DiskDrive_MemoryCard_256.png";
        private static string CIMGDiskDrive_Streamer_256 = "DiskDrive_Streamer_256.png";
        private static string CIMGDiskDrive_USBDrive = "DiskDrive_USBDrive.png";
        private static string CIMGDiskDrive_USBDrive_256 = "DiskDrive_USBDrive_256.png";
        private static string CIMGDownloadUpdate_20 = "DownloadUpdate_20.png";
        private static string CIMGDownloadUpdate_48 = "DownloadUpdate_48.png";
        private static string CIMGDragDrop_20 = "DragDrop_20.png";
        private static string CIMGDragHelper_CurrentFolder_96 = "DragHelper_CurrentFolder_96.png";
        private static string CIMGDragHelper_Delete_96 = "DragHelper_Delete_96.png";
        private static string CIMGDragHelper_ShellDelete_96 = "DragHelper_ShellDelete_96.png";
        private static string CIMGEditFile_20 = "EditFile_20.png";
        private static string CIMGEdit_Add_16 = "Edit_Add_16.png";
        private static string CIMGEdit_Remove_16 = "Edit_Remove_16.png";
        private static string CIMGEvaluatorContains = "EvaluatorContains.png";
        private static string CIMGEvaluatorEndsWith = "EvaluatorEndsWith.png";
        private static string CIMGEvaluatorSizeEquals = "EvaluatorSizeEquals.png";
        private static string CIMGEvaluatorSizeGreaterThen = "EvaluatorSizeGreaterThen.png";
        private static string CIMGEvaluatorSizeLessThen = "EvaluatorSizeLessThen.png";
        private static string CIMGEvaluatorStartsWith = "EvaluatorStartsWith.png";
        private static string CIMGEyeDropper = "EyeDropper.png";
        private static string CIMGEyeDropper_160 = "EyeDropper_160.png";
        private static string CIMGFileCreate = "FileCreate.png";
        private static string CIMGFileCreate_20 = "FileCreate_20.png";
        private static string CIMGFile_16 = "File_16.png";
        private static string CIMGFile_256 = "File_256.png";
        private static string CIMGFile_Executable_16 = "File_Executable_16.png";
        private static string CIMGFile_HiddenSystem_16 = "File_HiddenSystem_16.png";
        private static string CIMGFile_HiddenSystem_256 = "File_HiddenSystem_256.png";
        private static string CIMGFile_Hidden_16 = "File_Hidden_16.png";
        private static string CIMGFile_Hidden_256 = "File_Hidden_256.png";
        private static string CIMGFile_System_16 = "File_System_16.png";
        private static string CIMGFile_System_256 = "File_System_256.png";
        private static string CIMGFilterBW_20 = "FilterBW_20.png";
        private static string CIMGFilter_20 = "Filter_20.png";
        private static string CIMGflag_yellow_16 = "flag_yellow_16.png";
        private static string CIMGFolderCreate = "FolderCreate.png";
        private static string CIMGFolderCreate_20 = "FolderCreate_20.png";
        private static string CIMGFolder_16 = "Folder_16.png";
        private static string CIMGFolder_256 = "Folder_256.png";
        private static string CIMGFolder_HiddenSystem_16 = "Folder_HiddenSystem_16.png";
        private static string CIMGFolder_HiddenSystem_256 = "Folder_HiddenSystem_256.png";
        private static string CIMGFolder_Hidden_16 = "Folder_Hidden_16.png";
        private static string CIMGFolder_Hidden_256 = "Folder_Hidden_256.png";
        private static string CIMGFolder_Parent = "Folder_Parent.png";
        private static string CIMGFolder_Parent_DriveRoot = "Folder_Parent_DriveRoot.png";
        private static string CIMGFolder_Parent_SystemRoot = "Folder_Parent_SystemRoot.png";
        private static string CIMGFolder_System_16 = "Folder_System_16.png";
        private static string CIMGFolder_System_256 = "Folder_System_256.png";
        private static string CIMGGearDisabled = "GearDisabled.png";
        private static string CIMGGearStill = "GearStill.png";
        private static string CIMGHelpFF_OffMouse = "HelpFF_OffMouse.png";
        private static string CIMGHelpFF_OnMouse = "HelpFF_OnMouse.png";
        private static string CIMGHistory_16 = "History_16.png";
        private static string CIMGInstallUpdate_20 = "InstallUpdate_20.png";
        private static string CIMGManageBookmarks_20 = "ManageBookmarks_20.png";
        private static string CIMGMinimizeWindowFF_OffMouse = "MinimizeWindowFF_OffMouse.png";
        private static string CIMGMinimizeWindowFF_OnMouse = "MinimizeWindowFF_OnMouse.png";
        private static string CIMGMoveFiles = "MoveFiles.png";
        private static string CIMGMoveFiles_20 = "MoveFiles_20.png";
        private static string CIMGNormalWindowFF_OffMouse = "NormalWindowFF_OffMouse.png";
        private static string CIMGNormalWindowFF_OnMouse = "NormalWindowFF_OnMouse.png";
        private static string CIMGOrder_Default_16 = "Order_Default_16.png";
        private static string CIMGOrder_ExecFirst_16 = "Order_ExecFirst_16.png";
        private static string CIMGOverlay_Shortcut_16 = "Overlay_Shortcut_16.png";
        private static string CIMGPauseAll_20 = "PauseAll_20.png";
        private static string CIMGPauseChecked = "PauseChecked.png";
        private static string CIMGPauseMO_20 = "PauseMO_20.png";
        private static string CIMGPauseOff = "PauseOff.png";
        private static string CIMGPauseOn = "PauseOn.png";
        private static string CIMGPause_20 = "Pause_20.png";
        private static string CIMGPinActiveFF_OffMouse = "PinActiveFF_OffMouse.png";
        private static string CIMGPinActiveFF_OnMouse = "PinActiveFF_OnMouse.png";
        private static string CIMGPinFF_OffMouse = "PinFF_OffMouse.png";
        private static string CIMGPinFF_OnMouse = "PinFF_OnMouse.png";
        private static string CIMGPlayAll_20 = "PlayAll_20.png";
        private static string CIMGPlayMO_20 = "PlayMO_20.png";
        private static string CIMGPlay_20 = "Play_20.png";
        private static string CIMGPlugins_20 = "Plugins_20.png";
        private static string CIMGPlugin_DefaultLogo_32 = "Plugin_DefaultLogo_32.png";
        private static string CIMGPlugin_DisabledLogo_32 = "Plugin_DisabledLogo_32.png";
        private static string CIMGPlugin_Disabled_16 = "Plugin_Disabled_16.png";
        private static string CIMGPlugin_LoadOK_16 = "Plugin_LoadOK_16.png";
        private static string CIMGPlugin_LoadWarning_16 = "Plugin_LoadWarning_16.png";
        private static string CIMGReaction_Append_20 = "Reaction_Append_20.png";
        private static string CIMGReaction_Continue_20 = "Reaction_Continue_20.png";
        private static string CIMGReaction_CopyWithNewName_20 = "Reaction_CopyWithNewName_20.png";
        private static string CIMGReaction_Overwrite_20 = "Reaction_Overwrite_20.png";
        private static string CIMGReaction_RenameTarget_20 = "Reaction_RenameTarget_20.png";
        private static string CIMGReaction_Retry = "Reaction_Retry.png";
        private static string CIMGReaction_Skip_20 = "Reaction_Skip_20.png";
        private static string CIMGSave_16 = "Save_16.png";
        private static string CIMGSelectionActions_Clear_16 = "SelectionActions_Clear_16.png";
        private static string CIMGSelectionActions_Restore_16 = "SelectionActions_Restore_16.png";
        private static string CIMGSelectionActions_Store_16 = "SelectionActions_Store_16.png";
        private static string CIMGSelectionAdd_20 = "SelectionAdd_20.png";
        private static string CIMGSelectionRemove_20 = "SelectionRemove_20.png";
        private static string CIMGSignCancel_16 = "SignCancel_16.png";
        private static string CIMGSignCancel_20 = "SignCancel_20.png";
        private static string CIMGSignError_16 = "SignError_16.png";
        private static string CIMGSignError_20 = "SignError_20.png";
        private static string CIMGSignInfo_16 = "SignInfo_16.png";
        private static string CIMGSignInfo_20 = "SignInfo_20.png";
        private static string CIMGSignQuestion_16 = "SignQuestion_16.png";
        private static string CIMGSignQuestion_20 = "SignQuestion_20.png";
        private static string CIMGSignStop_16 = "SignStop_16.png";
        private static string CIMGSignStop_20 = "SignStop_20.png";
        private static string CIMGSignSuccess_16 = "SignSuccess_16.png";
        private static string CIMGSignSuccess_20 = "SignSuccess_20.png";
        private static string CIMGSignWarning_16 = "SignWarning_16.png";
        private static string CIMGSignWarning_20 = "SignWarning_20.png";
        private static string CIMGSubItems_45 = "SubItems_45.png";
        private static string CIMGSystemRoot_16 = "SystemRoot_16.png";
        private static string CIMGSystemRoot_256 = "SystemRoot_256.png";
        private static string CIMGTransparencyBG = "TransparencyBG.png";
        private static string CIMGViewFile_20 = "ViewFile_20.png";
        private static string CIMGWindowAdd_16 = "WindowAdd_16.png";
        private static string CIMGWindowDel_16 = "WindowDel_16.png";
        private static string CIMGWindowHorizontal_16 = "WindowHorizontal_16.png";
        private static string CIMGWindowOptions_16 = "WindowOptions_16.png";
        private static string CIMGWindowsPhotoLoader_32 = "WindowsPhotoLoader_32.png";
        private static string CIMGWindowsShield_20 = "WindowsShield_20.png";
        private static string CIMGWindowVertical_16 = "WindowVertical_16.png";
        private static string CIMGWinLogo_32 = "WinLogo_32.png";
        /// <summary>
        /// These two values, like their properties, come last rather than in sorted position. The
        /// field list follows the property list's order throughout, so each field sits at the same
        /// place in its list as its getter does in the property list.
        /// </summary>
        private static string CIMGEvteViaLogo_20 = "EvteViaLogo_20.png";
        private static string CIMGEvteViaLogo_32 = "EvteViaLogo_32.png";
    }
}
