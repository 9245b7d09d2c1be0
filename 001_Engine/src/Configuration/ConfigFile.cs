using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Engine.Configuration
{
	#region ConfigFile class
	/// <summary>
	/// An XML settings file made of config sections: every section is one child element of the
	/// root, written by <see cref="ConfigSectionBase.SaveItemToXML"/> and read back by
	/// <see cref="ConfigSectionBase.LoadItemFromXML"/>.
	/// </summary>
	/// <remarks>
	/// A section is found in the file by its ID attribute, or by its TypeID attribute when the ID
	/// equals the TypeID and therefore was not written.
	/// </remarks>
	public class ConfigFile
	{
		#region Constants
		private const string CDefaultRootNodeName = "Settings";
		#endregion

		#region Data
		private string folder = null;
		private string fileName = null;
		private string rootNodeName = CDefaultRootNodeName;
		private bool isDirty = false;
		/// <summary>
		/// Set by the first Load or Save: from then on the file is known to hold the sections.
		/// </summary>
		private bool isRead = false;
		private List<ConfigSectionBase> sections = new List<ConfigSectionBase>();
		#endregion

		#region Constructor
		/// <summary>
		/// A file in the configuration folder of the config service
		/// (<see cref="IConfigService.ConfigurationFolder"/>), looked up when the file is loaded or saved.
		/// </summary>
		/// <param name="fileName">Name of the file, e.g. "EvteVia.Settings.config".</param>
		public ConfigFile(string fileName)
			: this(null, fileName)
		{
		}

		/// <summary>
		/// A file in the given folder.
		/// </summary>
		/// <param name="folder">The folder of the file; null means the configuration folder.</param>
		/// <param name="fileName">Name of the file.</param>
		public ConfigFile(string folder, string fileName)
		{
			this.folder = folder;
			this.fileName = fileName;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Name of the file without its folder.
		/// </summary>
		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}

		/// <summary>
		/// Folder of the file; without a folder of its own the configuration folder of the config
		/// service is given.
		/// </summary>
		public string Folder
		{
			get
			{
				if (!string.IsNullOrEmpty(folder)) return folder;
				IConfigService configService = Services.Get<IConfigService>();
				return configService == null ? null : configService.ConfigurationFolder;
			}
			set { folder = value; }
		}

		/// <summary>
		/// True when a section has been added, removed or changed since the last load or save.
		/// </summary>
		public bool IsDirty
		{
			get { return isDirty; }
		}

		/// <summary>
		/// Name of the root element of the file.
		/// </summary>
		protected string RootNodeName
		{
			get { return rootNodeName; }
			set { rootNodeName = value; }
		}
		#endregion

		#region Methods - Sections
		/// <summary>
		/// Adds a section to the file; a second section with the same ID is refused, adding the
		/// same instance again counts as success. A section added after the file was read is not
		/// in the file yet, so the file becomes dirty; sections added before the first load do not
		/// make it dirty, so a file that was never read (e.g. the main settings in the plugin
		/// manager, which loads only the plugin settings) is not overwritten by default values.
		/// </summary>
		/// <returns>True: the section belongs to this file.</returns>
		public bool AddConfigSection(ConfigSectionBase section)
		{
			if (section == null) return false;
			ConfigSectionBase found = GetSectionByID(section.ID);
			if (found != null) return object.ReferenceEquals(found, section);

			sections.Add(section);
			section.Parent = this;
			if (isRead) SetDirty();
			return true;
		}

		/// <summary>
		/// Removes the section with the given ID; true also when no section had that ID.
		/// </summary>
		public bool RemoveConfigSection(string id)
		{
			ConfigSectionBase found = GetSectionByID(id);
			if (found == null) return true;

			sections.Remove(found);
			found.Parent = null;
			SetDirty();
			return true;
		}

		/// <summary>
		/// Gets the section with the given ID, or null.
		/// </summary>
		public ConfigSectionBase GetSectionByID(string id)
		{
			foreach (ConfigSectionBase section in sections)
			{
				if (section.ID == id) return section;
			}
			return null;
		}

		/// <summary>
		/// Gets the sections in the order they are written: by OrderIndex, then in the order they
		/// were added.
		/// </summary>
		public ConfigSectionBase[] GetSections()
		{
			return sections.OrderBy(section => section.OrderIndex).ToArray();
		}

		/// <summary>
		/// Marks the file as changed, so the next <see cref="Save"/> writes it.
		/// </summary>
		public void SetDirty()
		{
			isDirty = true;
		}
		#endregion

		#region Methods - Load/Save
		/// <summary>
		/// Reads the file into its sections. A section of the file that is not in this file yet
		/// is created when its TypeID is registered with
		/// <see cref="IConfigService.RegisterConfigSectionType"/>, otherwise it is skipped. A
		/// missing or unreadable file leaves the sections as they are; a missing one makes the file
		/// dirty, so that it is created by the next save.
		/// </summary>
		public void Load()
		{
			string path = GetFilePath();
			if (path == null) return;
			isRead = true;
			// A file that does not exist yet is written by the next Save.
			if (!File.Exists(path))
			{
				SetDirty();
				return;
			}

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			try
			{
				doc.Load(path);
			}
			catch (XmlException)
			{
				return;
			}
			if (doc.DocumentElement == null) return;

			ConfigService configService = Services.Get<IConfigService>() as ConfigService;
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				XmlElement element = node as XmlElement;
				if (element == null) continue;

				string typeID = element.GetAttribute(ConfigSectionBase.CTypeID);
				string id = element.HasAttribute(ConfigSectionBase.CID) ? element.GetAttribute(ConfigSectionBase.CID) : null;

				ConfigSectionBase section = GetSectionByID(string.IsNullOrEmpty(id) ? typeID : id);
				if (section == null && configService != null)
				{
					section = configService.CreateConfigSectionInstanceByTypeID(typeID, id);
					if (section == null) continue;
					sections.Add(section);
					section.Parent = this;
				}
				if (section == null || !section.CanLoadNode(element)) continue;

				section.LoadItemFromXML(element);
				section.NotifyAfterLoad();
			}

			isDirty = false;
		}

		/// <summary>
		/// Writes all sections into the file when the file is dirty; the folder is created when
		/// it does not exist.
		/// </summary>
		public void Save()
		{
			if (!isDirty) return;
			string path = GetFilePath();
			if (path == null) return;

			ConfigSectionBase[] orderedSections = GetSections();
			foreach (ConfigSectionBase section in orderedSections)
				section.NotifyBeforeSave();

			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
			XmlElement root = doc.CreateElement(rootNodeName);
			doc.AppendChild(root);
			foreach (ConfigSectionBase section in orderedSections)
			{
				XmlElement element = section.SaveItemToXML(doc);
				if (element != null) root.AppendChild(element);
			}

			string directory = Path.GetDirectoryName(path);
			if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
				Directory.CreateDirectory(directory);
			doc.Save(path);

			isRead = true;
			isDirty = false;
		}

		private string GetFilePath()
		{
			string fileFolder = Folder;
			if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(fileFolder)) return null;
			return Path.Combine(fileFolder, fileName);
		}
		#endregion
	}
	#endregion
}
