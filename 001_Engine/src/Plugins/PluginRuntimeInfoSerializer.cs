/*
 * Writes a PluginRuntimeInfo to a "PluginRuntimeInfo" XML element and reads it back. The plugin
 * GUID and version become attributes. Enabled state, installation status, assembly name, probing
 * paths and the runtime cache become child elements, with simple values converted through the
 * shared ConfigTypeSerializer helpers. Reading requires both attributes and a parsable GUID, then
 * matches child elements by name, so their order does not matter and unknown elements are ignored.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Engine.Configuration;

namespace Engine.Plugins
{
    internal class PluginRuntimeInfoSerializer : ComplexTypeSerializer
    {
        /// <summary>
        /// Element and attribute names shared by both directions. Renaming one means XML written
        /// under the old name is no longer read.
        /// </summary>
        private const string CXMLNodeName = "PluginRuntimeInfo";
        private const string CXMLPluginIDAttribute = "PluginID";
        private const string CXMLPluginVersionAttribute = "Version";
        private const string CXMLEnabledNodeName = "Enabled";
        private const string CXMLInstallationStatusNodeName = "InstallationStatus";
        private const string CXMLAssemblyNameNodeName = "AssemblyName";
        private const string CXMLHintPathNodeName = "HintPath";
        private const string CXMLProbingPathsNodeName = "ProbingPaths";
        private const string CXMLProbingPathItemNodeName = "Item";
        private const string CXMLPluginRuntimeCacheNodeName = "PluginRuntimeCache";
        private const string CXMLPluginInfoTypeFullNameNodeName = "PluginInfoTypeFullName";
        private const string CXMLPluginEntryPointTypeFullNameNodeName = "PluginEntryPointTypeFullName";

        public PluginRuntimeInfoSerializer() : base(typeof(PluginRuntimeInfo))
        {
        }

        public override bool SerializeToXML(object data, XmlElement parent)
        {
            if (parent == null) return false;

            PluginRuntimeInfo info = data as PluginRuntimeInfo;
            if (info == null) return false;

            XmlDocument xdoc = parent.OwnerDocument;
            // Elements are created through parent.OwnerDocument, so the parent must belong to a
            // document.
            XmlElement xmlInfo = xdoc.CreateElement(CXMLNodeName);

            // The ID is written with ToIDString but read back with new Guid, so the two formats
            // must stay compatible.
            this.AppendSimpleAttribute(xmlInfo, CXMLPluginIDAttribute, info.PluginID.ToIDString());
            string val = null;
            // The Version attribute is written only when the version converts to a string, while
            // DeserializeFromXML returns false for a node that lacks it.
            if (ConfigTypeSerializer.TrySerializeToString(info.PluginID.Version, out val))
                this.AppendSimpleAttribute(xmlInfo, CXMLPluginVersionAttribute, val);
            
            // Enabled and InstallationStatus go through the registered string serializers. Each is
            // left out when its conversion fails.
            if (ConfigTypeSerializer.TrySerializeToString(info.Enabled, out val))
                this.AppendSimpleElement(xmlInfo, CXMLEnabledNodeName, val);
            
            if (ConfigTypeSerializer.TrySerializeToString(info.InstallationStatus, out val))
                this.AppendSimpleElement(xmlInfo, CXMLInstallationStatusNodeName, val);

            // The assembly name is appended as the raw string, without conversion.
            this.AppendSimpleElement(xmlInfo, CXMLAssemblyNameNodeName, info.AssemblyName);

            // Null or empty probing paths produce no element at all, so reading the XML back
            // leaves ProbingPaths unassigned.
            if ((info.ProbingPaths != null) && (info.ProbingPaths.Length > 0))
            {
                XmlElement xmlProbingPaths = xdoc.CreateElement(CXMLProbingPathsNodeName);
                foreach (string probePath in info.ProbingPaths)
                {
                    this.AppendSimpleElement(xmlProbingPaths, CXMLProbingPathItemNodeName, probePath);
                }
                xmlInfo.AppendChild(xmlProbingPaths);
            }

            // The cache element is written only when a cache is present. Both type names are
            // always written inside it.
            if (info.RuntimeCache != null)
            {
                XmlElement xmlCache = xdoc.CreateElement(CXMLPluginRuntimeCacheNodeName);
                this.AppendSimpleElement(xmlCache, CXMLPluginInfoTypeFullNameNodeName, info.RuntimeCache.PluginInfoTypeFullName);
                this.AppendSimpleElement(xmlCache, CXMLPluginEntryPointTypeFullNameNodeName, info.RuntimeCache.PluginEntryPointTypeFullName);
                xmlInfo.AppendChild(xmlCache);
            }
            parent.AppendChild(xmlInfo);

            return true;
        }

        public override bool DeserializeFromXML(XmlNode data, out object value)
        {
            value = null;
            if (data == null) return false;

            // Both attributes must exist and be non-empty, or the whole node is rejected.
            XmlAttribute pluginIDAttr = data.Attributes[CXMLPluginIDAttribute];
            if (pluginIDAttr == null) return false;
            string pluginID = pluginIDAttr.Value;
            if (string.IsNullOrEmpty(pluginID)) return false;

            XmlAttribute pluginVersionAttr = data.Attributes[CXMLPluginVersionAttribute];
            if (pluginVersionAttr == null) return false;
            string pluginVersion = pluginVersionAttr.Value;
            if (string.IsNullOrEmpty(pluginVersion)) return false;

            Version version = null;
            object tempVersion = null;
            // A version that fails to parse is not an error. The version stays null and the
            // identity is built with it.
            if (ConfigTypeSerializer.TryDeserializeFromString(pluginVersion, typeof(Version), out tempVersion))
                version = tempVersion as Version;

            Guid pluginGuid = Guid.Empty;
            // new Guid throws for malformed text, and that rejects the node, unlike a bad version.
            try
            {
                pluginGuid = new Guid(pluginID);
            }
            catch (Exception)
            {
                return false;
            }

            PluginIdentity identity = new PluginIdentity(pluginGuid, version);
            PluginRuntimeInfo info = new PluginRuntimeInfo(identity);

            // Child elements are matched by name in any order. A repeated element overwrites the
            // value read before it.
            foreach (XmlNode node in data.ChildNodes)
            {
                if (!(node is XmlElement)) continue;

                if (node.Name == CXMLEnabledNodeName)
                {
                    // The second argument fixes the generic type of GetSimpleValueFromElement by
                    // inference, as bool here and PluginInstallationStatus below.
                    info.Enabled = this.GetSimpleValueFromElement(node, true);
                }
                else if (node.Name == CXMLInstallationStatusNodeName)
                {
                    info.InstallationStatus = this.GetSimpleValueFromElement(node, PluginInstallationStatus.Installed);
                }
                else if (node.Name == CXMLAssemblyNameNodeName)
                {
                    // An explicit <string> is needed because a null argument carries no type for
                    // inference.
                    info.AssemblyName = this.GetSimpleValueFromElement<string>(node, null);
                }
                else if (node.Name == CXMLProbingPathsNodeName)
                {
                    List<string> paths = new List<string>();
                    foreach (XmlNode subNode in node.ChildNodes)
                    {
                        if (!(subNode is XmlElement)) continue;

                        if (subNode.Name == CXMLProbingPathItemNodeName)
                        {
                            string probePath = this.GetSimpleValueFromElement<string>(subNode, null);
                            // Null or empty paths are dropped, so the array can be shorter than
                            // the number of Item elements.
                            if (!string.IsNullOrEmpty(probePath))
                                paths.Add(probePath);
                        }
                    }
                    // An empty ProbingPaths element still assigns an empty array instead of
                    // leaving the property as it was.
                    info.ProbingPaths = paths.ToArray();
                }
                else if (node.Name == CXMLPluginRuntimeCacheNodeName)
                {
                    string hintPath = string.Empty;
                    string infoTypeFullName = string.Empty;
                    string entryPointTypeFullName = string.Empty;
                    foreach (XmlNode subNode in node.ChildNodes)
                    {
                        if (!(subNode is XmlElement)) continue;

                        if (subNode.Name == CXMLPluginInfoTypeFullNameNodeName)
                        {
                            // Missing sub-elements leave the type names as empty strings. The
                            // cache is created whenever its element exists, even one with no
                            // children.
                            infoTypeFullName = this.GetSimpleValueFromElement(subNode, string.Empty);
                        }
                        else if (subNode.Name == CXMLPluginEntryPointTypeFullNameNodeName)
                        {
                            entryPointTypeFullName = this.GetSimpleValueFromElement(subNode, string.Empty);
                        }
                    }
                    info.RuntimeCache = new PluginRuntimeCache(infoTypeFullName, entryPointTypeFullName);
                }
            }
            value = info;

            return true;
        }

        public override bool CanDeserialize(XmlNode node)
        {
            if (node == null) return false;
            // Only the element name is compared. The attributes and children are checked later, in
            // DeserializeFromXML.
            return node.Name == CXMLNodeName;
        }
    }
}
