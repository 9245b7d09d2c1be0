using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Resources
{
    #region class CursorResourceManager

    /// <summary>
    /// Caches cursors by id and hot spot. A cursor is the embedded resource
    /// "Resources.Cursors.&lt;id&gt;.cur"; an animation is an embedded list
    /// "Resources.Cursors.&lt;id&gt;.anilist" that names one cursor resource per line, the way
    /// AnimationResourceManager lists its frames.
    /// </summary>
    public class CursorResourceManager
    {
        private const string CResourceNamePrefix = "Resources.Cursors.";
        private const string CCursorFileExt = ".cur";
        private const string CAnimationFileExt = ".anilist";

        private static CursorResourceManager instance = null;

        public static CursorResourceManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (Helper.SingletonCreateLock)
                    {
                        if (instance == null)
                            instance = new CursorResourceManager();
                    }
                }

                return instance;
            }
        }

        private Dictionary<string, Cursor> cursorCache = new Dictionary<string, Cursor>();
        private Dictionary<string, Cursor[]> animationCache = new Dictionary<string, Cursor[]>();

        private CursorResourceManager()
        {
        }

        /// <summary>
        /// Returns null when no such cursor is embedded.
        /// </summary>
        public Cursor GetCursor(string id, Point hotSpot)
        {
            if (string.IsNullOrEmpty(id))
                return null;

            string key = id + "@" + hotSpot.X + "," + hotSpot.Y;
            Cursor cursor;
            if (cursorCache.TryGetValue(key, out cursor))
                return cursor;

            cursor = LoadCursor(CResourceNamePrefix + id + CCursorFileExt, hotSpot);
            if (cursor != null)
                cursorCache[key] = cursor;
            return cursor;
        }

        /// <summary>
        /// Returns null when the list or any of its cursors is missing; nothing is cached then.
        /// </summary>
        public Cursor[] GetAnimation(string id, Point hotSpot)
        {
            if (string.IsNullOrEmpty(id))
                return null;

            string key = id + "@" + hotSpot.X + "," + hotSpot.Y;
            Cursor[] cursors;
            if (animationCache.TryGetValue(key, out cursors))
                return cursors;

            Assembly thisExe = typeof(CursorResourceManager).Assembly;
            List<Cursor> ret = new List<Cursor>();
            using (Stream file = thisExe.GetManifestResourceStream(CResourceNamePrefix + id + CAnimationFileExt))
            {
                if (file == null)
                    return null;
                using (StreamReader reader = new StreamReader(file))
                {
                    while (!reader.EndOfStream)
                    {
                        string line = reader.ReadLine();
                        Cursor cursor = LoadCursor(CResourceNamePrefix + line, hotSpot);
                        if (cursor == null)
                            return null;
                        ret.Add(cursor);
                    }
                }
            }

            cursors = ret.ToArray();
            animationCache[key] = cursors;
            return cursors;
        }

        /// <summary>
        /// Reads a cursor file and writes the hot spot into its first directory entry (bytes 10 to
        /// 13 of the .cur format) before the cursor is made from it.
        /// </summary>
        private static Cursor LoadCursor(string resourceName, Point hotSpot)
        {
            Assembly thisExe = typeof(CursorResourceManager).Assembly;
            using (Stream stream = thisExe.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                    return null;

                byte[] data = new byte[stream.Length];
                stream.Read(data, 0, data.Length);
                if (data.Length >= 14)
                {
                    data[10] = (byte)(hotSpot.X & 0xFF);
                    data[11] = (byte)((hotSpot.X >> 8) & 0xFF);
                    data[12] = (byte)(hotSpot.Y & 0xFF);
                    data[13] = (byte)((hotSpot.Y >> 8) & 0xFF);
                }
                return new Cursor(new MemoryStream(data));
            }
        }
    }
    #endregion
}
