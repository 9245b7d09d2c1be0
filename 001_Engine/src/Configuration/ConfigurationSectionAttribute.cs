using System;

namespace Engine.Configuration
{
	/// <summary>
	/// Attribute to mark classes that serialize to the configuration file as child data parts.  The attribute defines
	/// the type of the class and the version of the data contents being saved.
	/// </summary>
	/// <threadsafety static="true" instance="true"/>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public class ConfigurationSectionAttribute : Attribute
	{
		/// <summary>
		/// Unique name identifying this type of data
		/// </summary>
		private readonly string typeid;
		/// <summary>
		/// If the data contents change, a version other than the one saved in the file would cause
		/// the data to be treated as not loaded / upgraded.
		/// </summary>
		private readonly string version;

		/// <summary>
		/// Type ID attribute
		/// </summary>
		public string TypeID
		{
			get { return typeid; }
		}
		/// <summary>
		/// Version attribute
		/// </summary>
		public string Version
		{
			get { return version; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ConfigurationSectionAttribute"/> class
		/// with data to be serialized.
		/// </summary>
		/// <param name="typeID">The type ID of this data</param>
		/// <param name="version">The version string of this data</param>
		public ConfigurationSectionAttribute(string typeID, string version)
		{
			// TypeID names the section in the file, and the version string is compared with the
			// saved one to decide whether the stored data is treated as loaded or upgraded.
			typeid = typeID;
			this.version = version;
		}
	}
}
