using System;
using System.IO;
using System.Xml;
using System.Text;
using Engine.Configuration;

namespace Engine.Plugins
{
	/// <summary>
	/// Provides helper methods for plugin management.
	/// </summary>
	public static class PluginHelper
	{
		const string CRootNode = "PluginInfo";
		const string CIDAttribute = "ID";
		const string CVersionAttribute = "Version";
		const string CNameNode = "Name";
		const string CDescriptionNode = "Description";
		const string CAuthorNode = "Author";
		const string CWebPageNode = "WebPage";
		const string CContactEmailNode = "ContactEmail";
		const string CPluginAssemblyNode = "PluginAssembly";


		/// <summary>
		/// Gets the plugin application data folder with considering plugin installation status and defaultInstallationFolder
		/// </summary>
		/// <param name="pluginRI">The plugin RTI to get the application data folder from.</param>
		/// <param name="defaultInstallationPath">The default installation folder of the plugins.</param>
		/// <returns>The path where to find the plugin application data (if found) or else null.</returns>
		public static string GetPluginFolder(PluginRuntimeInfo pluginRI, string defaultInstallationPath)
		{
			// The folder name is the plugin ID string; for unregistered plugins it is resolved
			// under the default installation path before the probing paths are tried.
			string path = null;
			path = pluginRI.PluginID.ToIDString();

			// Plugins in these states have no registered data folder, so the default installation
			// folder is checked first and then each probing path.
			if(pluginRI.InstallationStatus == PluginInstallationStatus.Installed
				|| pluginRI.InstallationStatus == PluginInstallationStatus.Uninstalling
				|| pluginRI.InstallationStatus == PluginInstallationStatus.Uninstalled
				|| pluginRI.InstallationStatus == PluginInstallationStatus.Upgraded)
			{
				// not registered plugin never have information on the application data directory
				if(!string.IsNullOrEmpty(defaultInstallationPath))
				{
					// A folder counts as found only when it holds a PluginInfo.xml file; the first
					// such folder wins.
					path = Path.Combine(defaultInstallationPath, path);
					if(File.Exists(Path.Combine(path, "PluginInfo.xml"))) return path;
				}
				if(pluginRI.ProbingPaths != null && pluginRI.ProbingPaths.Length > 0)
				{
					for(int i = 0; i < pluginRI.ProbingPaths.Length; i++)
					{
						path = pluginRI.ProbingPaths[i];
						if(File.Exists(Path.Combine(path, "PluginInfo.xml"))) return path;
					}
				}
				return null;
			}
			else if(pluginRI.InstallationStatus == PluginInstallationStatus.Registered)
			{
				// Registered plugins are looked up only in their probing paths; the default
				// installation folder is not considered.
				if(pluginRI.ProbingPaths != null && pluginRI.ProbingPaths.Length > 0)
				{
					for(int i = 0; i < pluginRI.ProbingPaths.Length; i++)
					{
						path = pluginRI.ProbingPaths[i];
						if(File.Exists(Path.Combine(path, "PluginInfo.xml"))) return path;
					}
				}
				return null;
			}
			else
			{
				// Any other installation status yields no folder.
				return null;
			}
		}

		/// <summary>
		/// Saves the node information of the PluginInfo class for external availability.
		/// </summary>
		/// <param name="targetXmlPath">The path of the XML to save the information to.</param>
		/// <param name="pluginRTI">The plugin RTI to save information about.</param>
		/// <param name="info">The plugin information to save.</param>
		/// <exception cref="XmlException">A problem with the XML occured.</exception>
		/// <exception cref="IOException">An error occured during file writing.</exception>
		public static void SavePluginInfoXML(string targetXmlPath, PluginRuntimeInfo pluginRTI, PluginInfoBase info)
		{
			PluginIdentity pid = pluginRTI.PluginID;

			XmlDocument doc = new XmlDocument();
			// The declaration names UTF-8, which matches the default encoding XmlDocument.Save
			// uses for a file path.
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null));

			XmlElement root = doc.CreateElement(CRootNode);

			// save PluginID
			XmlAttribute idAttr = doc.CreateAttribute(CIDAttribute);
			// The ID and version are written as root attributes because LoadPluginIdentityFromXML
			// reads them back from there and returns null if either is missing.
			idAttr.Value = pid.ToIDString();
			root.Attributes.Append(idAttr);

			// save version
			ConfigTypeSerializer.TrySerializeToXML(root, pid.Version, CVersionAttribute, true, string.Empty);

			// save name
			root.AppendChild(Helper.CreateElement(doc, CNameNode, info.Name));
			// save description
			if(!string.IsNullOrEmpty(info.Description))
				root.AppendChild(Helper.CreateElement(doc, CDescriptionNode, info.Description));
			// save author
			if(!string.IsNullOrEmpty(info.Author))
				root.AppendChild(Helper.CreateElement(doc, CAuthorNode, info.Author));
			// save contact email
			if(!string.IsNullOrEmpty(info.ContactEmail))
				root.AppendChild(Helper.CreateElement(doc, CContactEmailNode, info.ContactEmail));
			// save webpage
			if(info.WebPage != null)
				root.AppendChild(Helper.CreateElement(doc, CWebPageNode, info.WebPage.AbsoluteUri));
			// save actuall plugin assembly name
			root.AppendChild(Helper.CreateElement(doc, CPluginAssemblyNode, pluginRTI.AssemblyName));


			// save XML to file
			doc.AppendChild(root);
			// Overwrites an existing file; XML and IO errors propagate to the caller.
			doc.Save(targetXmlPath);
		}

		/// <summary>
		/// Gets the PluginIdentity from the XML containing saved information on the plugin.
		/// </summary>
		/// <param name="sourceXmlPath">The path of the source XML.</param>
		/// <returns>The plugin indentity from the XML or null.</returns>
		public static PluginIdentity LoadPluginIdentityFromXML(string sourceXmlPath)
		{
			// Any failure, including a missing file or a malformed document, is reported as null
			// rather than thrown.
			try
			{
				using(FileStream stream = new FileStream(sourceXmlPath, FileMode.Open, FileAccess.Read))
				{
					return LoadPluginIdentityFromXML(stream);
				}
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Gets the PluginIdentity from the XML containing saved information on the plugin.
		/// </summary>
		/// <param name="sourceXmlStream">The source XML stream.</param>
		/// <returns>The plugin indentity from the XML or null.</returns>
		public static PluginIdentity LoadPluginIdentityFromXML(Stream sourceXmlStream)
		{
			try
			{
				// The stream is rewound first, so it must be seekable and may be read more than
				// once by the sibling loaders.
				sourceXmlStream.Seek(0, SeekOrigin.Begin);
				XmlDocument doc = new XmlDocument();
				// With no resolver, external entities and DTDs are not fetched while loading.
				doc.XmlResolver = null;
				doc.Load(sourceXmlStream);

				XmlNode root = doc.DocumentElement;
				XmlAttribute attr;
				object itemVersion;
				Version version;
				string id, versionStr;

				// root node is incorrect
				if(root.Name != CRootNode) return null;

				#region Load PluginID
				// load id
				attr = root.Attributes[CIDAttribute];
				if(attr == null) return null;
				id = attr.Value;

				// load version
				attr = root.Attributes[CVersionAttribute];
				if(attr == null) return null;
				versionStr = attr.Value;
				if(!ConfigTypeSerializer.TryDeserializeFromString(versionStr, typeof(Version), out itemVersion))
					return null;
				version = itemVersion as Version;
				if(version == null) return null;
				#endregion

				// A malformed ID makes the Guid constructor throw, which the catch turns into
				// null.
				return new PluginIdentity(new Guid(id), version);
			}
			catch
			{
				return null;
			}
		}


		/// <summary>
		/// Gets the name of the assembly containing the plugin's managing class from an XML.
		/// </summary>
		/// <param name="sourceXmlStream">The source XML stream.</param>
		/// <returns>The name of the assembly or null</returns>
		public static string LoadPluginAssemblyFromXML(Stream sourceXmlStream)
		{
			try
			{
				// Rewinds so the same stream can be passed after LoadPluginIdentityFromXML.
				sourceXmlStream.Seek(0, SeekOrigin.Begin);
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(sourceXmlStream);

				XmlNode root = doc.DocumentElement;

				// root node is incorrect
				if(root.Name != CRootNode) return null;

				// A missing PluginAssembly node makes node null and throws, which yields null; an
				// element with no text yields an empty string.
				XmlNode node = root.SelectSingleNode(CPluginAssemblyNode);
				return Helper.GetTextNodeValue(node.FirstChild);
			}
			catch
			{
				return null;
			}
		}


		/// <summary>
		/// Loads the plugin information from XML.
		/// </summary>
		/// <param name="sourceXmlPath">The path of the source XML.</param>
		/// <returns>The plugin information from the XML or null.</returns>
		public static PluginInfoBase LoadPluginInfoFromXML(string sourceXmlPath)
		{
			string name = null, descr = null, url = null, auth = null, email = null;
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(sourceXmlPath);
				XmlNode root = doc.DocumentElement;

				if(root.Name != CRootNode) return null;

				#region Load members
				// Unknown child nodes are ignored, and for a repeated node the last occurrence
				// wins.
				foreach(XmlNode node in root.ChildNodes)
				{
					switch(node.Name)
					{
						case CNameNode:
							name = Helper.GetTextNodeValue(node.FirstChild);
							break;

						case CDescriptionNode:
							descr = Helper.GetTextNodeValue(node.FirstChild);
							break;

						case CAuthorNode:
							auth = Helper.GetTextNodeValue(node.FirstChild);
							break;

						case CContactEmailNode:
							email = Helper.GetTextNodeValue(node.FirstChild);
							break;

						case CWebPageNode:
							url = Helper.GetTextNodeValue(node.FirstChild);
							break;
					}
				}
				#endregion
			}
			catch(Exception)
			{
				return null;
			}

			// Fields absent from the file stay null; the result is always a DisabledPluginInfo,
			// whatever plugin wrote the XML.
			return new DisabledPluginInfo(name, auth, email, descr, url);
		}
	}
}
