using System.Reflection;

namespace Engine.Plugins
{
	/// <summary>
	/// What the program keeps about one installed or registered plugin: its identity, whether it
	/// is enabled, its installation status, its assembly and where to find it. Saved in the
	/// plugins settings by <see cref="PluginRuntimeInfoSerializer"/>; the loaded
	/// <see cref="Assembly"/> is never saved.
	/// </summary>
	public sealed class PluginRuntimeInfo
	{
		#region Data members

		private readonly PluginIdentity pluginID;
		private bool enabled = true;
		private PluginInstallationStatus installationStatus = PluginInstallationStatus.Installed;
		private string assemblyName;
		private string[] probingPaths;
		private PluginRuntimeCache runtimeCache;
		private Assembly assembly;

		#endregion

		#region Construction

		/// <summary>
		/// Runtime info of the plugin <paramref name="pluginID"/>, enabled and installed.
		/// </summary>
		/// <param name="pluginID">Identity of the plugin.</param>
		public PluginRuntimeInfo(PluginIdentity pluginID)
			: this(pluginID, null)
		{
		}

		/// <summary>
		/// Runtime info of the plugin <paramref name="pluginID"/> held in the given assembly file.
		/// </summary>
		/// <param name="pluginID">Identity of the plugin.</param>
		/// <param name="assemblyFileName">File name of the plugin's assembly, without folder.</param>
		public PluginRuntimeInfo(PluginIdentity pluginID, string assemblyFileName)
		{
			this.pluginID = pluginID;
			this.assemblyName = assemblyFileName;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the identity (ID and version) of the plugin.
		/// </summary>
		public PluginIdentity PluginID
		{
			get { return pluginID; }
		}

		/// <summary>
		/// Gets or sets whether the plugin is loaded at start-up.
		/// </summary>
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		/// <summary>
		/// Gets or sets how the plugin is installed.
		/// </summary>
		public PluginInstallationStatus InstallationStatus
		{
			get { return installationStatus; }
			set { installationStatus = value; }
		}

		/// <summary>
		/// Gets or sets the file name of the plugin's assembly, relative to its folder.
		/// </summary>
		public string AssemblyName
		{
			get { return assemblyName; }
			set { assemblyName = value; }
		}

		/// <summary>
		/// Gets or sets the folders searched for the plugin and the assemblies it needs; null when
		/// there are none.
		/// </summary>
		public string[] ProbingPaths
		{
			get { return probingPaths; }
			set { probingPaths = value; }
		}

		/// <summary>
		/// Gets or sets the names (and once loaded the types) of the plugin's info and entry point
		/// classes.
		/// </summary>
		public PluginRuntimeCache RuntimeCache
		{
			get { return runtimeCache; }
			set { runtimeCache = value; }
		}

		/// <summary>
		/// Gets or sets the loaded plugin assembly; null until the plugin is loaded.
		/// </summary>
		public Assembly Assembly
		{
			get { return assembly; }
			set { assembly = value; }
		}

		#endregion
	}
}
