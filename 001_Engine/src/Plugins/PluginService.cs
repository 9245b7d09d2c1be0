/*
 * Loads the plugins listed in the plugins config section, drives them through their lifecycle, and
 * installs, uninstalls, registers, unregisters and enables them. LoadPlugins builds one Plugin per
 * configured entry, holding its runtime info, identity and log. LoadPlugin finds the plugin
 * folder, loads the entry assembly and resolves the PluginInfo and entry point types.
 * ConstructPlugins, Initialize, InitializeConfig, InitializeUI, CanClose and BeforeClose then walk
 * that same list in order, skipping disabled plugins and, in most phases, plugins whose log had an
 * error. An AssemblyResolve handler is attached in the constructor and removed in AfterClose; it
 * uses currentlyProcessedPlugin to search the probing paths of the plugin being loaded. Manager
 * operations change the shared PluginsSection and hand pending uninstalls to an external
 * PluginManager.exe in FinishPluginLifecycle.
 */
namespace Engine.Plugins
{
    using System;
    using System.IO;
    using System.Diagnostics;
    using System.Reflection;
    using System.Collections.Generic;
    using Engine.Configuration;
    using Engine.Plugins.Attributes;
    using System.IO.Compression;

    /// <summary>
    /// Plugin service implementation.
    /// </summary>
    internal class PluginService : IPluginLifecycleService, IPluginManagerService, IPluginService
    {
        #region Constants

        /// <summary>
        /// Name of the plugin info file in a plugin.
        /// </summary>
        internal const string CPluginInfoFileName = "PluginInfo.xml";

        /// <summary>
        /// Name of the plugin installation file in a plugin, if present.
        /// </summary>
        private const string CPluginInstallationFileName = "PluginInstallation.xml";

        /// <summary>
        /// Directory of the EvteVia temp files.
        /// </summary>
        private const string CTempFolderDir = "EvteViaTemp";

        /// <summary>
        /// Name of the root node in the installation XML file.
        /// </summary>
        private const string CInstallationRootNodeName = "InstalledFiles";

        /// <summary>
        /// Name of the installation file node inside the root in the installation XML file.
        /// </summary>
        private const string CInstallationFileNodeName = "File";

        #endregion

        #region Member variables

        /// <summary>
        /// Config service, null until InitializeService runs; the public entry points test it for
        /// null to decide whether the service and pluginsSettings still need to be fetched.
        /// </summary>
        private IConfigService configService;

        /// <summary>
        /// Current collection of the installed plugins.
        /// </summary>
        private List<Plugin> plugins = new List<Plugin>();

        /// <summary>
        /// Plugin Settings.
        /// </summary>
        private PluginsSection pluginsSettings;

        /// <summary>
        /// Currently processed plugin so we can provide more detailed probing path error messages.
        /// </summary>
        private PluginRuntimeInfo currentlyProcessedPlugin = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the PluginService class.
        /// </summary>
        internal PluginService()
        {
            // The handler is active from construction until AfterClose detaches it. It searches
            // for assemblies requested by plugin assemblies in the folder of the requesting
            // assembly and in the current plugin's probing paths.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Fetches the config service from the Services locator and the "Plugins" section of its
        /// plugin config; the as cast leaves pluginsSettings null if that section is of another
        /// type.
        /// </summary>
        private void InitializeService()
        {
            configService = Services.Get<IConfigService>();

            ConfigFile conf = configService.Plugins;
            pluginsSettings = conf.GetSectionByID("Plugins") as PluginsSection;
        }

        #endregion

        #region Plugin life cycle

        /// <summary>
        /// Load plugins from the config.
        /// </summary>
        public void LoadPlugins()
        {
            // Lazy setup, so LoadPlugins can be the first call made on the service.
            if (configService == null)
                InitializeService();

            // This local shadows the plugins field; the loaded Plugin objects go into this.plugins
            // below.
            Engine.IReadOnlyList<PluginRuntimeInfo> plugins = pluginsSettings.InstalledPlugins;

            // With no configured entries, nothing is loaded and the plugin list stays empty.
            if (plugins == null) // pluginsSettings always should be present, but we do not know.
                return;

            foreach (PluginRuntimeInfo pi in plugins)
            {
                // Set for the duration of this entry so the AssemblyResolve handler can search
                // this plugin's ProbingPaths while its assembly and types are being resolved; it
                // is reset to null after the entry.
                currentlyProcessedPlugin = pi;

                // Create a new plugin
                Plugin plugin = new Plugin();

                // Add runtime info into the plugin
                plugin.Add<PluginRuntimeInfo>(pi);
                // Components are stored by type, and every later phase reads them back with
                // Get<T>, so each plugin must get its runtime info, identity and log here.
                plugin.Add<PluginIdentity>(pi.PluginID);
                plugin.Add<PluginLog>(new PluginLog());

                // Load the plugin and add plugin info and plugin entry point type if everything is OK
                LoadPlugin(plugin);

                // Added whatever LoadPlugin reported, disabled and failed plugins included; the
                // later phases filter them through Enabled and the log's HadError.
                this.plugins.Add(plugin);

                currentlyProcessedPlugin = null;
            }
        }


        /// <summary>
        /// Must run after LoadPlugins, because it instantiates the Type objects that LoadPlugin
        /// stored in RuntimeCache. Each type is created through its public parameterless
        /// constructor, and a failure is only logged on that plugin.
        /// </summary>
        public void ConstructPlugins()
        {
            foreach (Plugin plugin in plugins)
            {
                PluginRuntimeInfo pluginRPI = plugin.Get<PluginRuntimeInfo>();
                PluginLog pluginLog = plugin.Get<PluginLog>();

                // Disabled plugins already got a PluginInfoBase read from PluginInfo.xml in
                // LoadPlugin, so nothing is constructed for them.
                if (!pluginRPI.Enabled)
                    continue;

                if (pluginLog.HadError)
                    continue;

                // Plugin Info
                PluginInfoBase pluginInfo = CreateInstanceFromType<PluginInfoBase>(pluginRPI.RuntimeCache.PluginInfoType);

                // Null here covers a missing type, a type without a public parameterless
                // constructor, and a type that is not a PluginInfoBase.
                if (pluginInfo != null)
                    plugin.Add<PluginInfoBase>(pluginInfo);
                else
                    pluginLog.Add(LogItemType.Error, "Construct: PluginInfo cannot be instantiated.");

                // Plugin entry point
                PluginEntryPointBase entryPoint = CreateInstanceFromType<PluginEntryPointBase>(pluginRPI.RuntimeCache.PluginEntryPointType);

                // Same rules as for the info object; on failure the plugin has no
                // PluginEntryPointBase component.
                if (entryPoint != null)
                    plugin.Add<PluginEntryPointBase>(entryPoint);
                else
                    pluginLog.Add(LogItemType.Error, "Construct: PluginEntryPoint cannot be instantiated.");
            }
        }

        /// <summary>
        /// Call plugins' initialize function.
        /// </summary>
        public void Initialize()
        {
            // First lifecycle call on the entry points, after ConstructPlugins; only enabled
            // plugins without logged errors take part.
            foreach (Plugin plugin in plugins)
            {
                PluginRuntimeInfo pluginRPI = plugin.Get<PluginRuntimeInfo>();

                if (!pluginRPI.Enabled)
                    continue;

                PluginEntryPointBase entryPoint = plugin.Get<PluginEntryPointBase>();
                PluginLog pluginLog = plugin.Get<PluginLog>();

                if (pluginLog.HadError)
                {
                    continue;
                }

                // Each call is wrapped separately, so an exception in one plugin is logged with
                // its message and the loop goes on with the next plugin.
                try
                {
                    entryPoint.Initialize();
                    pluginLog.Add("Initialize: OK");
                }
                catch (Exception ex)
                {
                    pluginLog.Add(LogItemType.Error, "Initialize: Exception:\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Call plugins' configuration initialize function.
        /// </summary>
        public void InitializeConfig()
        {
            // Same gating and per-plugin exception logging as Initialize, but for
            // InitializePluginConfig.
            foreach (Plugin plugin in plugins)
            {
                PluginRuntimeInfo pluginRPI = plugin.Get<PluginRuntimeInfo>();

                if (!pluginRPI.Enabled)
                    continue;

                PluginEntryPointBase entryPoint = plugin.Get<PluginEntryPointBase>();
                PluginLog pluginLog = plugin.Get<PluginLog>();

                if (pluginLog.HadError)
                {
                    continue;
                }

                // An exception is logged as an error entry on this plugin's log only; the other
                // plugins are still called.
                try
                {
                    entryPoint.InitializePluginConfig();
                    pluginLog.Add("InitializeConfig: OK");
                }
                catch (Exception ex)
                {
                    pluginLog.Add(LogItemType.Error, "InitializeConfig: Exception:\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Call plugins' UI initialize function.
        /// </summary>
        public void InitializeUI()
        {
            // Same gating and per-plugin exception logging as Initialize, but for InitializeUI.
            foreach (Plugin plugin in plugins)
            {
                PluginRuntimeInfo pluginRPI = plugin.Get<PluginRuntimeInfo>();

                if (!pluginRPI.Enabled)
                    continue;

                PluginEntryPointBase entryPoint = plugin.Get<PluginEntryPointBase>();
                PluginLog pluginLog = plugin.Get<PluginLog>();

                if (pluginLog.HadError)
                {
                    continue;
                }

                // An exception is logged as an error entry on this plugin's log and the loop
                // continues.
                try
                {
                    entryPoint.InitializeUI();
                    pluginLog.Add("InitializeUI: OK");
                }
                catch (Exception ex)
                {
                    pluginLog.Add(LogItemType.Error, "InitializeUI: Exception:\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Call plugins' CanClose function.
        /// Specifies whether any of the plugin cancels the closing of EvteVia.
        /// </summary>
        public bool CanClose()
        {
            // Asks the enabled, error-free plugins in list order and stops at the first one that
            // returns false, so later plugins are not asked. With no such plugins the result is
            // true.
            foreach (Plugin plugin in plugins)
            {
                PluginRuntimeInfo pluginRPI = plugin.Get<PluginRuntimeInfo>();

                if (!pluginRPI.Enabled)
                    continue;

                PluginEntryPointBase entryPoint = plugin.Get<PluginEntryPointBase>();
                PluginLog pluginLog = plugin.Get<PluginLog>();

                if (pluginLog.HadError)
                {
                    continue;
                }

                try
                {
                    // Only an explicit false vetoes closing; an exception from CanClose is
                    // swallowed and counts as allowing the close.
                    if (!entryPoint.CanClose())
                    {
                        pluginLog.Add("Plugin returned false on the CanClose() call.");
                        return false;
                    }
                }
                catch (Exception)
                {
                }
            }

            // Reached only when no asked plugin returned false.
            return true;
        }

        /// <summary>
        /// Call plugins' Destroy function.
        /// </summary>
        public void BeforeClose()
        {
            // Unlike the other phases, this loop does not check the log's HadError; every enabled
            // plugin gets a Destroy attempt, and any exception is swallowed so the remaining
            // plugins are still called.
            foreach (Plugin plugin in plugins)
            {
                PluginRuntimeInfo pluginRPI = plugin.Get<PluginRuntimeInfo>();

                if (!pluginRPI.Enabled)
                    continue;

                PluginEntryPointBase entryPoint = plugin.Get<PluginEntryPointBase>();
                PluginLog pluginLog = plugin.Get<PluginLog>();

                try
                {
                    // Call the plugins entry point destroy function
                    entryPoint.Destroy();

                    pluginLog.Add("Plugin Destroy() called.");
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Detach the assembly resolve handler.
        /// </summary>
        public void AfterClose()
        {
            // Meant as the final call; after it, assemblies requested by plugins are no longer
            // looked up by this service.
            AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
        }

        #endregion

        #region PluginLifeCycle helpers

        /// <summary>
        /// Load a plugin, setting all internal values.
        /// If the assembly is not loaded yet, it is loaded from the plugin folder.
        /// </summary>
        /// <param name="plugin"></param>
        private void LoadPlugin(Plugin plugin)
        {
            // Fills in a Plugin for the later phases: its installation folder, its loaded
            // assembly, and the resolved info and entry point types in RuntimeCache. Each failure
            // is written to the plugin's log and ends the method early, leaving the remaining
            // components unset.
            if (pluginsSettings == null)
                return;

            PluginRuntimeInfo pluginRPI = plugin.Get<PluginRuntimeInfo>();
            PluginLog pluginLog = plugin.Get<PluginLog>();

            // The folder is derived from the runtime info and the default installation path; an
            // empty result counts as a missing folder.
            string installationPath = PluginHelper.GetPluginFolder(pluginRPI, pluginsSettings.DefaultInstallationPath);

            if (string.IsNullOrEmpty(installationPath))
            {
                pluginLog.Add(LogItemType.Error, "Plugin folder cannot be found.");
                return;
            }

            // Added before the Enabled check, so disabled plugins also carry their installation
            // folder.
            plugin.Add<PluginInstallation>(new PluginInstallation(installationPath));

            // A disabled plugin only gets a PluginInfoBase read from PluginInfo.xml in its folder;
            // no assembly is loaded and no types are resolved.
            if (!pluginRPI.Enabled)
            {
                PluginInfoBase pluginInfo = PluginHelper.LoadPluginInfoFromXML(Path.Combine(installationPath, CPluginInfoFileName));
                if (pluginInfo != null)
                {
                    plugin.Add(pluginInfo);
                    pluginLog.Add(LogItemType.Information, "Plugin is disabled. Plugin info added from the plugin.xml.");
                }
                else
                    pluginLog.Add(LogItemType.Error, "Plugin info cannot be added from the plugin.xml.");

                pluginLog.Add(LogItemType.Information, "Plugin is disabled. Not loading anything further.");
                return;
            }

            // AssemblyName is a file name inside the installation folder; RegisterPlugin stores it
            // with Path.GetFileName.
            string entryAssemblyPath = Path.Combine(installationPath, pluginRPI.AssemblyName);

            if (!File.Exists(entryAssemblyPath))
            {
                pluginLog.Add(LogItemType.Error, "Entry assembly cannot be found at:\n{0}.", entryAssemblyPath);
                return;
            }

            // If the assembly was loaded already, we don't need to load it again
            Assembly assembly = pluginRPI.Assembly;

            // An assembly already stored on the runtime info is reused; otherwise it is loaded
            // from the file and stored back, so later loads of the same entry skip this step.
            if (assembly == null)
            {
                try
                {
                    // Any exception from LoadFile is turned into null, so load failures and a null
                    // result end in the same log entry.
                    assembly = Assembly.LoadFile(entryAssemblyPath);
                }
                catch (Exception)
                {
                    assembly = null;
                }

                if (assembly == null)
                {
                    pluginLog.Add(LogItemType.Error, "Entry assembly cannot be loaded:\n{0}.", entryAssemblyPath);
                    return;
                }

                // Remember assembly
                pluginRPI.Assembly = assembly;
            }

            // The cache is used only if both full type names are present; otherwise the exported
            // types of the assembly are scanned, and that scan sets RuntimeCache only when both
            // types were found.
            if (pluginRPI.RuntimeCache == null || string.IsNullOrEmpty(pluginRPI.RuntimeCache.PluginInfoTypeFullName) ||
                string.IsNullOrEmpty(pluginRPI.RuntimeCache.PluginEntryPointTypeFullName))
            {
                // No runtime cache present, so we need to scan the assembly
                DiscoverPluginAssembly(plugin, assembly);
                // Stops when the plugin's status shows an error during load.
                if (plugin.Status == PluginStatus.ErrorDuringLoad)
                    return;
            }

            // Load plugin info type			
            Type pluginInfoType = assembly.GetType(pluginRPI.RuntimeCache.PluginInfoTypeFullName);
            // Assembly.GetType(string) returns null when no type has that full name, for example
            // after the assembly was rebuilt with the type renamed.
            if (pluginInfoType == null)
            {
                pluginLog.Add(LogItemType.Error, "PluginInfo type cannot be found: {0}.", pluginRPI.RuntimeCache.PluginInfoTypeFullName);
                return;
            }

            // Load plugin entry point type			
            Type pluginEntryPointType = assembly.GetType(pluginRPI.RuntimeCache.PluginEntryPointTypeFullName);
            if (pluginEntryPointType == null)
            {
                pluginLog.Add(LogItemType.Error, "PluginEntryPoint type cannot be found: {0}.", pluginRPI.RuntimeCache.PluginEntryPointTypeFullName);
                return;
            }

            // The resolved Type objects are kept on the cache so ConstructPlugins can create
            // instances without another name lookup.
            pluginRPI.RuntimeCache.PluginInfoType = pluginInfoType;
            pluginRPI.RuntimeCache.PluginEntryPointType = pluginEntryPointType;
        }

        /// <summary>
        /// Returns a new instance of the type, or null when the type is null, has no public
        /// parameterless constructor, or is not a T. For example, a type that declares only a
        /// constructor taking an int gives null from GetConstructor(Type.EmptyTypes), and so null
        /// is returned.
        /// </summary>
        private T CreateInstanceFromType<T>(Type type) where T : class
        {
            if (type == null)
                return null;

            ConstructorInfo constructor = type.GetConstructor(Type.EmptyTypes);
            if (constructor == null)
                return null;

            return constructor.Invoke(null) as T;
        }

        /// <summary>
        /// Analyze a plugin assembly (fill the plugin's runtime cache with the found types).
        /// </summary>
        private void DiscoverPluginAssembly(Plugin plugin, Assembly pluginAssembly)
        {
            // Scans the public, concrete classes of the assembly for subclasses of
            // PluginEntryPointBase and PluginInfoBase. When both kinds are found it stores their
            // full names as a new RuntimeCache; otherwise it logs one error and leaves the cache
            // unchanged.
            PluginRuntimeInfo pi = plugin.Get<PluginRuntimeInfo>();
            PluginLog pluginLog = plugin.Get<PluginLog>();

            string pluginInfoTypeFullName = null;
            string pluginEntryPointTypeFullName = null;

            foreach (Type type in pluginAssembly.GetExportedTypes())
            {
                // Interfaces, value types and abstract base classes cannot be instantiated later,
                // so they are never taken as candidates.
                if (!type.IsClass || type.IsAbstract)
                    continue;

                // A class that derives from both bases is recorded under both names.
                if (typeof(PluginEntryPointBase).IsAssignableFrom(type))
                {
                    if (!String.IsNullOrEmpty(pluginEntryPointTypeFullName))
                    {
                        pluginLog.Add(LogItemType.Error, "PluginDiscovery: Multiple PluginEntryPointBase types found: {0}", type.FullName);
                    }
                    else
                        pluginLog.Add(LogItemType.Information, "PluginDiscovery: PluginEntryPointBase type found: {0}", type.FullName);

                    // With several matches, each one after the first is logged as an error and the
                    // last match found is kept.
                    pluginEntryPointTypeFullName = type.FullName;
                }

                if (typeof(PluginInfoBase).IsAssignableFrom(type))
                {
                    if (!String.IsNullOrEmpty(pluginInfoTypeFullName))
                    {
                        pluginLog.Add(LogItemType.Error, "PluginDiscovery: Multiple PluginInfo types found: {0}", type.FullName);
                    }
                    else
                        pluginLog.Add(LogItemType.Information, "PluginDiscovery: PluginInfo type found: {0}", type.FullName);

                    // Same rule as for the entry point: the last PluginInfoBase match is kept.
                    pluginInfoTypeFullName = type.FullName;
                }
            }

            // The PluginInfo check comes first, so when both types are missing only the PluginInfo
            // error is logged.
            if (string.IsNullOrEmpty(pluginInfoTypeFullName))
            {
                pluginLog.Add(LogItemType.Error, "PluginDiscovery: Plugin assembly is corrupt, PluginInfo type cannot be found.");
            }
            else if (string.IsNullOrEmpty(pluginEntryPointTypeFullName))
            {
                pluginLog.Add(LogItemType.Error, "PluginDiscovery: Plugin assembly is corrupt, PluginEntryPoint type cannot be found.");
            }
            else
                pi.RuntimeCache = new PluginRuntimeCache(pluginInfoTypeFullName, pluginEntryPointTypeFullName);
        }

        /// <summary>
        /// Returns the attribute only when the assembly carries exactly one attribute of type T,
        /// not counting inherited ones; zero or several give null.
        /// </summary>
        private T GetCustomAttributeFromAssembly<T>(Assembly assembly) where T : class
        {
            object[] attributes = assembly.GetCustomAttributes(typeof(T), false);

            // Assert for plugin attribute
            if (attributes.Length != 1)
                return null;

            return attributes[0] as T;
        }

        /// <summary>
        /// Resolves a dependency by simple name. First it tries the requesting assembly's folder
        /// with no extension, then with ".dll" and ".exe". After that, and only while LoadPlugins
        /// is processing a plugin, it tries the same names in that plugin's probing paths.
        /// Returning null leaves the load unresolved.
        /// </summary>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // In these simple phases, try to find the plugin assembly in the plugin directory
            if (args.RequestingAssembly == null)
                return null;

            // Without a requesting assembly there is no folder to search from, so the handler
            // gives up before this point.
            string folder = Path.GetDirectoryName(args.RequestingAssembly.Location);

            // The empty extension is tried first, for files named exactly like the assembly.
            string[] extd = new string[] { "", ".dll", ".exe" };

            for (int i = 0; i < extd.Length; i++)
            {
                // In these simple phases, try to find the plugin assembly in the probing path
                string path = Path.Combine(folder, new AssemblyName(args.Name).Name + extd[i]);

                if (!File.Exists(path))
                    continue;

                Assembly requestedAssembly = Assembly.LoadFrom(path);

                if (requestedAssembly != null)
                    return requestedAssembly;
            }

            // currentlyProcessedPlugin is set only inside the LoadPlugins loop, so loads triggered
            // elsewhere, such as from RegisterPlugin, search the requesting folder only.
            if (currentlyProcessedPlugin == null)
                return null;

            if (currentlyProcessedPlugin.ProbingPaths == null)
                return null;

            // Search inside the probing paths
            foreach (string probingPath in currentlyProcessedPlugin.ProbingPaths)
            {
                for (int i = 0; i < extd.Length; i++)
                {
                    // In these simple phases, try to find the plugin assembly in the probing path
                    string path = Path.Combine(folder, probingPath, new AssemblyName(args.Name).Name + extd[i]);

                    if (!File.Exists(path))
                        continue;

                    Assembly requestedAssembly = Assembly.LoadFrom(path);

                    if (requestedAssembly != null)
                        return requestedAssembly;
                }
            }

            return null;
        }

        #endregion

        #region Plugin Manager functions

        /// <summary>
        /// Installs a zipped plugin package in these steps: read identity and assembly name from
        /// the root PluginInfo.xml, check that every entry lands inside
        /// &lt;DefaultInstallationPath&gt;\&lt;ID string&gt;, and resolve any existing install by
        /// version. Then extract all entries, record them in the installation file, and register
        /// the extracted assembly as installed. A null result list throws ArgumentNullException;
        /// every other problem is reported as a LogItem in result.
        /// </summary>
        public void InstallPlugin(string zenPluginPath, IList<LogItem> result)
        {
            if (result == null)
                throw new ArgumentNullException("result", "The given result list is null.");

            if (string.IsNullOrEmpty(zenPluginPath))
            {
                result.Add(new LogItem(LogItemType.Error, "The given plugin path is empty."));
                return;
            }

            if (!File.Exists(zenPluginPath))
            {
                result.Add(new LogItem(LogItemType.Error, "File not found ont the given plugin path: {0}", zenPluginPath));
                return;
            }

            // Lazy setup, so pluginsSettings is available for the install path and the version
            // check.
            if (configService == null)
                InitializeService();

            // First of all, read the info from the plugin info file
            // Open the zen archive
            ZipStorer zipFile = ZipStorer.Open(zenPluginPath, FileAccess.Read);
            // Read the files' table
            List<ZipStorer.ZipFileEntry> dir = zipFile.ReadCentralDir();

            string tempPluginInfoPath = Path.Combine(Path.GetTempPath(), CTempFolderDir, CPluginInfoFileName);

            PluginIdentity pluginID = null;
            string pluginAssembly = null;

            foreach (ZipStorer.ZipFileEntry entry in dir)
            {
                ZipStorer.ZipFileEntry entr = entry;
                // Exact, case-sensitive match on an entry at the root of the archive; only the
                // first such entry is read, and a package without it ends at the pluginID check.
                if (entr.FilenameInZip == CPluginInfoFileName)
                {
                    // The stream is sized from the entry's FileSize and read twice, once for the
                    // identity and once for the assembly name.
                    using (MemoryStream ms = new MemoryStream((int)entr.FileSize + 3))
                    {
                        zipFile.ExtractFile(entr, ms);
                        pluginID = PluginHelper.LoadPluginIdentityFromXML(ms);
                        pluginAssembly = PluginHelper.LoadPluginAssemblyFromXML(ms);
                    }

                    break;
                }
            }

            if (pluginID == null)
            {
                result.Add(new LogItem(LogItemType.Error, "PluginID cannot be loaded from the PluginInfo.xml."));
                return;
            }

            if (string.IsNullOrEmpty(pluginAssembly))
            {
                result.Add(new LogItem(LogItemType.Error, "Plugin assembly cannot be loaded from the PluginInfo.xml."));
                return;
            }

            // The plugin is installed into its own folder
            string pluginInstallPath = Path.Combine(pluginsSettings.DefaultInstallationPath, pluginID.ToIDString());

            // Every file of the package has to stay inside the plugin folder
            foreach (ZipStorer.ZipFileEntry entr in dir)
            {
                // The check runs over every entry before anything is extracted. For example, with
                // install path <root>\<id>, the entry "..\other\a.dll" resolves to
                // <root>\other\a.dll, which does not start with "<root>\<id>\", so the whole
                // install is refused.
                if (!IsPathInsideFolder(Path.Combine(pluginInstallPath, entr.FilenameInZip), pluginInstallPath))
                {
                    zipFile.Dispose();
                    result.Add(new LogItem(LogItemType.Error, "The plugin package contains a file outside of the plugin folder: {0}", entr.FilenameInZip));
                    return;
                }
            }

            // Version rule for an ID that is already configured: same or older installed version,
            // for example installed 1.2 and package 1.3, is uninstalled first; a newer installed
            // version, for example installed 2.0 and package 1.3, stops the install.
            if (pluginsSettings.ContainsPluginInfo(pluginID.ID))
            {
                PluginRuntimeInfo installedPlugin = pluginsSettings.GetPluginInfo(pluginID.ID);

                if (installedPlugin.PluginID.Version <= pluginID.Version)
                {
                    result.Add(new LogItem(LogItemType.Warning, "The plugin is already installed. Trying to uninstall."));

                    // The outcome of UninstallPlugin is not checked; its messages go into the same
                    // result list and the install continues.
                    UninstallPlugin(installedPlugin.PluginID.ID, result);
                }
                else
                {
                    result.Add(new LogItem(LogItemType.Error, "The plugin with a bigger version is already installed. Please uninstall it manually first."));
                    return;
                }
            }

            List<string> installedFiles = new List<string>();

            // Now, the plugin is not installed yet, so we can install it :)

            // Everything is seems good, so extract the files to the intended plugin path
            foreach (ZipStorer.ZipFileEntry entr in dir)
            {
                // Entry names are combined under the plugin folder, so the archive's directory
                // structure is reproduced there.
                string targetPath = Path.Combine(pluginInstallPath, entr.FilenameInZip);

                zipFile.ExtractFile(entr, targetPath);

                // Every extracted path is collected for the installation record and for locating
                // the assembly below.
                installedFiles.Add(targetPath);
            }

            // Close the file
            zipFile.Dispose();
            zipFile = null;

            // Save installation file
            SavePluginInstallationXml(installedFiles, pluginInstallPath);

            // Find the plugin's assembly
            string fullPathToAssembly = null;

            foreach (string file in installedFiles)
            {
                // Takes the first extracted path, in archive order, whose text ends with the
                // assembly name from PluginInfo.xml.
                if (file.EndsWith(pluginAssembly))
                {
                    fullPathToAssembly = file;
                    break;
                }
            }

            if (fullPathToAssembly == null)
            {
                result.Add(new LogItem(LogItemType.Error, "Plugin assembly cannot be found in the installed files."));
                return;
            }

            // Register
            if (RegisterPlugin(fullPathToAssembly, true, result))
                result.Add(new LogItem(LogItemType.Information, "Plugin successfully installed."));
        }

        /// <summary>
        /// Removes an installed plugin. A configured, installed plugin is set to Uninstalling, the
        /// config is marked dirty and a loaded instance is flagged Uninstalled. Its recorded files
        /// are then deleted, and on success the entry is removed from the config and ends as
        /// Uninstalled. Registered-only plugins are refused here and must be unregistered instead.
        /// </summary>
        public void UninstallPlugin(Guid pluginID, IList<LogItem> result)
        {
            // Passed to UnregisterPlugin so it treats this call as an uninstall rather than a
            // plain unregister.
            const bool pluginUninstallation = true;

            if (configService == null)
                InitializeService();

            if (!pluginsSettings.ContainsPluginInfo(pluginID))
            {
                result.Add(new LogItem(LogItemType.Error, "The given plugin ID cannot be found. It might be already uninstalled."));
                return;
            }

            PluginRuntimeInfo pluginRTI = pluginsSettings.GetPluginInfo(pluginID);

            if (pluginRTI.InstallationStatus == PluginInstallationStatus.Registered)
            {
                result.Add(new LogItem(LogItemType.Error, "The given plugin is registered only. It can only be unregistered."));
                return;
            }

            if (pluginRTI.InstallationStatus == PluginInstallationStatus.Installed)
            {
                // Change the status of the plugin so next time the plugin loaded on startup, it gets unregistered.
                pluginRTI.InstallationStatus = PluginInstallationStatus.Uninstalling;

                // Marks the config that owns the plugins section as changed, so the new
                // Uninstalling status is part of what gets saved.
                pluginsSettings.Parent.SetDirty();

                Plugin plugin = this.FindPluginByID(pluginRTI.PluginID);
                if (plugin != null)
                    plugin.StatusUpdate = PluginStatusUpdateType.Uninstalled;
            }

            // If any file is locked or cannot be opened, nothing is deleted and the entry keeps
            // its Uninstalling status, which is the status FinishPluginLifecycle looks for when
            // starting the external uninstaller.
            if (!this.RemovePluginFiles(pluginRTI, result))
                return;
            
            // The uninstallation might be only a part of upgrade to a newer version, which might contain different directory structure.
            // In that case, the plugin should remain registered, until the process exits, and then the PluginManager will check if
            // it is only a partial uninstall, and removes it only if there are no pending installs.
            if (pluginRTI.InstallationStatus == PluginInstallationStatus.Uninstalling)
            {
                if (UnregisterPlugin(pluginID, pluginUninstallation, result))
                {
                    // Set after UnregisterPlugin, because that call itself sets the status to
                    // Uninstalling.
                    pluginRTI.InstallationStatus = PluginInstallationStatus.Uninstalled;
                    result.Add(new LogItem(LogItemType.Information, "Plugin successfully uninstalled."));
                }
            }
            else
                result.Add(new LogItem(LogItemType.Information, "Plugin uninstalled, but not removed from the config, becuase the upgrade is pending."));
        }

        /// <summary>
        /// Deletes the Cache and Uninstallable files recorded for the plugin in two passes. First
        /// every existing file must open for exclusive write access, and any failure returns false
        /// before anything is deleted. Then files are deleted and their now-empty folders removed,
        /// with failures only reported as warnings, and the method returns true.
        /// </summary>
        private bool RemovePluginFiles(PluginRuntimeInfo pluginRTI, IList<LogItem> result)
        {
            string installationDir = PluginHelper.GetPluginFolder(pluginRTI, pluginsSettings.DefaultInstallationPath);

            PluginInstallation installation = new PluginInstallation(installationDir);

            IEnumerable<string> uninstallableFiles = installation.GetFilteredFiles(
                (PluginInstallation.File f) =>
                    (f.Type == PluginInstallation.FileType.Cache ||
                    f.Type == PluginInstallation.FileType.Uninstallable));

            // First of all, try to open all the files in write mode
            foreach (string file in uninstallableFiles)
            {
                if (!File.Exists(file))
                    continue;

                try
                {
                    // FileShare.None fails while any other handle to the file is open; the stream
                    // is closed at once and the file content is not changed.
                    FileStream fs = File.Open(file, FileMode.Open, FileAccess.Write, FileShare.None);
                    fs.Close();
                    fs = null;
                }
                catch (IOException)
                {
                    result.Add(new LogItem(LogItemType.Error, "The file cannot be opened: {0}, most likely it is loced by another process.", file));
                    return false;
                }
                catch (UnauthorizedAccessException)
                {
                    result.Add(new LogItem(LogItemType.Error, "The file cannot be opened: {0}, unauthorized.", file));
                    return false;
                }
                catch (Exception ex)
                {
                    result.Add(new LogItem(LogItemType.Error, "The file cannot be opened: {0}, unknown reason: {1}.", file, ex.Message));
                    return false;
                }
            }

            // Now delete them
            List<string> folders = new List<string>();
            foreach (string file in uninstallableFiles)
            {
                try
                {
                    if (File.Exists(file))
                        File.Delete(file);

                    // A folder is recorded only after its file was deleted or found missing; a
                    // failed delete skips this step through the catch.
                    string path = Path.GetDirectoryName(file);
                    if (!folders.Contains(path))
                        folders.Add(path);
                }
                catch
                {
                    result.Add(new LogItem(LogItemType.Warning, "The file cannot be deleted: {0}.", file));
                }
            }

            // And folders
            int count = folders.Count;
            // Non-recursive deletes only succeed on empty folders, so passes repeat until a pass
            // removes nothing. For example, with folders [P, P\sub], pass one fails on P and
            // deletes P\sub; pass two deletes the now empty P. Folders that held no recorded file
            // directly are never tried.
            while (count > 0)
            {
                for (int i = 0; i < folders.Count; )
                {
                    string path = folders[i];
                    try
                    {
                        Directory.Delete(path, false);
                        folders.RemoveAt(i);
                    }
                    catch (Exception)
                    {
                        i++;
                    }
                }

                // A pass that deleted no folder would give the same result again, so the loop
                // stops.
                if (count == folders.Count) // no files removed in this cycle, so stop
                    break;
                else
                    count = folders.Count;
            }

            // Whatever is still listed could not be deleted and is reported as a warning; the
            // method still returns true.
            foreach (string path in folders)
            {
                result.Add(new LogItem(LogItemType.Warning, "The folder cannot be deleted: {0}.", path));
            }

            return true;
        }

        /// <summary>
        /// Compares full paths after Path.GetFullPath resolves segments such as "..", ignoring
        /// case. The separator appended to the folder stops a sibling from matching: for folder
        /// &lt;root&gt;\A, the path &lt;root&gt;\AB\x.dll starts with "&lt;root&gt;\A" but not with
        /// "&lt;root&gt;\A\", so it is rejected.
        /// </summary>
        private static bool IsPathInsideFolder(string path, string folder)
        {
            string fullFolder = Path.GetFullPath(folder);
            if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                fullFolder += Path.DirectorySeparatorChar;

            return Path.GetFullPath(path).StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Writes an installation record for the plugin folder with every extracted path marked as
        /// installed; a null list or empty folder path saves nothing.
        /// </summary>
        private void SavePluginInstallationXml(List<string> installedFiles, string pluginTargetBasePath)
        {
            if (string.IsNullOrEmpty(pluginTargetBasePath) || installedFiles == null)
                return;

            PluginInstallation installation = new PluginInstallation(pluginTargetBasePath);

            foreach (string file in installedFiles)
                installation.AddInstalled(file);

            installation.Save();
        }

        /// <summary>
        /// Adds a plugin assembly to the config. The assembly must load and carry exactly one
        /// ZenPluginAttribute; the identity is the attribute's PluginID plus the assembly version.
        /// An entry with the same ID is replaced only by an equal or newer version. The entry is
        /// added only if a trial LoadPlugin logs no error; the outcome is also reported in result.
        /// </summary>
        public bool RegisterPlugin(string assemblyPath, bool installed, IList<LogItem> result)
        {
            if (configService == null)
                InitializeService();

            // Any exception from LoadFile is turned into null and reported as a load failure.
            Assembly assembly = null;
            try
            {
                assembly = Assembly.LoadFile(assemblyPath);
            }
            catch (Exception)
            {
                assembly = null;
            }

            if (assembly == null)
            {
                result.Add(new LogItem(LogItemType.Error, "Cannot load assembly: {0}", assemblyPath));
                return false;
            }

            ZenPluginAttribute pluginAssemblyAttribute = this.GetCustomAttributeFromAssembly<ZenPluginAttribute>(assembly);
            if (pluginAssemblyAttribute == null)
            {
                result.Add(new LogItem(LogItemType.Error, "The given assembly is not a valid Zen Plugin: {0}", assemblyPath));
                return false;
            }

            PluginIdentity pluginIdentity = new PluginIdentity(pluginAssemblyAttribute.PluginID, assembly.GetName().Version);
            PluginRuntimeInfo pluginRTI = new PluginRuntimeInfo(pluginIdentity);
            pluginRTI.Assembly = assembly;
            // installed decides which removal path applies later: Installed entries go through
            // UninstallPlugin, Registered ones through UnregisterPlugin only.
            pluginRTI.InstallationStatus = installed ? PluginInstallationStatus.Installed : PluginInstallationStatus.Registered;
            pluginRTI.AssemblyName = Path.GetFileName(assemblyPath);

            // An assembly outside the default installation path gets its own folder as a probing
            // path, so the resolver can find its dependencies there; the test is a plain string
            // prefix check.
            if (!assemblyPath.StartsWith(pluginsSettings.DefaultInstallationPath))
                pluginRTI.ProbingPaths = new string[] { Path.GetDirectoryName(assemblyPath) };

            // If the plugin is already installed, we override
            if (pluginsSettings.ContainsPluginInfo(pluginIdentity.ID))
            {
                PluginRuntimeInfo pluginRTI2 = pluginsSettings.GetPluginInfo(pluginIdentity.ID);

                // For example, registering 1.3 over 1.2 or 1.3 removes the old entry, while
                // registering 1.1 over 1.3 leaves the existing entry as it is.
                if (pluginIdentity.Version >= pluginRTI2.PluginID.Version)
                    // override only if version is equal or greater
                    pluginsSettings.RemovePlugin(pluginRTI2.PluginID.ID);
            }

            // Now the plugin should be really free to add to the config
            Plugin plug = new Plugin();
            plug.Add<PluginRuntimeInfo>(pluginRTI);
            plug.Add<PluginIdentity>(pluginRTI.PluginID);
            plug.Add<PluginLog>(new PluginLog());

            // Load plugin. This step is needed to generate RuntimeCache which is needed for the plugins section
            // to be serialized correctly.
            LoadPlugin(plug);

            // Only a load without logged errors puts the plugin into the config; otherwise it is
            // reported as not loadable and false is returned.
            if (!plug.Get<PluginLog>().HadError)
            {
                pluginsSettings.AddPluginInfo(plug);
                result.Add(new LogItem(LogItemType.Information, "Plugin successfully added to the plugins config."));
                return true;
            }
            else
            {
                result.Add(new LogItem(LogItemType.Error, "Plugin cannot be loaded."));
                return false;
            }
        }

        /// <summary>
        /// Removes a plugin's config entry and returns whether it did. With Installed status and
        /// uninstallation false it refuses, pointing to uninstall; with Registered status and
        /// uninstallation true it refuses, since files of a registered plugin stay in place. Other
        /// combinations, such as Registered and false or Uninstalling and either value, remove the
        /// entry.
        /// </summary>
        public bool UnregisterPlugin(Guid pluginID, bool uninstallation, IList<LogItem> result)
        {
            if (configService == null)
                InitializeService();

            if (!pluginsSettings.ContainsPluginInfo(pluginID))
            {
                result.Add(new LogItem(LogItemType.Error, "The given plugin ID cannot be found. It might be already unregistered."));
                return false;
            }

            PluginRuntimeInfo pi = pluginsSettings.GetPluginInfo(pluginID);

            // Guards against a null entry even after ContainsPluginInfo reported the ID as
            // present.
            if (pi == null)
            {
                result.Add(new LogItem(LogItemType.Error, "The given plugin ID cannot be found. It might be already unregistered."));
                return false;
            }

            if (pi.InstallationStatus == PluginInstallationStatus.Installed && !uninstallation)
            {
                result.Add(new LogItem(LogItemType.Error, "The given plugin is installed. Use uninstall instead of unregister."));
                return false;
            }

            if (pi.InstallationStatus == PluginInstallationStatus.Registered && uninstallation)
            {
                result.Add(new LogItem(LogItemType.Warning, "The given plugin is registered only. It will be unregistered only, files will remain intact."));
                return false;
            }

            pluginsSettings.RemovePlugin(pluginID);
            // The status is changed on the runtime info after it was taken out of the settings; a
            // loaded Plugin found by ID is flagged Uninstalled.
            pi.InstallationStatus = PluginInstallationStatus.Uninstalling;

            result.Add(new LogItem(LogItemType.Information, "Plugin successfully removed from the plugins config."));

            Plugin plugin = this.FindPluginByID(pi.PluginID);
            if (plugin != null)
                plugin.StatusUpdate = PluginStatusUpdateType.Uninstalled;

            return true;
        }

        /// <summary>
        /// Turns a plugin on or off in the config and tracks the net pending change in
        /// StatusUpdate. A request that matches the current state only logs a warning and leaves
        /// the config untouched. A null plugin is ignored, and a missing log is created so the
        /// outcome can always be recorded.
        /// </summary>
        public void EnablePlugin(Plugin plugin, bool enable)
        {
            if (plugin == null)
                return;

            if (configService == null)
                InitializeService();

            PluginLog pluginLog = plugin.Get<PluginLog>();

            if (pluginLog == null)
            {
                pluginLog = new PluginLog();
                plugin.Add<PluginLog>(pluginLog);
            }

            PluginRuntimeInfo pluginRTI = plugin.Get<PluginRuntimeInfo>();
            // Checked before anything changes, so repeated calls do not mark the config dirty.
            if (pluginRTI.Enabled == enable)
            {
                pluginLog.Add(LogItemType.Warning, "The given plugin is already {0}.", enable ? "enabled" : "disabled");
                return;
            }

            pluginRTI.Enabled = enable;
            pluginsSettings.Parent.SetDirty();

            // Opposite changes cancel out. For example, StatusUpdate None becomes Disabled when
            // the plugin is disabled, then returns to None when it is enabled again. Values such
            // as Uninstalled are left as they are.
            if (enable)
            {
                if (plugin.StatusUpdate == PluginStatusUpdateType.None)
                    plugin.StatusUpdate = PluginStatusUpdateType.Enabled;
                else if (plugin.StatusUpdate == PluginStatusUpdateType.Disabled)
                    plugin.StatusUpdate = PluginStatusUpdateType.None;
            }
            else
            {
                if (plugin.StatusUpdate == PluginStatusUpdateType.None)
                    plugin.StatusUpdate = PluginStatusUpdateType.Disabled;
                else if (plugin.StatusUpdate == PluginStatusUpdateType.Enabled)
                    plugin.StatusUpdate = PluginStatusUpdateType.None;
            }

            pluginLog.Add(LogItemType.Information, "The given plugin is successfully {0}.", enable ? "enabled" : "disabled");
        }

        /// <summary>
        /// Meant to run at the end of the lifecycle; for each loaded plugin whose status is
        /// Uninstalling it launches the external uninstaller and ignores whether the launch
        /// succeeded.
        /// </summary>
        public void FinishPluginLifecycle()
        {
            foreach (Plugin plugin in plugins)
            {
                PluginRuntimeInfo pluginRTI = plugin.Get<PluginRuntimeInfo>();

                if (pluginRTI.InstallationStatus == PluginInstallationStatus.Uninstalling)
                    StartUninstallProcess(pluginRTI.PluginID);
            }
        }

        /// <summary>
        /// Looks for PluginManager.exe beside the assembly containing this class and starts it
        /// hidden with the arguments "/uninstall &lt;ID string&gt; /w". A missing executable
        /// returns false without starting anything; otherwise the result of Process.Start is
        /// returned.
        /// </summary>
        private bool StartUninstallProcess(PluginIdentity pluginID)
        {
            string currentProcessFolder = Path.GetDirectoryName(typeof(PluginService).Assembly.Location);
            string pluginManagerExe = Path.Combine(currentProcessFolder, "PluginManager.exe");

            if (!File.Exists(pluginManagerExe))
                return false;

            Process ipc = new Process()
            {
                StartInfo = new ProcessStartInfo()
                {
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    FileName = pluginManagerExe,
                    Arguments = string.Format("/uninstall {0} /w", pluginID.ToIDString())
                }
            };

            return ipc.Start();
        }

        #endregion

        #region IPluginService

        /// <summary>
        /// Gets a list of all previously loaded plugins.
        /// </summary>
        public IEnumerable<Plugin> Plugins { get { return plugins; } }

        /// <summary>
        /// Returns the first loaded plugin whose identity has the same ID, ignoring version, or
        /// null for a null identity or no match. Every entry created by LoadPlugins has a
        /// PluginIdentity component.
        /// </summary>
        public Plugin FindPluginByID(PluginIdentity pluginID)
        {
            if (pluginID == null)
                return null;

            // Try to find given plugin in the loaded plugins
            foreach (Plugin plugin in plugins)
            {
                PluginIdentity plgID = plugin.Get<PluginIdentity>();

                // Compare the plugin index, because the plugin can be upgraded, and the version might not match, only ID
                if (plgID.ID == pluginID.ID)
                    return plugin;
            }

            return null;
        }

        #endregion
    }
}
