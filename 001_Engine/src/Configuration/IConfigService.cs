namespace Engine.Configuration
{
	using System;

	/// <summary>
	/// A service that encapsulates central access to various
	/// configuration files.
	/// </summary>
	public interface IConfigService
	{
		#region Filebased

		/// <summary>
		/// Adds a new config file to the config service. The service instance
		/// holds a reference to the file. Usually this operation is performed only
		/// on <see cref="MasterFactory"/> to add special config files.
		/// </summary>
		/// <param name="file">The config file.</param>
		/// <returns>True: The file has been added to the service.</returns>
		bool AddConfigFile(ConfigFile file);

		/// <summary>
		/// Removes the config file from the service instance.
		/// </summary>
		/// <example>
		/// <code>ConfigService.RemoveConfigFile(ConfigService.MainSettings.FileName)</code>
		/// </example>
		/// <returns>True: the config file has been removed from the service.</returns>
		bool RemoveConfigFile(string fileName);

		/// <summary>
		/// Gets the config file with the specified filename.
		/// </summary>
		/// <value>The config file.</value>
		ConfigFile GetConfigFile(string fileName);
		#endregion

		#region Items

		/// <summary>
		/// Gets the instance of the config file that corresponds to
		/// a file named "Config/settings.xml".
		/// </summary>
		ConfigFile MainSettings { get; }

		/// <summary>
		/// Config file for plugin settings, held alongside MainSettings.
		/// </summary>
		ConfigFile Plugins { get; }

		#endregion

		#region Sections

		/// <summary>
		/// Registers a section type that is associated with a config section id.
		/// On construction phase, the ConfigFile.Load() or ConfigFile.LoadAsync() method
		/// finds those sections that has been associated with a registered type, and
		/// prepares for the section object instantiation.
		/// </summary>
		/// <param name="itemType">The item type.</param>
		/// <returns></returns>
		/// <remarks></remarks>
		bool RegisterConfigSectionType(Type itemType);

		/// <summary>
		/// Removes the registration of a section type.
		/// </summary>
		/// <param name="typeID">The qualified name of the section type.</param>
		/// <returns>True: The type has been successfully removed. False: The qualified name is 
		/// not registered by any of ConfigFileSectionTypes</returns>
		bool UnregisterConfigSectionType(string typeID);

		/// <summary>
		/// Removes the registration of a section type.
		/// </summary>
		/// <param name="itemType">The type of the section to be unregistered.</param>
		/// <returns>True: The type has been successfully removed. False: The type
		/// is not registered by any of ConfigFileSectionTypes</returns>
		bool UnregisterConfigSectionType(Type itemType);

		/// <summary>
		/// Finds a config section across all known config files.
		/// </summary>
		/// <typeparam name="T">The type (descendant of ConfigSectionBase) of the config section to find.</typeparam>
		/// <param name="id">The ID of the section.</param>
		/// <returns>Found section or null</returns>
		T FindSection<T>(string id)
			where T : ConfigSectionBase;

		/// <summary>
		/// Finds all sections of the specified type in all known config files.
		/// </summary>
		/// <typeparam name="T">Type of the section to find.</typeparam>
		/// <returns>An array of found objects. Array size is 0 and not null if no available items were found.</returns>
		T[] FindSections<T>()
			where T : ConfigSectionBase;

		/// <summary>
		/// Gets or sets the configuration folder, where all config files are stored. By default it's "Config".
		/// </summary>
		string ConfigurationFolder { get; set; }

		#endregion

		/// <summary>
		/// Saves every config file the service holds, including those added through AddConfigFile.
		/// </summary>
		void SaveAll();

		/// <summary>
		/// Loads a <see href="EvteViaXXX.zct">EvteVia Theme</see> and applies on the
		/// application.
		/// </summary>
		/// <param name="folder">The folder.</param>
		/// <param name="fileName">Name of the file.</param>
		void LoadTheme(string folder, string fileName);
	}
}
