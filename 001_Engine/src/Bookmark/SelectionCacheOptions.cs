/*
 * Configuration section with two settings: whether the cache is saved, and the maximum age of
 * cache items. Each setter marks the section dirty only when the value really changes. The age
 * setter also raises MaxCacheItemAgeChanged. After a load, the section asks the bookmark service
 * for the selection cache folder's behavior and tells it to clear its options.
 */
using System;
using System.ComponentModel;
using Engine.Configuration;

namespace Engine.Bookmark
{
    /// <summary>
    /// Option for handling history into memory or disk
    /// </summary>
    [ConfigurationSection("SelectionCacheOptions", "v0.50")]
    public class SelectionCacheOptions : ConfigSectionBase
    {
        public const string OwnTypeID = "SelectionCacheOptions";
        public const bool CDefaultSaveCache = false;

        public SelectionCacheOptions()
        {
            this.ID = SelectionCacheOptions.OwnTypeID;
        }

        public bool SaveCache
        {
            get { return saveCache; }
            set
            {
                // An assignment of the same value neither marks the section dirty nor has any
                // other effect.
                if (saveCache != value)
                {
                    saveCache = value;
                    this.SetDirty();
                }
            }
        }
        [DefaultValue(false)]
        private bool saveCache = false;

        /// <summary>
        /// Maximream age of the cache items. TimeSpan.Zero equals no limitation
        /// </summary>
        public TimeSpan MaxCacheItemAge
        {
            get { return maxCacheItemAge; }
            set
            {
                if (maxCacheItemAge != value)
                {
                    maxCacheItemAge = value;
                    this.SetDirty();
                    // Raised after the field and the dirty flag are updated, so handlers read the
                    // new age. It is not raised when the value is unchanged.
                    if (this.MaxCacheItemAgeChanged != null) this.MaxCacheItemAgeChanged(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler MaxCacheItemAgeChanged;

        [DefaultValue("TimeSpan(0;1;0;0;0)")]
        private TimeSpan maxCacheItemAge = new TimeSpan(0, 1, 0, 0, 0);

        protected override void OnAfterLoadCore()
        {
            base.OnAfterLoadCore();

            IBookmarkService svc = Services.Get<IBookmarkService>();
            // The lookup result is cast with as, so a behavior of any other type, or none, leaves
            // the options uncleared.
            SelectionCacheFolderBehavior cb = svc.GetBehaviorFor<SelectionCacheFolder>() as SelectionCacheFolderBehavior;
            if (cb != null)
                cb.ClearOptions();
        }
    }
}
