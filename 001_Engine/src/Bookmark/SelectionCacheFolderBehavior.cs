/*
 * Manages the single selection-cache folder under the bookmark root and removes old entries from
 * it. InitializeSystem loads the options lazily from the bookmarks config file. Assigning them
 * also moves the MaxCacheItemAgeChanged subscription, so a change of the age limit runs a forced
 * CleanupCache. InitializeRoot keeps exactly one cache folder at the top level. CanAdd and
 * CanBeAdded limit nesting: a folder with no TargetFolder holds folders, and one with a
 * TargetFolder holds items. CleanupCache runs at most once a minute unless forced, and raises
 * CacheCleanedUp when it removed anything.
 */
using System;
using Engine.Configuration;

namespace Engine.Bookmark
{
    /// <summary>
    /// Provides a special behavior set for the root/top-level item marked Cache.
    /// </summary>
    public sealed class SelectionCacheFolderBehavior : BookmarkBehaviorBase
    {
        //------------------------------------------------------------[ Fields ]

        private const string CDefaultRootTitle = "Selection Cache Root";

        /// <summary>
        /// Backing field; it stays null until InitializeSystem finds or creates the config section,
        /// and is null again after ClearOptions.
        /// </summary>
        private SelectionCacheOptions selectionCacheOptionsCache = null;
        public SelectionCacheOptions Options
        {
            get
            {
                // Lazy load on first read; if the bookmarks file is not available,
                // InitializeSystem leaves the field null and null is returned.
                if (selectionCacheOptionsCache == null)
                    InitializeSystem();
                return selectionCacheOptionsCache;
            }
            private set
            {
                // Moves the event subscription from the old options object to the new one, so only
                // the current one can trigger a cleanup; the reference check stops a second
                // subscription when the same object is set again.
                if (!object.ReferenceEquals(selectionCacheOptionsCache, value))
                {
                    if (selectionCacheOptionsCache != null)
                        selectionCacheOptionsCache.MaxCacheItemAgeChanged -= MaxCacheItemAge_Changed;

                    selectionCacheOptionsCache = value;

                    if (selectionCacheOptionsCache != null)
                        selectionCacheOptionsCache.MaxCacheItemAgeChanged += MaxCacheItemAge_Changed;
                }
            }
        }
        internal void ClearOptions()
        {
            // Goes through the setter so the handler is detached; the next read of Options loads
            // them again.
            Options = null;
        }


        //------------------------------------------------------------[ Events ]

        /// <summary>
        /// This event is raised every time the cache is cleared.
        /// </summary>
        public event EventHandler CacheCleanedUp;
        


        //------------------------------------------------------------[ Constructors ]

        public SelectionCacheFolderBehavior()
            : base(typeof(SelectionCacheFolder))
        {
            // Only InitializeRoot creates the cache folder, not the user, and it cannot be deleted
            // or retitled.
            CanUserCreate = false;
            canUserDeleteDefault = false;
            IsTitleReadOnly = true;
        }



        //------------------------------------------------------------[ Abstract methods ]

        public override BookmarkItemBase CreateInstance()
        {
            return null;
        }



        public override bool CanAdd(BookmarkFolderBase newParent, BookmarkItemBase newChild)
        {
            SelectionCacheFolder scf = newParent as SelectionCacheFolder;
            if (scf == null)
                return false;

            // An empty TargetFolder marks a grouping folder, which takes subfolders; a folder with
            // a target takes cache items.
            if (string.IsNullOrEmpty(scf.TargetFolder))
                return newChild is SelectionCacheFolder;
            else
                return newChild is SelectionCacheItem;
        }
        public override bool CanAdd(BookmarkFolderBase newParent, Type newChildType)
        {
            SelectionCacheFolder scf = newParent as SelectionCacheFolder;
            if (scf == null)
                return false;

            if (string.IsNullOrEmpty(scf.TargetFolder))
                return typeof(SelectionCacheFolder).IsAssignableFrom(newChildType);
            else
                return typeof(SelectionCacheItem).IsAssignableFrom(newChildType);
        }

        /// <summary>
        /// A cache folder may sit directly under the root or inside a folder with no TargetFolder;
        /// any other parent refuses it.
        /// </summary>
        public override bool CanBeAdded(BookmarkFolderBase newParent, BookmarkItemBase newChild)
        {
            SelectionCacheFolder scf = newParent as SelectionCacheFolder;
            if (scf == null)
                return newParent is RootBookmarkFolder;

            return string.IsNullOrEmpty(scf.TargetFolder);
        }


        
        public override void InitializeSystem()
        {
            ConfigFile file = BookmarkService.BookmarksFile;
            if (file == null)
                return;
            
            // Reuses the section already in the file; otherwise it adds a new default section so
            // that it is stored with the file.
            SelectionCacheOptions scOptions = file.GetSectionByID("SelectionCacheOptions") as SelectionCacheOptions;
            if (scOptions == null)
            {
                scOptions = new SelectionCacheOptions();
                file.AddConfigSection(scOptions);
            }
            Options = scOptions; 
        }

        public override void InitializeRoot(RootBookmarkFolder root)
        {
            base.InitializeRoot(root);

            // Walks a snapshot array of the children, so removing from root inside the loop does
            // not disturb the iteration; the first cache folder found is kept and each later one
            // is removed.
            bool found = false;
            BookmarkItemBase[] cs = root.GetChildren();
            for (int i = 0; i < cs.Length; i++)
            {
                SelectionCacheFolder scf = cs[i] as SelectionCacheFolder;
                if (scf == null)
                    continue;

                if (found)
                    root.Remove(scf);
                else
                {
                    found = true;
                }
            }

            // If there was no cache folder at all, a new one with a null target is added, so after
            // this call the root holds exactly one.
            if (!found)
            {
                var cache = new SelectionCacheFolder(null);
                root.Add(cache);
            }
        }

        
        #region Cache management

        private void MaxCacheItemAge_Changed(object sender, EventArgs args)
        {
            bool force = true;
            CleanupCache(force);
        }

        private DateTime lastCheck = DateTime.Now;
        private bool isCleaningUp = false;
        public void CleanupCache(bool forceCleanup = false)
        {
            if (isCleaningUp)
                return;

            // Throttle: with lastCheck at 10:00:00, a call at 10:00:30 returns and one at 10:01:00
            // proceeds; forceCleanup skips the wait.
            DateTime dt = lastCheck.AddMinutes(1);
            if (dt > DateTime.Now && !forceCleanup)
                return;
            isCleaningUp = true;
            
            SelectionCacheFolder service = BookmarkService.Get<SelectionCacheFolder>();
            if (service == null)
            {
                isCleaningUp = false;
                return;
            }

            // Cutoff time: with a MaxCacheItemAge of 2 days and now at noon on day 10, children
            // created before noon on day 8 are removed.
            DateTime lastDt = DateTime.Now - Options.MaxCacheItemAge;

            int i = 0;
            bool toBeNotified = false;
            // The index only advances when nothing was removed, because Remove shifts the next
            // child into position i. A child is removed when the cast fails or its CreateDate is
            // before the cutoff.
            while (i < service.Count)
            {
                SelectionCacheFolder sci = service[i] as SelectionCacheFolder;
                if (sci == null || sci.CreateDate < lastDt)
                {
                    service.Remove(service[i]);
                    toBeNotified = true;
                    continue;
                }
                i++;
            }

            if (toBeNotified)
            {
                // Copies the delegate so that a handler detaching meanwhile cannot make it null
                // between the check and the call.
                EventHandler cacheCleanedUp = CacheCleanedUp;
                if (cacheCleanedUp != null)
                {
                    cacheCleanedUp(this, new EventArgs());
                }
            }

            // Only a completed pass resets the one-minute window; the early return for a missing
            // cache folder leaves lastCheck as it was.
            lastCheck = DateTime.Now;

            isCleaningUp = false;
        }

        #endregion
    }
}
