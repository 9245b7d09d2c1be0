/*
 * Loads animation frame sequences by ID and caches each one as an array of images. A list file
 * named after the ID with the .anilist extension names one frame per line. It is read from a
 * folder registered through AddExternalImagePath, or otherwise from this assembly's manifest
 * resources under the Resources.Animations. prefix. Every frame is copied into a new Bitmap so the
 * source file or stream can be released. Only complete sequences are cached: if any frame is
 * missing, Get returns null and a later call tries again.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace Resources
{
    #region class AnimationResourceManager

    public class AnimationResourceManager
    {
        private const string CResourceNamePrefix = "Resources.Animations.";
        private const string CAnimationFileExt = ".anilist";

        private static AnimationResourceManager instance = null;

        /// <summary>
        /// Double-checked locking takes the lock only while no instance exists. The second null
        /// test stops two threads that both passed the first test from each creating an instance.
        /// The lock object is shared with StringResourceManager.
        /// </summary>
        public static AnimationResourceManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (Helper.SingletonCreateLock)
                    {
                        if (instance == null)
                            instance = new AnimationResourceManager();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Get returns these arrays as stored, so callers share the same Image objects. Removing an
        /// entry does not dispose them.
        /// </summary>
        private Dictionary<string, Image[]> imageListCache = new Dictionary<string, Image[]>();
        /// <summary>
        /// Holds the folder for each external animation ID; an entry lasts only until that ID's
        /// first successful load.
        /// </summary>
        private Dictionary<string, string> animationPath = new Dictionary<string, string>();

        private AnimationResourceManager()
        {
        }

        public bool AddExternalImagePath(string id, string path)
        {
            return AddExternalImagePath(id, path, false);
        }

        /// <summary>
        /// Returns false for an empty ID or path, or when the ID is already registered and
        /// overwrite is false. The path is not checked for existence here.
        /// </summary>
        public bool AddExternalImagePath(string id, string path, bool overwrite)
        {
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(path))
                return false;

            if (!overwrite && animationPath.ContainsKey(id))
                return false;

            this.animationPath[id] = path;
            return true;
        }

        /// <summary>
        /// Returns true for any non-empty ID, whether or not it was registered.
        /// </summary>
        public bool RemoveExternalImagePath(string id)
        {
            if (string.IsNullOrEmpty(id))
                return false;

            if (animationPath.ContainsKey(id))
                animationPath.Remove(id);
            return true;
        }

        /// <summary>
        /// Returns true for any non-empty ID. A sequence that was loaded externally is next looked
        /// up in the embedded resources, because its folder registration was dropped when it
        /// loaded.
        /// </summary>
        public bool RemoveImageFromCache(string id)
        {
            if (string.IsNullOrEmpty(id))
                return false;

            if (imageListCache.ContainsKey(id))
                imageListCache.Remove(id);
            return true;
        }

        public Image[] Get(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;

            if (imageListCache.ContainsKey(id))
                return imageListCache[id];

            Image[]	imageList = null;
            List<Image>	ret = new List<Image>();

            #region External image

            // Example: ID Spin registered with folder C:\Anim reads C:\Anim\Spin.anilist, and a
            // line frame01.png in it names C:\Anim\frame01.png.
            if (animationPath.ContainsKey(id))
            {
                // External animation

                string listPath = Path.Combine(animationPath[id], id + CAnimationFileExt);
                if (!File.Exists(listPath))
                    return null;

                string[] itemList = File.ReadAllLines(listPath);
                if (itemList == null)
                    return null;

                // A blank line combines to the folder itself, which File.Exists rejects, so the
                // whole load returns null.
                for (int i = 0; i < itemList.Length; i++)
                {
                    listPath = Path.Combine(animationPath[id], itemList[i]);
                    if (!File.Exists(listPath))
                        return null;
                    Image img = null;
                    Image imgSource = Image.FromFile(listPath);
                    if (imgSource != null)
                    {
                        // The frame is copied and its source disposed because an image from
                        // Image.FromFile keeps its file locked until it is disposed.
                        img = new Bitmap(imgSource);
                        ret.Add(img);
                        imgSource.Dispose();
                        imgSource = null;
                    }
                    else
                        return null;
                }
                // The registration is removed only after every frame has loaded; on any early
                // return it stays and nothing is cached.
                animationPath.Remove(id);

                imageList = ret.ToArray();
                imageListCache[id] = imageList;
                return imageList;
            }
            #endregion

            Assembly	thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            string[] itemList2 = GetItemList(id);
            if (itemList2 == null)
                return null;

            for (int i = 0; i < itemList2.Length; i++)
            {
                // Example: a list line frame01.png becomes the resource name
                // Resources.Animations.frame01.png, so each line must match the rest of the
                // manifest name exactly.
                string fullResName = CResourceNamePrefix + itemList2[i];
                System.IO.Stream file = thisExe.GetManifestResourceStream(fullResName);
                if (file != null)
                {
                    Image img = null;
                    Image imgSource = null;
                    try
                    {
                        // An image read from a stream needs that stream for its whole lifetime. It
                        // is therefore copied into a Bitmap before the finally block closes the
                        // stream and disposes the source.
                        imgSource = Image.FromStream(file, true, true);
                        if (imgSource != null)
                        {
                            img = new Bitmap(imgSource);
                        }
                    }
                    finally
                    {
                        file.Close();
                        file = null;
                        if (imgSource != null)
                        {
                            imgSource.Dispose();
                            imgSource = null;
                        }
                    }

                    if (img != null)
                        ret.Add(img);
                    else
                        return null;
                }
                else
                    return null;
            }

            imageList = ret.ToArray();
            imageListCache[id] = imageList;
            return imageList;
        }

        /// <summary>
        /// Reads the embedded list Resources.Animations.&lt;id&gt;.anilist and returns one entry
        /// per line, blank lines included. Returns null when the resource is absent or reading
        /// fails.
        /// </summary>
        private string[] GetItemList(string id)
        {
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            string fullResName = CResourceNamePrefix + id + CAnimationFileExt;

            System.IO.Stream file = thisExe.GetManifestResourceStream(fullResName);
            if (file == null)
                return null;

            List<string> ret = new List<string>();

            try
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(file))
                {
                    while (!reader.EndOfStream)
                    {
                        string itemPath = reader.ReadLine();
                        ret.Add(itemPath);
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                file.Close();
                file = null;
            }

            return ret.ToArray();
        }
    }
    #endregion
}
