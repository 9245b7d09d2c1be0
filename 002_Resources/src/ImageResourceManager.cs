namespace Resources
{
    using System.Collections.Generic;
    using System.Reflection;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Image resource manager
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Not a problem.")]
    public class ImageResourceManager
    {
        /// <summary>
        /// 资源名称的前缀: Resources.Images.
        /// </summary>
        private const string CResourceNamePrefix = "Resources.Images.";

        /// <summary>
        /// Singleton instance
        /// </summary>
        private static volatile ImageResourceManager instance = null;

        /// <summary>
        /// Get the singleton instance of the ImageResourceManager class
        /// </summary>
        public static ImageResourceManager Instance
        {
            get
            {
                // Double-checked locking: volatile makes other threads see the fully built
                // instance once it is assigned.
                if (instance == null)
                {
                    lock (Helper.SingletonCreateLock)
                    {
                        if (instance == null)
                        {
                            instance = new ImageResourceManager();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Image cache forever cached images.
        /// </summary>
        private Dictionary<string, System.Drawing.Image> imageCache = new Dictionary<string, System.Drawing.Image>();

        /// <summary>
        /// External images registed by user.
        /// </summary>
        private Dictionary<string, string> imagePath = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the ImageResourceManager class.
        /// </summary>
        private ImageResourceManager()
        {
        }

        /// <summary>
        /// Add an external image path into the imagePath dictionary, unless the ID already exists.
        /// </summary>
        /// <param name="id">ID of the image</param>
        /// <param name="path">path of the file</param>
        /// <returns>Return true if the image has been added, otherwise, false</returns>
        public bool AddExternalImagePath(string id, string path)
        {
            return this.AddExternalImagePath(id, path, false);
        }

        /// <summary>
        /// Add an external image path into the imagePath dictionary.
        /// </summary>
        /// <param name="id">ID of the image</param>
        /// <param name="path">path of the file</param>
        /// <param name="overwrite">Whether to overwrite the old value, if the ID already exists</param>
        /// <returns>Return true if the image has been added, otherwise, false</returns>
        public bool AddExternalImagePath(string id, string path, bool overwrite)
        {
            // A null or empty ID or path is rejected with false.
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(path))
            {
                return false;
            }

            if (!overwrite && this.imagePath.ContainsKey(id))
            {
                return false;
            }

            this.imagePath[id] = path;
            return true;
        }

        /// <summary>
        /// Remove an external image path from the imagePath dictionary
        /// </summary>
        /// <param name="id">ID of the image</param>
        /// <returns>Return false if the ID is empty, otherwise, true.</returns>
        public bool RemoveExternalImagePath(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return false;
            }

            // An ID that was never registered still returns true.
            if (this.imagePath.ContainsKey(id))
            {
                this.imagePath.Remove(id);
            }

            return true;
        }

        /// <summary>
        /// Remove an image from the imageCache dictionary
        /// </summary>
        /// <param name="id">ID of the image</param>
        /// <returns>Return false if the ID is empty, otherwise, true.</returns>
        public bool RemoveImageFromCache(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return false;
            }

            // An ID not in the cache still returns true.
            if (this.imageCache.ContainsKey(id))
            {
                this.imageCache.Remove(id);
            }

            return true;
        }

        /// <summary>
        /// Get an image
        /// </summary>
        /// <param name="id">ID of the image</param>
        /// <returns>Image (Bitmap) object</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Not a problem.")]
        public System.Drawing.Image Get(string id)
        {
            // A null or empty ID gives null rather than an exception.
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            // The cache is checked before registrations, so overwriting a path has no effect on an
            // already loaded ID until it is removed from the cache.
            if (this.imageCache.ContainsKey(id))
            {
                return this.imageCache[id];
            }

            if (this.imagePath.ContainsKey(id))
            {
                // A missing file gives null without falling back to the embedded resource, and the
                // registration is kept.
                if (!System.IO.File.Exists(this.imagePath[id]))
                {
                    return null;
                }

                System.Drawing.Bitmap image = null;
                // Image.FromFile keeps the file open while the image lives. The picture is copied
                // into a new Bitmap and the original is disposed, which releases the file while
                // the cached copy stays usable.
                using (System.Drawing.Image imageFile = System.Drawing.Image.FromFile(this.imagePath[id]))
                {
                    if (imageFile != null)
                    {
                        // http://support.microsoft.com/kb/814675
                        image = new System.Drawing.Bitmap(imageFile);
                        this.imageCache[id] = image;
                        // Once the image is cached, its registration is dropped. After
                        // RemoveImageFromCache, the next Get skips the file and looks for an
                        // embedded resource with the same ID.
                        this.imagePath.Remove(id);
                    }
                }

                return image;
            }

            System.Reflection.Assembly assembly = typeof(ImageResourceManager).Assembly;
            // For example, ID "Logo.png" looks up "Resources.Images.Logo.png" in this assembly.
            string resourceName = CResourceNamePrefix + id;
            using (System.IO.Stream stream = assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    return null;
                }

                System.Drawing.Bitmap image = null;
                try
                {
                    // An image read from a stream needs that stream open for its whole life. The
                    // Bitmap copy lets the stream be closed right after. The flags turn on
                    // embedded color management and image data validation.
                    using (System.Drawing.Image imageStream = System.Drawing.Image.FromStream(stream, true, true))
                    {
                        if (imageStream != null)
                        {
                            // http://support.microsoft.com/kb/814675
                            image = new System.Drawing.Bitmap(imageStream);
                            this.imageCache[id] = image;
                        }
                    }
                }
                finally
                {
                    stream.Close();
                }

                return image;
            }
        }
    }
}
