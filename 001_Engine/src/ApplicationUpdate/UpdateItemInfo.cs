using System;
using System.IO;

namespace Engine.ApplicationUpdate
{
    /// <summary>
    /// Represents a downloaded item.
    /// </summary>
    public class UpdateItemInfo
    {
        #region - Variables -

        private DownloadItem item;
        /// <summary>
        /// Every item starts as NotStarted, with nothing downloaded and no hash.
        /// </summary>
        private UpdateItemState state = UpdateItemState.NotStarted;
        private long downloadedBytes = 0;
        private string calculatedHash = null;
        private MemoryStream downloadedItem = null;

        private string targetPath;
        private string savedFilepath = null;

        #endregion

        #region - Constructors -

        /// <summary>
        /// Creates an instance of <see cref="UpdateItemInfo"/>.
        /// </summary>
        /// <param name="item"></param>
        public UpdateItemInfo(DownloadItem item)
        {
            this.item = item;
        }

        #endregion

        #region - Properties -

        /// <summary>
        /// Gets the download item that is described by this instance.
        /// </summary>
        /// <value>The download item.</value>
        /// <returns>Represents download item. It can not be <c>null</c>.</returns>
        public DownloadItem DownloadItem
        {
            get { return item; }
        }

        /// <summary>
        /// Contins the path where the file should be saved.
        /// </summary>
        /// <value>The target path.</value>
        /// <returns>The target path location.</returns>
        public string TargetPath
        {
            get { return targetPath; }
            internal set { targetPath = value; }
        }


        /// <summary>
        /// Gets the current state of the update process.
        /// </summary>
        /// <value>The state.</value>
        /// <returns>Represents an instance of <see cref="UpdateItemState"/>.</returns>
        public UpdateItemState State
        {
            get { return state; }
            internal set { state = value; }
        }

        /// <summary>
        /// Represents the donloaded bytes of this item. 
        /// </summary>
        /// <value>The downloaded bytes.</value>
        /// <returns>Actual size of the file (in bytes) downloaded.</returns>
        public long DownloadedBytes
        {
            get { return downloadedBytes; }
            internal set { downloadedBytes = value; }
        }

        /// <summary>
        /// Contains calculated hash value if possible.
        /// </summary>
        /// <value>The hash value to test only if file is not corupted</value>
        /// <returns>String that represents calculated hash value</returns>
        public string CalculatedHash
        {
            get { return calculatedHash; }
            internal set { calculatedHash = value; }
        }

        /// <summary>
        /// Represends the memory containing the downloaded item.
        /// </summary>
        /// <value>The downloaded item.</value>
        /// <returns>Represents a memory contining the item to save</returns>
        public MemoryStream DownloadedItem
        {
            // Created on first access, so reading this property always gives a stream, even after
            // Cleanup.
            get 
            {
                if (downloadedItem == null)
                    downloadedItem = new MemoryStream();
                return downloadedItem; 
            }
        }

        /// <summary>
        /// Gets the saved filepath.
        /// </summary>
        /// <value>The saved filepath.</value>
        /// <returns>String represents the full path where file was saved when process is completed
        /// or <c>null</c> if operation was not finished successfully.</returns>
        public string SavedFilepath
        {
            get { return savedFilepath; }
            internal set { savedFilepath = value; }
        }

        #endregion

        #region - Methods -

        /// <summary>
        /// Calculates the hash.
        /// </summary>
        public void CreateHash()
        {
            // Does nothing before anything was downloaded; the hash then stays null.
            if (downloadedItem == null)
                return;
            State = UpdateItemState.HashChecking;
            // Rewinds first, because after writing the position sits at the end and the hash would
            // cover no bytes.
            downloadedItem.Seek(0, SeekOrigin.Begin);
            calculatedHash = Helper.GetMD5Hash(downloadedItem);
        }

        /// <summary>
        /// Saves the downloaded file.
        /// </summary>
        public void SaveFile()
        {
            // Nothing is saved until a path is set, and the state stays unchanged.
            if (string.IsNullOrEmpty(savedFilepath))
                return;
            State = UpdateItemState.Saving;
            // Any existing file at the path is removed first; a failure here throws and leaves the
            // state at Saving.
            if (File.Exists(savedFilepath))
                File.Delete(savedFilepath);
            using (FileStream fs = File.Open(savedFilepath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                // Rewinds the stream so the whole download is copied rather than only what follows
                // the current position.
                downloadedItem.Seek(0, SeekOrigin.Begin);
                downloadedItem.CopyTo(fs);
            }
            // Finished is set only once the copy has completed without an exception.
            State = UpdateItemState.Finished;
        }

        /// <summary>
        /// Cleans up resources.
        /// </summary>
        internal void Cleanup()
        {
            // Frees the buffered download; the state and the saved path stay as they are.
            if (downloadedItem != null)
            {
                downloadedItem.Close();
                downloadedItem.Dispose();
                downloadedItem = null;
            }
        }

        #endregion
    }
}
