/*
 * Drives application startup and shutdown in a fixed order. Start moves the engine's life state
 * through Startup, PluginInitialize and UIInitialize, bringing up resources, the engine, plugins,
 * UI and forms, and only then loading settings. Stop reverses this: it notifies plugins, tears
 * down the UI and engine, saves configuration and notifies plugins last.
 */
using System.Windows.Forms;
using Resources;
using Engine;
using Engine.Configuration;
using Engine.Plugins;
using UIControls;
using EvteVia;
using EvteVia.UI;

namespace EvteVia
{
    public static class Lifecycle
    {
        public static void Start()
        {
            Engine.Life.Instance.State = Engine.Life.StateEnum.Startup;
            ResourceHQ.Initialize();
            EngineHQ.Initialize();

            Engine.Life.Instance.State = Engine.Life.StateEnum.PluginInitialize;
            IConfigService configService = Engine.Services.Get<IConfigService>();
            configService.Plugins.Load();
            IPluginLifecycleService pluginService = Engine.Services.Get<IPluginLifecycleService>();
            pluginService.LoadPlugins();
            pluginService.ConstructPlugins();
            EngineHQ.InitializeAfterPluginLoad();

            Engine.Life.Instance.State = Engine.Life.StateEnum.UIInitialize;
            UIHQ.Initialize();
            FormHQ.Initialize();
            pluginService.Initialize();

            // Main settings load only once forms and plugins are initialized, and the startup
            // language is applied right after, ahead of plugin config and UI setup.
            configService.MainSettings.Load();
            FormHQ.SetStartupLanguage();

            pluginService.InitializeConfig();
            pluginService.InitializeUI();

            EngineHQ.InitializeAfterConfigLoad();
            UIHQ.InitializeAfterConfigLoad();
            FormHQ.InitializeAfterConfigLoad();
        }

        public static void Stop()
        {
            IPluginLifecycleService pluginService = Engine.Services.Get<IPluginLifecycleService>();
            pluginService.BeforeClose();
            
            UIHQ.Uninitialize();
            EngineHQ.Stop();

            IConfigService configService = Engine.Services.Get<IConfigService>();
            // Config is saved after the engine stops but before plugins receive AfterClose.
            configService.SaveAll();

            pluginService.AfterClose();
        }
    }
}
