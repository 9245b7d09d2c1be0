using System;

namespace Engine.Plugins
{
	/// <summary>
	/// Contains cache of types for the plugins.
	/// </summary>
	public sealed class PluginRuntimeCache
	{
		#region Data members

		/// <summary>
		/// The Type fields stay null until assembly code sets them through the internal setters;
		/// only the full names are fixed at construction.
		/// </summary>
		Type pluginInfoType;
		Type pluginEntryPointType;

		readonly string pluginInfoTypeFullName = string.Empty;
		readonly string pluginEntryPointTypeFullName = string.Empty;

		#endregion

		#region Construction

		/// <summary>
		/// Constructs a new PluginRuntimeCache class.
		/// </summary>
		/// <param name="pluginInfoType">The full name of the class deriving from PluginInfoBase.</param>
		/// <param name="pluginEntryPointType">The name of the class responsible for plugin initialization.</param>
		public PluginRuntimeCache(string pluginInfoType, string pluginEntryPointType)
		{
			this.pluginInfoTypeFullName = pluginInfoType;
			this.pluginEntryPointTypeFullName = pluginEntryPointType;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the name of the class deriving from PluginInfoBase.
		/// </summary>
		public string PluginInfoTypeFullName
		{
			get { return pluginInfoTypeFullName; }
		}

		/// <summary>
		/// Gets the class deriving from PluginInfoBase.
		/// </summary>
		public Type PluginInfoType
		{
			get { return pluginInfoType; }
			internal set { pluginInfoType = value; }
		}

		/// <summary>
		/// Gets the name of the class responsible for plugin initialization.
		/// </summary>
		public string PluginEntryPointTypeFullName
		{
			get { return pluginEntryPointTypeFullName; }
		}

		/// <summary>
		/// Gets the class responsible for plugin initialization.
		/// </summary>
		public Type PluginEntryPointType
		{
			get { return pluginEntryPointType; }
			internal set { pluginEntryPointType = value; }
		}

		#endregion
	}
}
