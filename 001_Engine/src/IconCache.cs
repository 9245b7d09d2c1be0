/*
 * Keeps file icons as bitmaps in three dictionaries, one per size, shared by all callers under one
 * lock. Each Get method computes a key and returns the cached entry if there is one. Otherwise it
 * loads the icon from the file path, falls back to a lookup by key, and stores the result unless
 * another caller stored one first. Most files share one entry per extension, while executables,
 * icon files and cursor files are keyed by full path. Failed loads are not cached, so they are
 * tried again on the next call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Engine.DataItems;

namespace Engine
{
    /// <summary>
    /// Provides a caching service for file icons in a single-instanced manner.
    /// </summary>
    public class IconCache : IIconCache
    {
        //------------------------------------------------------------[ Properties ]

        private object lockObject = new object();

        /// <summary>
        /// Keys are the upper-cased extension or, for unique files, the full path; values are the
        /// bitmaps the loaders return.
        /// </summary>
        private Dictionary<string, object> cache16 = new Dictionary<string, object>();
        private Dictionary<string, object> cache32 = new Dictionary<string, object>();
        private Dictionary<string, object> cache48 = new Dictionary<string, object>();


        //------------------------------------------------------------[ Constructors ]

        internal IconCache()
        { }


        //------------------------------------------------------------[ 16px Methods ]

        public bool HasIcon16(FileItem item)
        {
            // Uses the same key rule as GetIcon16, so this returns true exactly when GetIcon16
            // would find a cached entry; for example, extensions "txt" and "TXT" share one key.
            string key = item.Extension.ToUpperInvariant();
            if (IsUnique(item))
                key = item.FullPath;

            lock (lockObject)
                return cache16.ContainsKey(key);
        }
        public object GetIcon16(FileItem item)
        {
            string key = item.Extension.ToUpperInvariant();
            if (IsUnique(item))
                key = item.FullPath;

            // This read and the add below take the lock separately, so two callers can both miss
            // and both load an icon. Only the first one added is cached.
            lock (lockObject)
            {
                if (cache16.ContainsKey(key))
                    return cache16[key];
            }

            // The per-file lookup runs first. Only when it yields null is the icon looked up by
            // the key, which for unique files is the full path.
            object bitmap = WinAPI.GetNormalIcon(item.FullPath, true, false, false);
            if (bitmap == null)
            {
                try
                {
                    Icon icon = WinAPIIconHandler.IconFromExtension(key, WinAPIIconHandler.SystemIconSize.Small);
                    if (icon != null)
                    {
                        // The Icon is converted to a bitmap and disposed at once, so only the
                        // bitmap is kept; an exception in the fallback just leaves bitmap null.
                        bitmap = icon.ToBitmap();
                        icon.Dispose();
                    }
                }
                catch
                {
                }
            }
            // Null is returned without caching, so a later call tries to load again.
            if (bitmap == null)
                return null;


            lock (lockObject)
            {
                // Checked again under the lock because another caller may have added the key
                // meanwhile; in that case this caller gets its own bitmap, not the cached one.
                if (!cache16.ContainsKey(key))
                    cache16.Add(key, bitmap);
            }
            return bitmap;
        }


        //------------------------------------------------------------[ 32px Methods ]
        
        public bool HasIcon32(FileItem item)
        {
            string key = item.Extension.ToUpperInvariant();
            if (IsUnique(item))
                key = item.FullPath;

            lock (lockObject)
                return cache32.ContainsKey(key);
        }
        public object GetIcon32(FileItem item)
        {
            string key = item.Extension.ToUpperInvariant();
            if (IsUnique(item))
                key = item.FullPath;

            lock (lockObject)
            {
                if (cache32.ContainsKey(key))
                    return cache32[key];
            }

            // Same flow as the 16 px method, with the second flag false and the large system size
            // as the fallback.
            object bitmap = WinAPI.GetNormalIcon(item.FullPath, false, false, false);
            if (bitmap == null)
            {
                try
                {
                    Icon icon = WinAPIIconHandler.IconFromExtension(key, WinAPIIconHandler.SystemIconSize.Large);
                    if (icon != null)
                    {
                        bitmap = icon.ToBitmap();
                        icon.Dispose();
                    }
                }
                catch
                {
                }
            }
            if (bitmap == null)
                return null;


            lock (lockObject)
            {
                if (!cache32.ContainsKey(key))
                    cache32.Add(key, bitmap);
            }
            return bitmap;
        }


        //------------------------------------------------------------[ 48px Methods ]
        
        public bool HasIcon48(FileItem item)
        {
            string key = item.Extension.ToUpperInvariant();
            if (IsUnique(item))
                key = item.FullPath;

            lock (lockObject)
                return cache48.ContainsKey(key);
        }
        public object GetIcon48(FileItem item)
        {
            string key = item.Extension.ToUpperInvariant();
            if (IsUnique(item))
                key = item.FullPath;
            
            lock (lockObject)
            {
                if (cache48.ContainsKey(key))
                    return cache48[key];
            }

            // The 48 px method uses a different loader, and its fallback asks for the same Large
            // size as the 32 px method.
            object bitmap = WinAPI.GetHugeIcon(item.FullPath, false, false);
            if (bitmap == null)
            {
                try
                {
                    Icon icon = WinAPIIconHandler.IconFromExtension(key, WinAPIIconHandler.SystemIconSize.Large);
                    if (icon != null)
                    {
                        bitmap = icon.ToBitmap();
                        icon.Dispose();
                    }
                }
                catch
                {
                }
            }
            if (bitmap == null)
                return null;


            lock (lockObject)
            {
                if (!cache48.ContainsKey(key))
                    cache48.Add(key, bitmap);
            }
            return bitmap;
        }


        //------------------------------------------------------------[ Others ]

        public void Clear()
        {
            // All three caches are cleared under one lock, so no reader sees one size cleared and
            // another not; the bitmaps are dropped, not disposed.
            lock (lockObject)
            {
                cache16.Clear();
                cache32.Clear();
                cache48.Clear();
            }
        }

        private bool IsUnique(FileItem item)
        {
            // Only these three extensions count; the comparison uses the upper-cased value, so
            // "exe" and "Exe" match too.
            string ex = item.Extension.ToUpperInvariant();
            return ex == "EXE" || ex == "ICO" || ex== "CUR";
        }
    }
}
