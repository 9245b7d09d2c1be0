/*
 * Keeps a persisted record of files tied to a plugin folder, each tagged as cache, configuration
 * or installed, in an XML file inside that folder. The list is loaded lazily on first use through
 * Files, Add, Has or GetFilteredFiles. Save writes it back and registers the XML file itself as a
 * cache entry. Paths under the plugin folder are stored relative with a leading dot and expanded
 * again on load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Engine.Plugins
{
	public sealed class PluginInstallation
	{
		private const string CPluginInstallationFileName = "PluginInstallation.xml";

		private const string CFileTypeAttribute = "Type";

		private const string CFileType_Cache = "CACHE";

		private const string CFileType_Configuration = "CONFIGURATION";

		private const string CFileType_Installed = "INSTALLED";

		private const string CInstallationRootNodeName = "Files";

		private const string CInstallationFileNodeName = "File";

		private readonly string pluginFolder;

		private IList<File> files;

		#region Public

		public string Folder
		{
			get { return pluginFolder; }
		}

		private string XmlPath
		{
			get { return Path.Combine(pluginFolder, CPluginInstallationFileName); }
		}

		public IEnumerable<File> Files
		{
			get
			{
				// Lazy load: the XML file is read only the first time the list is needed.
				if (files == null)
					LoadPluginInstallation();

				return files;
			}
		}

		public PluginInstallation(string pluginFolder)
		{
			this.pluginFolder = pluginFolder;
		}

		public void AddCache(string fullPath)
		{
			Add(new File(fullPath, FileType.Cache));
		}

		public void AddConfiguration(string fullPath)
		{
			Add(new File(fullPath, FileType.Configuration));
		}

		internal void AddInstalled(string fullPath)
		{
			Add(new File(fullPath, FileType.Uninstallable));
		}

		private void Add(File file)
		{
			CheckLoaded();
			// Duplicates are detected by exact, case-sensitive full path, so adding a path twice
			// keeps the first entry and its type.
			if (!Has(file.FullPath))
				files.Add(file);
		}

		public bool Has(string fullPath)
		{
			CheckLoaded();

			foreach (File f in files)
				if (f.FullPath == fullPath)
					return true;

			return false;
		}

		public void Save()
		{
			// If nothing was ever loaded or added, nothing changed, so no file is written.
			if (files == null)
				return;

			// Lists the XML file itself as a cache entry so it is recorded with the plugin's other
			// files.
			if (!Has(XmlPath))
				AddCache(XmlPath);

			SavePluginInstallation();
		}

		private void CheckLoaded()
		{
			if (files == null)
				LoadPluginInstallation();
		}

		private void LoadPluginInstallation()
		{
			// An existing list is cleared and reused rather than replaced.
			if (files == null)
				files = new List<File>();
			else
				files.Clear();

			// A missing file leaves an empty list, so a fresh folder starts with no entries.
			if (!System.IO.File.Exists(XmlPath))
				return;

			XmlDocument doc = new XmlDocument();
			// A null resolver stops the loader from fetching external resources such as DTDs.
			doc.XmlResolver = null;
			doc.Load(XmlPath);

			XmlNodeList fileNodeList = doc.SelectNodes(string.Format("{0}/{1}", CInstallationRootNodeName, CInstallationFileNodeName));
			foreach (XmlNode fileNode in fileNodeList)
			{
				// The path is the text of the File element's first child node.
				string fullPath = Helper.GetTextNodeValue(fileNode.FirstChild);
				// Undoes the relative form written on save: with pluginFolder "C:\P", ".\a.dll"
				// loses its two-character prefix and becomes "C:\P\a.dll".
				if (fullPath.StartsWith("." + Path.DirectorySeparatorChar))
					fullPath = Path.Combine(pluginFolder, fullPath.Remove(0, 2));

				// Entries without a Type attribute default to Cache.
				FileType type = FileType.Cache;
				XmlAttribute attr = fileNode.Attributes[CFileTypeAttribute];
				if (attr != null)
					type = ConvertString2Type(attr.Value);

				files.Add(new File(fullPath, type));
			}
		}

		private void SavePluginInstallation()
		{
			if (files == null)
				LoadPluginInstallation();

			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null));

			XmlElement rootNode = doc.CreateElement(CInstallationRootNodeName);
			foreach (File file in files)
			{
				XmlElement fileNode = doc.CreateElement(CInstallationFileNodeName);

				string fullPath = file.FullPath;
				// This is a plain string-prefix test: with pluginFolder "C:\P", "C:\P\a.dll" is
				// stored as ".\a.dll".
				if (fullPath.StartsWith(pluginFolder))
					fullPath = "." + fullPath.Remove(0, pluginFolder.Length);

				fileNode.AppendChild(doc.CreateTextNode(fullPath));

				XmlAttribute attr = doc.CreateAttribute(CFileTypeAttribute);
				// The Uninstallable type is written as the INSTALLED constant.
				attr.Value = ConvertType2String(file.Type);
				fileNode.Attributes.Append(attr);

				rootNode.AppendChild(fileNode);
			}

			doc.AppendChild(rootNode);
			doc.Save(XmlPath);
		}

		public class File
		{
			private readonly string fullPath;

			private FileType type = FileType.Cache;

			public string FullPath
			{
				get { return fullPath; }
			}

			public FileType Type
			{
				get { return type; }
				internal set { type = value; }
			}

			internal File(string fullPath)
			{
				this.fullPath = fullPath;
			}

			internal File(string fullPath, FileType type)
				: this(fullPath)
			{
				this.type = type;
			}
		}
		#endregion

		#region Private
		private static string ConvertType2String(FileType type)
		{
			switch (type)
			{
				case FileType.Cache:
					return CFileType_Cache;

				case FileType.Configuration:
					return CFileType_Configuration;

				case FileType.Uninstallable:
					return CFileType_Installed;

				default:
					return null;
			}
		}

		private static FileType ConvertString2Type(string typeString)
		{
			if (string.IsNullOrEmpty(typeString))
				return FileType.Cache;

			// Matching is case-insensitive and ignores surrounding whitespace. CACHE and any
			// unknown value both map to Cache.
			switch (typeString.Trim().ToUpperInvariant())
			{
				case CFileType_Configuration:
					return FileType.Configuration;

				case CFileType_Installed:
					return FileType.Uninstallable;

				default:
					return FileType.Cache;
			}
		}

		internal IEnumerable<string> GetFilteredFiles(Func<File, bool> predicate)
		{
			CheckLoaded();
			// Because this is an iterator, loading and filtering happen when enumeration starts,
			// not when the method is called.
			foreach (File f in files)
				if (predicate(f))
					yield return f.FullPath;
		}

		public enum FileType
		{
			Uninstallable,
			Cache,
			Configuration
		}
		#endregion
	}
}
