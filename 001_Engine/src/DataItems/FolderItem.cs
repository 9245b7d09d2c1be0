/*
 * Represents a directory on disk as an item, storing a parent folder string that ends in the
 * separator and a bare name. Existence, attributes and timestamps are loaded lazily by RefreshData
 * on first read and then cached; only IsExisting forces a reload. Link kind and target are
 * resolved once, on demand. Delete, Rename and Create check existence first and report expected
 * failures through a ProblemDescription out parameter instead of throwing. GetContainerEnumerator
 * walks child folders, then files, and follows a reparse point to its target.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Engine.Tasks;
using Engine.Tasks.Problems;

namespace Engine.DataItems
{
    public class FolderItem : IZenItem, IHasSize, IHasCreateDate, IHasModifiedDate, IHasAccessDate, IHasAttributes, ICanTellExisting,
        IDeletable, IRenameable, ICreateable, IContainerEnumeratorSource, IFilterable
    {
        #region Create

        public FolderItem(string fullpath)
        {
            // Under Mono on Linux "/a/b/" gives folder "/a/" and name "b", and the root "/" gives
            // folder "/" with an empty name.
            if (WindowsFSDomain.CSeparator == '/')
            {
                fullpath = WindowsFSDomain.ToNativePath(fullpath).TrimEnd('/');
                // An input of "/" trims to empty and gives folder "/". For "/a/b",
                // Path.GetDirectoryName gives "/a", so folder becomes "/a/" and name "b". For
                // "/a", it gives "/", which trims to "" and becomes "/" again.
                folder = fullpath.Length == 0 ? "/" : Path.GetDirectoryName(fullpath).TrimEnd('/') + '/';
                name = Path.GetFileName(fullpath);
                return;
            }
            fullpath = fullpath.TrimEnd('\\');
            // After trimming, a drive root such as "D:\" arrives as "D:". It is kept whole as the
            // folder "D:\" instead of being split by the helper.
            if (fullpath.EndsWith(":")) // X:
                folder = fullpath + '\\';
            else
            {
                // Whatever the helper returns is normalised: null becomes empty, and a non-empty
                // folder always ends in a backslash, which FullPath relies on.
                folder = Helper.GetDirectory("\\", fullpath);
                if (String.IsNullOrEmpty(folder)) folder = String.Empty;
                else if (!folder.EndsWith("\\")) folder = folder + '\\';
            }
            name = Helper.GetFileName("\\", fullpath);
            if (String.IsNullOrEmpty(name)) name = String.Empty;
        }
        public FolderItem(string folder, string foldername)
        {
            // A null or empty folder stays empty; any other value gets exactly one trailing
            // separator.
            folder = WindowsFSDomain.ToNativePath(folder);
            if (String.IsNullOrEmpty(folder)) this.folder = String.Empty;
            else
            {
                if (folder.EndsWith(WindowsFSDomain.CSeparatorS)) this.folder = folder;
                else this.folder = folder + WindowsFSDomain.CSeparator;
            }
            // Separators are trimmed from both ends of the name, so "sub/" and "/sub" both become
            // "sub".
            this.name = WindowsFSDomain.ToNativePath(foldername).Trim(WindowsFSDomain.CSeparator);
            if (String.IsNullOrEmpty(name)) name = String.Empty;
        }

        #endregion

        #region Data fields

        /// <summary>
        /// CanDoAction passes only if every bit of the requested action is in this set, so a
        /// combined request that includes any other flag fails.
        /// </summary>
        const ItemActionType availableActions = ItemActionType.Execute | ItemActionType.Select | ItemActionType.Active;

        string folder, name;
        long size;
        long sizeondisk;
        System.IO.FileAttributes attributes;
        bool exists;
        DateTime createDate, modifiedDate, accessDate;

        /// <summary>
        /// Starts true so the first read of Exists, Attributes or a date property loads from disk.
        /// </summary>
        bool flag_NeedRefresh = true;
        public bool NeedRefresh { get { return flag_NeedRefresh; } }

        /// <summary>
        /// None means not yet resolved; LinkType and LinkTarget ask LinkHelper whenever the item is
        /// a link and this is still None.
        /// </summary>
        ReparsePointType linkType = ReparsePointType.None;
        string linkTarget = null;

        #endregion

        #region IZenItem

        public string FullPath
        {
            get
            {
                // The result always ends in a separator. For example, folder "/a/" plus name "b"
                // gives "/a/b/", and folder "/" with an empty name stays "/".
                var path = WindowsFSDomain.CSeparator == '/' ? folder + name : Helper.Combine("\\", folder, name);
                return path.EndsWith(WindowsFSDomain.CSeparatorS) ? path : path + WindowsFSDomain.CSeparator;
            }
        }
        public string FullName { get { return Name; } }

        public string Folder { get { return folder; } }
        public string Name { get { return name; } }
        public string Extension { get { return String.Empty; } }

        public virtual bool CanDoAction(ItemActionType action)
        {
            return availableActions.HasFlag(action);
        }

        #endregion

        #region IHasSize

        public long Size // Only for Select!
        {
            get
            {
                // Zero is treated as unknown, so every read while the size is zero asks
                // IFolderSizeCache again. A cache hit is kept and returned from then on.
                if (size == 0)
                {
                    var cache = Services.Get<IFolderSizeCache>();
                    var value = 0L;
                    if (cache.TryGetSize(FullPath, out value)) size = value;
                }
                return size;
            }
            // Lets code in the same assembly store a computed size, which later reads return
            // without consulting the cache.
            internal set { size = value; }
        }
        long IHasSize.SelfSize { get { return 0; } }

        public long SizeOnDisk // Do not use where you should show "value", at it is not up-to-date!
        {
            get { return sizeondisk; }
            internal set { sizeondisk = value; }
        }

        #endregion

        #region IHasCreateDate, IHasModifiedDate, IHasAccessDate

        /// <summary>
        /// Each of these getters triggers only the first load. Later reads return the cached values
        /// even if the directory has changed, until IsExisting reloads them.
        /// </summary>
        public FileAttributes Attributes { get { RefreshData(true); return attributes; } }
        public bool Exists { get { RefreshData(true); return exists; } }

        public DateTime CreateDate { get { RefreshData(true); return createDate; } }
        public DateTime ModifiedDate { get { RefreshData(true); return modifiedDate; } }
        public DateTime AccessDate { get { RefreshData(true); return accessDate; } }

        #endregion

        #region ISmartLink

        /// <summary>
        /// Reads the ReparsePoint bit of the cached attributes. If the folder did not exist at load
        /// time, attributes were never assigned and this is false.
        /// </summary>
        public bool IsLink { get { RefreshData(true); return (attributes & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint; } }
        public ReparsePointType LinkType {
            get
            {
                if (IsLink && linkType == ReparsePointType.None)
                {
                    // Built with Path.Combine on folder and name, so the path has no trailing
                    // separator, unlike FullPath.
                    var li = LinkHelper.GetTarget(Path.Combine(folder, name));
                    linkTarget = li.Target;
                    linkType = li.LinkType;
                }
                return linkType;
            }
        }
        public string LinkTarget {
            get
            {
                if (IsLink && linkType == ReparsePointType.None)
                {
                    var li = LinkHelper.GetTarget(Path.Combine(folder, name));
                    linkTarget = li.Target;
                    linkType = li.LinkType;
                }
                return linkTarget;
            }
        }

        #endregion

        #region Data get "methods"

        protected virtual void RefreshData(bool onlyWhenNeedData = false)
        {
            // When onlyWhenNeedData is true, this loads only the first time; when it is false, it
            // always rereads from disk.
            if (onlyWhenNeedData && !flag_NeedRefresh) return;
            // The flag is cleared before the disk check, so a missing folder is cached as not
            // existing too. In that case only exists changes, and attributes and dates keep their
            // earlier values.
            flag_NeedRefresh = false;

            var path = FullPath;
            if (Directory.Exists(path))
            {
                exists = true;

                var info = new DirectoryInfo(path);
                attributes = info.Attributes;
                createDate = info.CreationTime;
                modifiedDate = info.LastWriteTime;
                accessDate = info.LastAccessTime;
            }
            else
            {
                exists = false;
            }
        }

        #endregion

        #region IDeleteable

        public bool Delete(DeleteTask task, out ProblemDescription problem)
        {
            problem = null;
            bool success = false;
            // IsExisting rereads the disk, so the check reflects the current state rather than the
            // cached one.
            if (!IsExisting())
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.ItemNotExists", task) { RelatedItem = this };
                return false;
            }
            if (task.IsPermanentDelete)
            {
                try
                {
                    // The trailing separator is stripped before the path goes to the API.
                    Directory.Delete(FullPath.TrimEnd(WindowsFSDomain.CSeparator), false); // Recursive = false (for permanent, and VS especially)
                    success = true;
                }
                catch (System.IO.IOException)
                {
                    // Because the delete is non-recursive, a folder that still has contents fails
                    // here with IOException and is reported as UnableToDelete.
                    problem = new ProblemDescription("EvteVia.OfficialProblemType.UnableToDelete", task)
                    { RelatedItem = this, TreeAffect = TreeAffect.Parent };
                }
                catch (System.UnauthorizedAccessException)
                {
                    problem = new ProblemDescription("EvteVia.OfficialProblemType.NoPermissionToDelete", task)
                    { RelatedItem = this, TreeAffect = TreeAffect.Parent };
                }
                catch (Exception ex)
                {
                    problem = new ExceptionProblemDescription(ex, task)
                    { RelatedItem = this, TreeAffect = TreeAffect.Parent };
                }
            }
            else
            {
                try
                {
                    // Only DE_SUCCESSFUL counts as success. Access denied on the source maps to
                    // NoPermissionToDelete, and every other result code maps to UnableToDelete.
                    switch (WinAPI.ShellDelete(FullPath.TrimEnd(WindowsFSDomain.CSeparator)))
                    {
                        case WinAPI.FileOperation_ResultFlag.DE_SUCCESSFUL:
                            success = true;
                            break;
                        case WinAPI.FileOperation_ResultFlag.DE_ACCESSDENIEDSRC:
                            problem = new ProblemDescription("EvteVia.OfficialProblemType.NoPermissionToDelete", task)
                            { RelatedItem = this, TreeAffect = TreeAffect.Parent };
                            break;
                        default:
                            problem = new ProblemDescription("EvteVia.OfficialProblemType.UnableToDelete", task)
                            { RelatedItem = this, TreeAffect = TreeAffect.Parent };
                            break;
                    }
                }
                catch (Exception ex)
                {
                    problem = new ExceptionProblemDescription(ex, task)
                    { RelatedItem = this, TreeAffect = TreeAffect.Parent };
                }
            }
            return success;
        }

        #endregion

        #region IFilterable

        public bool IsPatternFit(string pattern)
        {
            return Helper.IsPatternFit(this, pattern);
        }

        #endregion

        #region IRenameable

        public bool Rename(RenameTask task, out ProblemDescription problem)
        {
            problem = null;
            if (!IsExisting())
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.ItemNotExists", task) { RelatedItem = this };
                return false;
            }
            try
            {
                // The destination keeps the same parent folder and takes task.NewName as the last
                // segment.
                Directory.Move(FullPath, Path.Combine(folder, task.NewName));
                return true;
            }
            catch (DirectoryNotFoundException)
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.ItemNotExists", task) { RelatedItem = this };
            }
            catch (IOException)
            {
                // Any other IOException, such as the destination already being present, is
                // reported as ItemAlreadyExists.
                problem = new ProblemDescription("EvteVia.OfficialProblemType.ItemAlreadyExists", task) { RelatedItem = this };
            }
            catch (UnauthorizedAccessException)
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.NoPermissionToRename", task) { RelatedItem = this };
            }
            return false;
        }

        #endregion

        #region ICreateable

        public bool IsExisting()
        {
            // Calls RefreshData with false, so this always hits the disk and also refreshes the
            // cached attributes and dates.
            RefreshData(false);
            return exists;
        }
        public bool Create(CreateTask task, out ProblemDescription problem)
        {
            problem = null;
            if (IsExisting())
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.ItemAlreadyExists", task) { RelatedItem = this };
                return false;
            }
            try
            {
                // Directory.CreateDirectory also creates missing intermediate folders, so a
                // missing parent does not by itself cause a failure.
                Directory.CreateDirectory(FullPath);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.NoPermissionToCreate", task) { RelatedItem = this };
            }
            catch (ArgumentException)
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.BadNameGiven", task) { RelatedItem = this };
            }
            catch (DirectoryNotFoundException)
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.ParentNotExists", task) { RelatedItem = this };
            }
            catch (NotSupportedException)
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.BadNameGiven", task) { RelatedItem = this };
            }
            catch (PathTooLongException)
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.BadNameGiven", task) { RelatedItem = this };
            }
            catch (IOException)
            {
                // Any remaining IOException is reported as ParentNotExists.
                problem = new ProblemDescription("EvteVia.OfficialProblemType.ParentNotExists", task) { RelatedItem = this };
            }
            catch (Exception ex)
            {
                problem = new ExceptionProblemDescription(ex, task) { RelatedItem = this };
            }
            return false;
        }

        #endregion

        #region Enumerator

        public IEnumerator<IZenItem> GetContainerEnumerator(object extraData)
        {
            // For a link, enumeration runs over a new item built from LinkTarget, so the children
            // carry paths under the target rather than under the link.
            if (IsLink) return new Enumerator(new FolderItem(LinkTarget));
            else return new Enumerator(this);
        }

        /// <summary>
        /// A lazy enumerator: nothing touches the disk until the first MoveNext. Each child path
        /// becomes a new FolderItem or FileItem, built from the full path string the framework
        /// returns.
        /// </summary>
        class Enumerator : IEnumerator<IZenItem>
        {
            readonly FolderItem owner;
            public Enumerator(FolderItem owner)
            {
                this.owner = owner;
            }

            IEnumerator<string> dirEnum, fileEnum;

            public void Reset()
            {
                // Both enumerations are created from owner.FullPath at the same moment; files are
                // only read once the directories are exhausted.
                dirEnum = Directory.EnumerateDirectories(owner.FullPath).GetEnumerator();
                fileEnum = Directory.EnumerateFiles(owner.FullPath).GetEnumerator();
            }

            IZenItem current;
            public bool MoveNext()
            {
                // Subfolders are always yielded before any file, because the file enumerator is
                // only advanced once dirEnum is exhausted. If Reset has not run yet, MoveNext
                // runs it first, since both enumerators stay null until then.
                if (dirEnum == null) Reset();
                if (dirEnum.MoveNext())
                {
                    current = new FolderItem(dirEnum.Current);
                    return true;
                }
                else if (fileEnum.MoveNext())
                {
                    current = new FileItem(fileEnum.Current);
                    return true;
                }
                else return false;
            }
            public IZenItem Current { get { return current; } }
            public void Dispose()
            {
                // Setting the enumerators to null after disposing them means a later MoveNext
                // calls Reset and starts the listing over from the beginning.
                if (dirEnum != null)
                {
                    dirEnum.Dispose();
                    dirEnum = null;
                }
                if (fileEnum != null)
                {
                    fileEnum.Dispose();
                    fileEnum = null;
                }
            }
            object System.Collections.IEnumerator.Current { get { return current; } }
        }

        #endregion
    }
}
