// The start-up the test classes share: the engine part of Lifecycle.Start (005_EvteVia/src/Lifecycle.cs),
// with the settings in a temporary folder.
using System;
using Engine;
using Engine.Bookmark;
using Engine.Configuration;
using Engine.Plugins;
using Resources;
using UIControls;

namespace EvteVia.Tests
{
	internal static class EngineStart
	{
		/// <summary>
		/// ResourceHQ, EngineHQ, the plug-ins and the settings as Lifecycle.Start does them; every Engine
		/// service is registered anew and the settings files are pointed at the given folder before
		/// anything is loaded or saved (the program itself takes the user's application data folder).
		/// </summary>
		/// <param name="configurationFolder">The folder of the settings files.</param>
		/// <param name="xdgConfigHome">XDG_CONFIG_HOME for the special folders; null leaves it as it is.</param>
		/// <param name="bookmarks">Bookmarks.xml is kept in the configuration folder as well.</param>
		/// <param name="sectionTypes">Section types of other parts, registered as UIHQ registers its own.</param>
		/// <param name="ui">With the UIHQ steps and without plug-ins (the file panel tests).</param>
		public static IConfigService Run(string configurationFolder, string xdgConfigHome = null, bool bookmarks = false,
			Type[] sectionTypes = null, bool ui = false)
		{
			if (xdgConfigHome != null)
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdgConfigHome);
			ResourceHQ.Initialize();
			EngineHQ.Initialize();

			IConfigService config = Services.Get<IConfigService>();
			config.ConfigurationFolder = configurationFolder;
			if (bookmarks)
				Services.Get<IBookmarkService>().BookmarksFile.Folder = configurationFolder;
			foreach (Type sectionType in sectionTypes ?? Type.EmptyTypes)
				config.RegisterConfigSectionType(sectionType);

			if (!ui)
			{
				config.Plugins.Load();
				IPluginLifecycleService plugins = Services.Get<IPluginLifecycleService>();
				plugins.LoadPlugins();
				plugins.ConstructPlugins();
			}
			EngineHQ.InitializeAfterPluginLoad();
			if (ui)
				UIHQ.Initialize();
			config.MainSettings.Load();
			EngineHQ.InitializeAfterConfigLoad();
			if (ui)
				UIHQ.InitializeAfterConfigLoad();
			return config;
		}
	}
}
