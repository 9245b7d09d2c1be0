// Stand-in for ZipStorer, the outside single-file ZIP library that the project embedded (namespace
// System.IO); no package registry serves it. It keeps only the members that its callers use
// (001_Engine/src/Plugins/PluginService.cs: Open, ReadCentralDir, ExtractFile, Dispose;
// 003_PluginManager/src/Manage_Pack.cs: Create, AddFile, Close) and hands the work on to the
// framework's System.IO.Compression.ZipArchive. Archive and entry comments are accepted and not
// written, as ZipArchive has no place for them.
namespace System.IO
{
    using System.Collections.Generic;
    using System.IO.Compression;

    /// <summary>
    /// Reads and writes ZIP archives (the .zepp plugin packages) through ZipArchive.
    /// </summary>
    public class ZipStorer : IDisposable
    {
        #region Nested types

        /// <summary>
        /// Compression method of a file added to the archive.
        /// </summary>
        public enum Compression
        {
            /// <summary>
            /// Deflate compression.
            /// </summary>
            Deflate
        }

        /// <summary>
        /// One file of the archive, as listed by ReadCentralDir.
        /// </summary>
        public struct ZipFileEntry
        {
            /// <summary>
            /// Name of the file inside the archive, with '/' between folders.
            /// </summary>
            public readonly string FilenameInZip;

            /// <summary>
            /// Uncompressed size of the file in bytes.
            /// </summary>
            public readonly long FileSize;

            internal readonly ZipArchiveEntry Entry;

            internal ZipFileEntry(ZipArchiveEntry entry)
            {
                Entry = entry;
                FilenameInZip = entry.FullName;
                FileSize = entry.Length;
            }
        }

        #endregion

        #region Member variables

        private ZipArchive archive;

        #endregion

        #region Constructor

        private ZipStorer(string filename, FileMode fileMode, FileAccess fileAccess, ZipArchiveMode archiveMode)
        {
            FileStream stream = new FileStream(filename, fileMode, fileAccess, FileShare.Read);
            try
            {
                archive = new ZipArchive(stream, archiveMode, false);
            }
            catch
            {
                stream.Dispose();
                throw;
            }
        }

        #endregion

        #region Opening and closing

        /// <summary>
        /// Creates a new, empty archive at the given path, overwriting any file there.
        /// </summary>
        public static ZipStorer Create(string filename, string comment)
        {
            return new ZipStorer(filename, FileMode.Create, FileAccess.ReadWrite, ZipArchiveMode.Create);
        }

        /// <summary>
        /// Opens an existing archive; throws InvalidDataException when the file is not a ZIP archive.
        /// </summary>
        public static ZipStorer Open(string filename, FileAccess access)
        {
            return access == FileAccess.Read
                ? new ZipStorer(filename, FileMode.Open, FileAccess.Read, ZipArchiveMode.Read)
                : new ZipStorer(filename, FileMode.Open, FileAccess.ReadWrite, ZipArchiveMode.Update);
        }

        /// <summary>
        /// Writes out what was added and closes the file.
        /// </summary>
        public void Close()
        {
            if (archive != null)
                archive.Dispose();
            archive = null;
        }

        public void Dispose()
        {
            Close();
        }

        #endregion

        #region Reading and writing

        /// <summary>
        /// Lists the files of the archive.
        /// </summary>
        public List<ZipFileEntry> ReadCentralDir()
        {
            List<ZipFileEntry> result = new List<ZipFileEntry>();
            foreach (ZipArchiveEntry entry in archive.Entries)
                result.Add(new ZipFileEntry(entry));
            return result;
        }

        /// <summary>
        /// Copies the uncompressed contents of the entry into the stream.
        /// </summary>
        public void ExtractFile(ZipFileEntry entry, Stream stream)
        {
            using (Stream source = entry.Entry.Open())
                source.CopyTo(stream);
        }

        /// <summary>
        /// Writes the entry to the given file path, creating its folder; a folder entry only creates the folder.
        /// </summary>
        public void ExtractFile(ZipFileEntry entry, string filename)
        {
            if (entry.FilenameInZip.EndsWith("/"))
            {
                Directory.CreateDirectory(filename);
                return;
            }

            string folder = Path.GetDirectoryName(filename);
            if (!String.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);

            using (FileStream target = new FileStream(filename, FileMode.Create, FileAccess.Write))
                ExtractFile(entry, target);

            File.SetLastWriteTime(filename, entry.Entry.LastWriteTime.DateTime);
        }

        /// <summary>
        /// Adds the file at the given path under the given name ('\' is stored as '/').
        /// </summary>
        public void AddFile(Compression method, string pathname, string filenameInZip, string comment)
        {
            string name = filenameInZip.Replace('\\', '/').TrimStart('/');
            ZipArchiveEntry entry = archive.CreateEntry(name, CompressionLevel.Optimal);
            entry.LastWriteTime = File.GetLastWriteTime(pathname);

            using (FileStream source = new FileStream(pathname, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (Stream target = entry.Open())
                source.CopyTo(target);
        }

        #endregion
    }
}
