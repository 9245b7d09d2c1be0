/*
 * Describes the local file system as a domain. It registers drive, folder and file item types with
 * their capabilities, turns path strings into those items, checks names, and decides which items a
 * listing filter hides. Drive items are the root items. A device change from the change-event
 * service resets the drive list and raises a root-items-changed notice. Path parsing accepts
 * drive-letter paths, and on systems whose separator is "/" also paths that start with "/".
 * IsFiltered applies the name, size, date and attribute filters in turn and returns true as soon
 * as one of them excludes the item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Engine.DomainSystem;
using Engine.Operations;
using Engine.WindowsChangeSource;

namespace Engine.DataItems
{
    sealed class WindowsFSDomain : Domain
    {
        //------------------------------------------------------------[ Fields ]

        private const string CName = "Windows FileSystem";

        /// <summary>
        /// Characters rejected in file names; the folder list below is the same without the
        /// backslash, so a folder name may contain a backslash while a file name may not.
        /// </summary>
        private static readonly char[] CInvalidChars_File = new char[]
        {
            '?', '*', ':', '/', '|', '<', '>', '"', '\\', '\t', '\u0008'
        };

        private static readonly char[] CInvalidChars_Folder = new char[]
        {
            '?', '*', ':', '/', '|', '<', '>', '"', '\t', '\u0008'
        };


        //------------------------------------------------------------[ Properties ]

        public override string Name
        {
            get
            {
                return CName;
            }
        }

        /// <summary>
        /// The separator the items write: the backslash on Windows; under Mono on Linux paths are
        /// rooted at "/" and "/" separates them.
        /// </summary>
        public static readonly char CSeparator = Path.DirectorySeparatorChar;
        public static readonly string CSeparatorS = CSeparator.ToString();

        /// <summary>
        /// Under Mono on Linux a "\" that callers add is read as "/" (as MONO_IOMAP=all does); on
        /// Windows the path is given back as it is.
        /// </summary>
        internal static string ToNativePath(string path)
        {
            // Example under Mono on Linux: "a\b" becomes "a/b"; a null path comes back null on
            // both platforms.
            return CSeparator == '/' && path != null ? path.Replace('\\', '/') : path;
        }



        //------------------------------------------------------------[ Constructors ]

        public WindowsFSDomain()
            : base(new Guid("2EEDBCC3-F2BB-4F56-8D92-F85EE8EA87E6"))
        {
            InitializeLocal();
        }



        private void InitializeLocal()
        {
            // Drives are root containers only: they get no copy, create, delete or rename
            // capability.
            RegisterType(new DomainItemInfo(typeof(DriveItem))
            {
                IsRoot = true,
                Capabilities = DomainItemCapabilities.Container
            });

            // Folders get Container but not Move or EditAttributes; files get both of those but
            // not Container.
            RegisterType(new DomainItemInfo(typeof(FolderItem))
            {
                Capabilities = DomainItemCapabilities.Container |
                    DomainItemCapabilities.CopySource | DomainItemCapabilities.CopyTarget
                    | DomainItemCapabilities.Create | DomainItemCapabilities.Delete | DomainItemCapabilities.Rename
                    | DomainItemCapabilities.ViewAttributes
            });

            RegisterType(new DomainItemInfo(typeof(FileItem))
            {
                Capabilities = DomainItemCapabilities.CopySource | DomainItemCapabilities.CopyTarget
                    | DomainItemCapabilities.Move
                    | DomainItemCapabilities.Create | DomainItemCapabilities.Delete | DomainItemCapabilities.Rename
                    | DomainItemCapabilities.ViewAttributes | DomainItemCapabilities.EditAttributes
            });

            // Subscribes once per domain instance; after that each device change runs
            // DeviceChanged.
            IWindowsChangeEventSource wces = Services.Get<IWindowsChangeEventSource>();
            wces.DeviceChanged += new EventHandler<DeviceChangeEventArgs>(DeviceChanged);
        }

        
        private void DeviceChanged(object sender, DeviceChangeEventArgs e)
        {
            // The drive list is reset before the notice is raised, so handlers that ask for root
            // items see the new set of drives.
            DriveItem.ResetItems();

            // Device actions outside the two groups below keep None, and the notice is still
            // raised with None.
            RootItemChangeType changeType = RootItemChangeType.None;

            if (e.Action == DeviceActionType.DriveAdded
                || e.Action == DeviceActionType.MappedNetDriveAdded
                || e.Action == DeviceActionType.MediaAdded)
                changeType = RootItemChangeType.Added;

            if (e.Action == DeviceActionType.DriveRemoved
                || e.Action == DeviceActionType.MappedNetDriveRemoved
                || e.Action == DeviceActionType.MediaRemoved)
                changeType = RootItemChangeType.Removed;
            
            RaiseRootItemsChanged(typeof(DriveItem), changeType);
        }



        public override IEnumerable<IZenItem> GetRootItems()
        {
            return DriveItem.GetItems();
        }



        /// <summary>
        /// Returns false for any type other than FileItem or FolderItem, including DriveItem.
        /// </summary>
        public override bool IsItemNameValid(Type itemType, string name)
        {
            char[] invalidChars = null;
            if (itemType == typeof(FileItem))
                invalidChars = CInvalidChars_File;
            else if (itemType == typeof(FolderItem))
                invalidChars = CInvalidChars_Folder;

            if (invalidChars == null)
                return false;

            // Every invalid character is checked even after one is found; the result is the AND of
            // all these tests plus the length test.
            bool isValid = true;
            foreach (char c in invalidChars)
                isValid &= !name.Contains(c.ToString());
            // Names of up to 246 characters pass; names of 247 or more fail.
            isValid &= (name.Length < 247);

            return isValid;
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this accepts either a letter, a colon and a
        /// backslash as the first three characters, or, where the separator is "/", any path that
        /// starts with "/". "C:\a" passes, while "C:" and "C:/a" fail.
        /// </summary>
        public override bool CanConvert(string fullPath)
        {
            //Path format should be Drive:\[other stuff]...
            if (fullPath.Length >= 3
                && Char.IsLetter(fullPath[0])
                && fullPath[1] == ':'
                && fullPath[2] == '\\'
                || CSeparator == '/' && fullPath.StartsWith("/"))
            {
                //It is valid.
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// The item kind comes from the text alone: a trailing separator means a container and
        /// anything else is a file, so "C:\Temp" without a trailing backslash becomes a FileItem.
        /// "C:\" ends in ":\" and gives a drive, and "C:\Temp\" gives a folder. On Linux, "/" trims
        /// to nothing and gives the root drive. Null is returned when the format check fails.
        /// </summary>
        public override IZenItem Convert(string fullPath)
        {
            //Standard windows path style (with No space at the end)

            //Path format should be Drive:\[other stuff]...
            if (fullPath.Length >= 3
                && Char.IsLetter(fullPath[0])
                && fullPath[1] == ':'
                && fullPath[2] == '\\'
                || CSeparator == '/' && fullPath.StartsWith("/"))
            {
                //It is valid.

                //Is it a root?
                if (fullPath.EndsWith(@"\") || fullPath.EndsWith(CSeparatorS))
                {
                    //Yes: Drive or Network folder or Folder. ("/" is the drive of Linux.)
                    if (fullPath.EndsWith(@":\") || fullPath.TrimEnd('\\', '/').Length == 0)
                        return DriveItem.GetDriveByPath(fullPath);
                    else
                        return new FolderItem(fullPath);
                }
                else
                {
                    //No: file.
                    return new FileItem(fullPath);
                }
            }
            return null;
        }
        /// <summary>
        /// The path is not checked; the hint alone picks the item type, and any other hint returns
        /// null.
        /// </summary>
        public override IZenItem ConvertWithHint(string fullPath, Type hintType)
        {
            if (hintType == typeof(FileItem))
                return new FileItem(fullPath);
            else if (hintType == typeof(FolderItem))
                return new FolderItem(fullPath);
            else if (hintType == typeof(DriveItem))
                return DriveItem.GetDriveByPath(fullPath);
            return null;
        }

        /// <summary>
        /// Only folders and drives contain anything, and only files and folders; a drive is never
        /// contained.
        /// </summary>
        public override bool CanContain(IZenItem container, IZenItem item)
        {
            if (container is FolderItem || container is DriveItem)
                return item is FileItem || item is FolderItem;
            return false;
        }

        /// <summary>
        /// True means the item is hidden from the listing; a null item or null options hide
        /// nothing.
        /// </summary>
        public override bool IsFiltered(IZenItem item, ItemFilterOptions options)
        {
            if (item == null || options == null)
                return false;

            // The name filter applies to every item. The size, date and attribute filters apply
            // only to items that implement the matching interface, so an item without IHasSize
            // passes any size filter.
            if (!String.IsNullOrEmpty(options.NameFilter))
            {
                if (!Helper.IsPatternFit(item, options.NameFilter))
                    return true;
            }

            IHasSize ihs = item as IHasSize;
            long size;
            if (options.IsSizeFilter && ihs!=null)
            {
                size = ihs.Size;
                // Each case hides items outside the kept range. Between keeps Size1 to Size2
                // inclusive: with 100 to 200, sizes 100 and 200 are kept and 99 and 201 are
                // hidden.
                switch (options.SizeOperator)
                {
                    case ItemFilterOptions.SizeComparison.Equals:
                        if (size != options.Size1)
                            return true;
                        break;
                    case ItemFilterOptions.SizeComparison.GreaterThan:
                        if (size <= options.Size1)
                            return true;
                        break;
                    case ItemFilterOptions.SizeComparison.GreaterOrEqual:
                        if (size < options.Size1)
                            return true;
                        break;
                    case ItemFilterOptions.SizeComparison.LessThan:
                        if (size >= options.Size1)
                            return true;
                        break;
                    case ItemFilterOptions.SizeComparison.LessOrEqual:
                        if (size > options.Size1)
                            return true;
                        break;
                    case ItemFilterOptions.SizeComparison.Between:
                        if (size < options.Size1 || size > options.Size2)
                            return true;
                        break;
                    // NotBetween hides only sizes strictly inside the range: with 100 to 200, a
                    // size of 150 is hidden while 100 and 200 are kept.
                    case ItemFilterOptions.SizeComparison.NotBetween:
                        if (size > options.Size1 && size < options.Size2)
                            return true;
                        break;
                }
            }
            
            IHasModifiedDate ihmd = item as IHasModifiedDate;
            DateTime date;
            if (options.IsDateFilter && ihmd!=null)
            {
                date = ihmd.ModifiedDate;
                // OlderThan keeps dates at or before Date1, and YoungerThan keeps dates at or
                // after it; Is needs an exact DateTime match, including the time part.
                switch (options.DateOperator)
                {
                    case ItemFilterOptions.DateComparison.Is:
                        if (date != options.Date1)
                            return true;
                        break;
                    case ItemFilterOptions.DateComparison.OlderThan:
                        if (date > options.Date1)
                            return true;
                        break;
                    case ItemFilterOptions.DateComparison.YoungerThan:
                        if (date < options.Date1)
                            return true;
                        break;
                    case ItemFilterOptions.DateComparison.Between:
                        if (date < options.Date1 || date > options.Date2)
                            return true;
                        break;
                    case ItemFilterOptions.DateComparison.NotBetween:
                        if (date > options.Date1 && date < options.Date2)
                            return true;
                        break;
                }
            }

            IHasAttributes iha = item as IHasAttributes;
            if (options.IsAttributeFilter && iha != null)
            {
                FileAttributes att = iha.Attributes;
                // For each attribute the options mention, the item's flag must equal the wanted
                // state; for example, Hidden wanted false hides any item that has Hidden set.
                // Attributes the options do not mention are ignored.
                if (options.HasAttribute(FileAttributes.Archive))
                    if (((att & FileAttributes.Archive) == FileAttributes.Archive) != options.GetAttributeState(FileAttributes.Archive))
                        return true;
                if (options.HasAttribute(FileAttributes.ReadOnly))
                    if (((att & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) != options.GetAttributeState(FileAttributes.ReadOnly))
                        return true;
                if (options.HasAttribute(FileAttributes.Hidden))
                    if (((att & FileAttributes.Hidden) == FileAttributes.Hidden) != options.GetAttributeState(FileAttributes.Hidden))
                        return true;
                if (options.HasAttribute(FileAttributes.System))
                    if (((att & FileAttributes.System) == FileAttributes.System) != options.GetAttributeState(FileAttributes.System))
                        return true;
                if (options.HasAttribute(FileAttributes.Encrypted))
                    if (((att & FileAttributes.Encrypted) == FileAttributes.Encrypted) != options.GetAttributeState(FileAttributes.Encrypted))
                        return true;
                if (options.HasAttribute(FileAttributes.Compressed))
                    if (((att & FileAttributes.Compressed) == FileAttributes.Compressed) != options.GetAttributeState(FileAttributes.Compressed))
                        return true;
            }

            return false;
        }

        /// <summary>
        /// The top parent is always looked up as a drive from the item's full path, whatever the
        /// item's type.
        /// </summary>
        public override IZenItem GetTopParent(IZenItem item)
        {
            if (item == null)
                return null;
            return DriveItem.GetDriveByPath(item.FullPath);
        }
    }
}
