/*
 * Declares three plugin service contracts. The manager installs, registers, enables and uninstalls
 * plugins, collecting messages into a LogItem list the caller supplies. The lifecycle service
 * exposes the load, construct, initialize and close steps, and the lookup service lists plugins
 * and finds one by identity.
 */
using System;
using System.Collections.Generic;

namespace Engine.Plugins
{
    public interface IPluginManagerService
    {
        /// <summary>
        /// Messages are reported by adding entries to the passed list, because this method has no
        /// return value.
        /// </summary>
        void InstallPlugin(string zenPluginPath, IList<LogItem> result);

        void UninstallPlugin(Guid pluginID, IList<LogItem> result);


        bool RegisterPlugin(string assemblyPath, bool installed, IList<LogItem> result);

        bool UnregisterPlugin(Guid pluginID, bool uninstallation, IList<LogItem> result);

        void EnablePlugin(Plugin plugin, bool enable);


        void FinishPluginLifecycle();
    }

    public interface IPluginLifecycleService
    {
        void LoadPlugins();
        void ConstructPlugins();
        void Initialize();
        void InitializeConfig();
        void InitializeUI();
        bool CanClose();
        void BeforeClose();
        void AfterClose();
    }

    public interface IPluginService
    {
        IEnumerable<Plugin> Plugins
        { get; }

        Plugin FindPluginByID(PluginIdentity pluginID);
    }
}
