/*
 * Builds the engine's shared service registry, fills it at startup and tears parts of it down at
 * exit. Initialize first registers every service in the static Services store. Each later step
 * fetches services back by interface and adds domains, task handlers, serializers, config files,
 * operation options and bookmark behaviors to them. InitBookmarkService runs last and uses the
 * serializer and config services already in place. After configuration is loaded,
 * InitializeAfterConfigLoad hooks the WinForms idle event and registers recurring idle calls. Stop
 * destroys the idle manager, finishes the plugin lifecycle and may start an update installation.
 */
using System;
using Engine.Configuration;
using Engine.DomainSystem;
using Engine.Tasks;
using System.Windows.Forms;
using Engine.Operations;
using Engine.Operations.Convert;
using Engine.Plugins;
using Engine.Plugins.Config;
using Engine.WindowsChangeSource;
using Engine.DataItems;
using Engine.DataItems.Zip;
using Engine.ApplicationUpdate;
using Engine.Tasks.TaskHandlers;
using Engine.Bookmark;

namespace Engine
{
    /// <summary>
    /// Engine HQ, stations registered:
    /// - Config service and Serialize service
    /// 
    /// </summary>
    public static class EngineHQ
    {
        private static LazyInitServiceCreateCall<IBookmarkService> bookmarkServiceCreation;
        private static LazyInitServiceCreateCall<IBufferService> bufferServiceCreation;
        private static LazyInitServiceCreateCall<IFolderSizeCache> folderSizeCacheCreation;
        private static LazyInitServiceCreateCall<IIconCache> iconCacheCreation;

        private static Action stopCore;
        private static Action installUpdateIfNecessaryCore;
        private static Action uninitializeBookmarkServiceCore;
        private static Action stopEngineProxyCore;

        /// <summary>
        /// initializes all services and stations of the engine
        /// (UI only initializations and heavyweight services are not initialized at this moment
        /// </summary>
        public static void Initialize()
        {
            // InstallServices must run first: every later step resolves its service through
            // Services.Get, and those services are registered only there.
            InstallServices();

            RegisterDomains();
            RegisterTaskHandlers();
            // Config files and their sections are added here, before AddConvertOperationProcessors
            // adds its own section to the main settings.
            RegisterConfigSerializers();
            AddDefaultOperationOptions();
            AddConvertOperationProcessors();

            // Runs after the general serializers are registered; it adds bookmark-specific
            // serializers and behaviors to the same services and then initializes the bookmark
            // service.
            InitBookmarkService();
        }

        public static void InitializeAfterPluginLoad()
        {
            DriveItem.ResetItems();
        }

        public static void InitializeAfterConfigLoad()
        {
            // The registered bookmark service must be a concrete BookmarkService: with any other
            // implementation the as-cast yields null and the next line throws a
            // NullReferenceException.
            BookmarkService bookmarkService = Services.Get<IBookmarkService>() as BookmarkService;
            bookmarkService.InitializeAfterConfigLoad();

            // Application.Idle is raised whenever the WinForms message queue becomes empty, so
            // OnIdle drives the idle calls from the UI thread; calling this method twice would
            // subscribe the handler twice.
            Application.Idle += new EventHandler(OnIdle);

            // Idle calls are registered only after config load, and one of them saves the
            // configuration that has been loaded by now.
            InitIdleCalls();
        }

        private static void InstallServices()
        {
            // ZenIdentity is registered under its own concrete type rather than under an
            // interface.
            Services.RegisterService<ZenIdentity>(new ZenIdentity());
            #region Notification Service
            Services.RegisterService<INotificationService>(new NotificationService());
            #endregion

            // Idle service
            #region Idle service
            IdleService idle = new IdleService();
            // One IdleService instance is registered under both interfaces: IIdleService is used
            // to register idle calls and IIdleServiceManager to run and destroy them, so both
            // lookups return the same object and share its state.
            Services.RegisterService<IIdleService>(idle);
            Services.RegisterService<IIdleServiceManager>(idle);
            #endregion

            // config service
            #region Config Service and Serialize Service
            ConfigService configService = new ConfigService();
            // A single ConfigService backs the config, serializer and special-folder interfaces;
            // RegisterConfigSerializers relies on this when it casts the ISpecialFolderService
            // lookup back to ConfigService.
            Services.RegisterService<IConfigService>(configService);
            Services.RegisterService<IConfigSerializerService>(configService);
            Services.RegisterService<ISpecialFolderService>(configService);
            #endregion Config Service and Serialize Service

            #region Domain Service
            IDomainService domainService = new DomainService();
            Services.RegisterService<IDomainService>(domainService);
            #endregion Domain Service

            #region Task Service
            ITaskService taskService = new TaskService();
            Services.RegisterService<ITaskService>(taskService);
            #endregion

            // Operation service
            #region Action Service
            ActionService actionService = new ActionService();
            Services.RegisterService<IActionService>(actionService);
            #endregion Action Service

            #region Operation Service
            IOperationService operationService = new OperationService();
            Services.RegisterService<IOperationService>(operationService);
            #endregion Operation Service

            #region Plugin service
            // The plugin service is likewise one object under three interfaces, so the lifecycle
            // call made through IPluginManagerService in Stop acts on the same instance that the
            // other two interfaces return.
            PluginService pluginService = new PluginService();
            Services.RegisterService<IPluginLifecycleService>(pluginService);
            Services.RegisterService<IPluginManagerService>(pluginService);
            Services.RegisterService<IPluginService>(pluginService);
            #endregion Plugin Service

            #region WindowsChangeEventSource
            // The same object serves as the change event source and as its initializer.
            WindowsChangeEventSource windowsChangeEventSource = new WindowsChangeEventSource();
            Services.RegisterService<IWindowsChangeEventSource>(windowsChangeEventSource);
            Services.RegisterService<IWindowsChangeServiceInitializer>(windowsChangeEventSource);
            #endregion
           

            // Lazy creation services
            #region Bookmark Service
            Services.RegisterLazyService<IBookmarkService>(() => new BookmarkService());
            #endregion 

            #region BufferService
            // These services are registered as factory delegates rather than as already-built
            // instances, unlike the services above.
            Services.RegisterLazyService<IBufferService>(() => new BufferService());
            #endregion BufferService

            #region FolderSizeCache
            Services.RegisterLazyService<IFolderSizeCache>(() => new FolderSizeCache());
            #endregion FolderSizeCache

            #region IconCache service
            Services.RegisterLazyService<IIconCache>(() => new IconCache());
            #endregion IconCache service

            // Factory objects are registered here, not instances or delegates.
            Services.RegisterServiceFactory(new ApplicationUpdateServiceFactory());
            Services.RegisterServiceFactory(new Engine.ApplicationUpdate.WebAccess.WebContactFactory());
        }

        

        /// <summary>
        /// Shutdown order: idle calls are destroyed first, then plugins finish their lifecycle, and
        /// only then is an update installation considered, so any install starts after the other
        /// shutdown work.
        /// </summary>
        public static void Stop()
        {
            // idle service        
            #region Idle service
            IIdleServiceManager idleManager = Services.Get<IIdleServiceManager>();
            idleManager.Destroy();
            #endregion 

            // plugin service           
            #region Plugin service
            IPluginManagerService pluginManager = Services.Get<IPluginManagerService>();
            pluginManager.FinishPluginLifecycle();
            #endregion

            InstallUpdateIfNecessary();
        }

        private static void RegisterDomains()
        {
            // domains
            #region Domain system init
            IDomainService domainService = Services.Get<IDomainService>();
            // Registers the two built-in domains, the Windows file system and zip archives.
            domainService.RegisterDomain(new WindowsFSDomain());
            domainService.RegisterDomain(new ZipDomain());
            #endregion domain system init
        }

        private static void RegisterTaskHandlers()
        {
            // tasks
            #region Built in Tasks
            ITaskService taskService = Services.Get<ITaskService>();
            // Seven built-in handlers are registered, one per task kind named by its handler
            // class.
            taskService.RegisterHandler(new DeleteHandler());
            taskService.RegisterHandler(new RenameHandler());
            taskService.RegisterHandler(new CreateHandler());
            taskService.RegisterHandler(new RunItemHandler());
            taskService.RegisterHandler(new MoveHandler());
            taskService.RegisterHandler(new CopyHandler());
            taskService.RegisterHandler(new FunctionHandler());            
            #endregion  Built in Tasks
        }
       

        private static void RegisterConfigSerializers()
        {
            
            IConfigService configService = Services.Get<IConfigService>();
            IConfigSerializerService serializer = Services.Get<IConfigSerializerService>();
            // This lookup returns the same ConfigService instance as configService; the as-cast
            // gives access to the concrete InitializeSpecialFolders call at the end, and another
            // ISpecialFolderService implementation would make it null.
            ConfigService specFolderService = Services.Get<ISpecialFolderService>() as ConfigService;

            #region serializer registrations            

            // Value serializers for primitive and common framework types come first, followed by
            // the enum, plugin and collection serializers.
            serializer.RegisterSerializer(new StringSerializer());
            serializer.RegisterSerializer(new IntSerializer());
            serializer.RegisterSerializer(new UIntSerializer());
            serializer.RegisterSerializer(new BoolSerializer());
            serializer.RegisterSerializer(new CharSerializer());
            serializer.RegisterSerializer(new DoubleSerializer());
            serializer.RegisterSerializer(new FloatSerializer());
            serializer.RegisterSerializer(new PointSerializer());
            serializer.RegisterSerializer(new SizeSerializer());
            serializer.RegisterSerializer(new ColorSerializer());
            serializer.RegisterSerializer(new RectangleSerializer());            
            serializer.RegisterSerializer(new TimeSpanSerializer());
            serializer.RegisterSerializer(new DateTimeSerializer());
            serializer.RegisterSerializer(new VersionSerializer());            

            #endregion            

            #region enum serializer registration
            serializer.RegisterSerializer(new UpdateFrequencySerializer());
            serializer.RegisterSerializer(new UpdateMannerSerializer());
            serializer.RegisterSerializer(new PluginInstallationStatusSerializer());
            serializer.RegisterSerializer(new PluginLoadSecuritySerializer());
            #endregion enum serializer registration

            #region plugin serializer registrations
            serializer.RegisterSerializer(new PluginRuntimeInfoSerializer());

            #endregion plugin serializer registrations

            #region array/list serializers
            serializer.RegisterSerializer(new ArraySerializer());
            serializer.RegisterSerializer(new ListSerializer());
            serializer.RegisterSerializer(new DictionarySerializer());
            #endregion

            // config file
            #region configfiles registrations
            const string CONFIG_FILE_MAIN_NAME = "EvteVia.Settings.config";
            // The main settings file holds the global and application update sections;
            // InstallUpdateIfNecessary later looks up ApplicationUpdateSection under the name
            // "ApplicationUpdate".
            ConfigFile mainConfigFile = new ConfigFile(CONFIG_FILE_MAIN_NAME);
            configService.AddConfigFile(mainConfigFile);

            // config sections
            #region config sections registrations
            mainConfigFile.AddConfigSection(new GlobalSection());
            mainConfigFile.AddConfigSection(new ApplicationUpdateSection());
            #endregion         
            #endregion

            //additional config file
            #region additional configfiles registrations
            const string CONFIG_FILE_PLUGINS_NAME = "EvteVia.Plugins.config";
            // Plugin settings are kept in a separate file that holds only the plugins section.
            ConfigFile additionalConfigFile = new ConfigFile(CONFIG_FILE_PLUGINS_NAME);
            configService.AddConfigFile(additionalConfigFile);

            // config sections
            #region config sections registrations
            additionalConfigFile.AddConfigSection(new PluginsSection());
            #endregion
            #endregion

            // init special folder service
            specFolderService.InitializeSpecialFolders();
        }
        

        private static void AddDefaultOperationOptions()
        {
            IOperationService operationService = Services.Get<IOperationService>();
            
            // Each operation type gets one default options object; nine types are covered here,
            // and ConvertOperation gets its defaults in AddConvertOperationProcessors.
            operationService.AddDefaultOptionsFor<SelectionEnumeratorOperation>(new SelectionEnumeratorOperationOptions());
            operationService.AddDefaultOptionsFor<CopyOperation>(new CopyOperationOptions());
            operationService.AddDefaultOptionsFor<MoveOperation>(new MoveOperationOptions());
            operationService.AddDefaultOptionsFor<DeleteOperation>(new DeleteOperationOptions());
            operationService.AddDefaultOptionsFor<FolderLoadOperation>(new FolderLoadOperationOptions());
            operationService.AddDefaultOptionsFor<BareViewLoadOperation>(new BareViewLoadOperationOptions());
            operationService.AddDefaultOptionsFor<ItemCreatorOperation>(new ItemCreatorOperationOptions());
            operationService.AddDefaultOptionsFor<RenameOperation>(new RenameOperationOptions());
            operationService.AddDefaultOptionsFor<LoopOperation>(new LoopOperationOptions());
        }

        /// <summary>
        /// Adds the convert section to the main settings and registers the file list processor
        /// with its evaluators.
        /// </summary>
        private static void AddConvertOperationProcessors()
        {
            ConvertOperationOptionsSection convertProcessorSettings = new ConvertOperationOptionsSection();
            IConfigService cfgService = Services.Get<IConfigService>();
            // The same section object is added to the main settings and passed as
            // ConvertOperation's default options, so whatever values the config system loads into
            // it are the defaults the operation sees.
            cfgService.MainSettings.AddConfigSection(convertProcessorSettings);
            IOperationService os = Services.Get<IOperationService>();
            os.AddDefaultOptionsFor<ConvertOperation>(convertProcessorSettings);

            // The five evaluators for name, path, size, date and attributes are registered on the
            // static FileListProcessor before the processor type itself is registered with
            // ConvertOperation.
            FileListProcessor.RegisterDataEvaluator(new FileListItemDataEvaluator_Name());
            FileListProcessor.RegisterDataEvaluator(new FileListItemDataEvaluator_Path());
            FileListProcessor.RegisterDataEvaluator(new FileListItemDataEvaluator_Size());
            FileListProcessor.RegisterDataEvaluator(new FileListItemDataEvaluator_Date());
            FileListProcessor.RegisterDataEvaluator(new FileListItemDataEvaluator_Attributes());

            ConvertOperation.RegisterProcessor<FileListProcessor>();

            #region FileListFormatter section
            FileListFormatterSectionInstaller.Initialize();
            #endregion FileListFormatter section
        }

        private static void InitBookmarkService()
        {
            IConfigSerializerService serializer = Services.Get<IConfigSerializerService>();
            #region Bookmarks
            // Bookmark serializers are registered here rather than in RegisterConfigSerializers,
            // one per item or folder type of bookmarks, associations, history and the selection
            // cache.
            serializer.RegisterSerializer(new BookmarkTypeSerializer());
            serializer.RegisterSerializer(new BookmarkItemSerializer());
            serializer.RegisterSerializer(new BookmarkFolderSerializer());
            serializer.RegisterSerializer(new RootBookmarkFolderSerializer());
            serializer.RegisterSerializer(new PanelBookmarkFolderSerializer());
            serializer.RegisterSerializer(new ToolStripBookmarkFolderSerializer());

            serializer.RegisterSerializer(new AssociationItemSerializer());
            serializer.RegisterSerializer(new AssociationFolderSerializer());

            serializer.RegisterSerializer(new HistoryItemSerializer());
            serializer.RegisterSerializer(new HistoryFolderSerializer());
            
            serializer.RegisterSerializer(new SelectionCacheItemSerializer());
            serializer.RegisterSerializer(new SelectionCacheFolderSerializer());

            IConfigService configService = Services.Get<IConfigService>();
            // HistoryOptions is registered as a section type, not added as a section instance.
            configService.RegisterConfigSectionType(typeof(HistoryOptions));

            // Eleven behaviors are registered, one for each bookmark item or folder kind, before
            // Initialize is called on the concrete service; the direct cast there throws
            // InvalidCastException if another IBookmarkService implementation is registered.
            IBookmarkService bkService02 = Services.Get<IBookmarkService>();
            bkService02.RegisterBehavior(new BookmarkItemBehavior());
            bkService02.RegisterBehavior(new BookmarkFolderBehavior());
            bkService02.RegisterBehavior(new PanelFolderBehavior());
            bkService02.RegisterBehavior(new ToolStripFolderBehavior());
            bkService02.RegisterBehavior(new AssociationFolderBehavior());
            bkService02.RegisterBehavior(new AssociationItemBehavior());
            bkService02.RegisterBehavior(new RootFolderBehavior());
            bkService02.RegisterBehavior(new HistoryFolderBehavior());
            bkService02.RegisterBehavior(new HistoryItemBehavior());
            bkService02.RegisterBehavior(new SelectionCacheFolderBehavior());
            bkService02.RegisterBehavior(new SelectionCacheItemBehavior());

            ((BookmarkService)bkService02).Initialize();
            #endregion Bookmarks
        }

        private static void UninitializeBookmarkService()
        {
            IConfigSerializerService serializer = Services.Get<IConfigSerializerService>();
            #region Bookmarks
            serializer.UnregisterSerializer(typeof(BookmarkFolder));
            serializer.UnregisterSerializer(typeof(PanelBookmarkFolder));
            serializer.UnregisterSerializer(typeof(RootBookmarkFolder));
            serializer.UnregisterSerializer(typeof(ToolStripBookmarkFolder));
            serializer.UnregisterSerializer(typeof(AssociationFolder));

            serializer.UnregisterSerializer(typeof(BookmarkItem));            
            serializer.UnregisterSerializer(typeof(BookmarkType));
            serializer.UnregisterSerializer(typeof(AssociationItem));            

            serializer.UnregisterSerializer(typeof(HistoryItem));
            serializer.UnregisterSerializer(typeof(HistoryFolder));

            serializer.UnregisterSerializer(typeof(SelectionCacheItem));
            serializer.UnregisterSerializer(typeof(SelectionCacheFolder));

            IBookmarkService bkService02 = Services.Get<IBookmarkService>();
            bkService02.UnregisterBehavior(typeof(BookmarkItem));
            bkService02.UnregisterBehavior(typeof(BookmarkFolder));
            bkService02.UnregisterBehavior(typeof(PanelBookmarkFolder));
            bkService02.UnregisterBehavior(typeof(ToolStripBookmarkFolder));
            bkService02.UnregisterBehavior(typeof(AssociationFolder));
            bkService02.UnregisterBehavior(typeof(AssociationItem));
            
            bkService02.UnregisterBehavior(typeof(HistoryFolder));
            bkService02.UnregisterBehavior(typeof(HistoryItem));

            bkService02.UnregisterBehavior(typeof(SelectionCacheFolder));
            bkService02.UnregisterBehavior(typeof(SelectionCacheItem));
            #endregion Bookmarks
        }

        private static void InitIdleCalls()
        {
            // IdleService idle calls
            #region IdleService Calls

            IdleCallInfo operationServiceCleanupIdle = new IdleCallInfo("OperationServiceCleanup", delegate
            {
                IOperationService operationService = Services.Get<IOperationService>();
                operationService.Cleanup();
            });
            // A zero suspension lets operation cleanup run on every idle pass, with no wait
            // between runs.
            operationServiceCleanupIdle.SuspendTimeBetweenRuns = TimeSpan.Zero;

            // The folder size and selection cache cleanups set no suspension, so they keep
            // IdleCallInfo's default.
            IdleCallInfo folderSizeCacheCleanupIdle = new IdleCallInfo("FolderSizeCacheCleanup", delegate
            {
                IFolderSizeCache folderSizeCache = Services.Get<IFolderSizeCache>();
                folderSizeCache.Clean();
            });

            IdleCallInfo selectionCacheCleanupIdle = new IdleCallInfo("SelectionCacheCleanup", delegate
            {
                IBookmarkService bs = Services.Get<IBookmarkService>();
                // The behavior comes from the registration in InitBookmarkService; the as-cast
                // yields null if a different behavior type is registered for SelectionCacheFolder.
                SelectionCacheFolderBehavior selCacheBehavior = bs.GetBehaviorFor<SelectionCacheFolder>() as SelectionCacheFolderBehavior;
                selCacheBehavior.CleanupCache(false);
            });

            IdleCallInfo configAutoSave = new IdleCallInfo("ConfigurationsAutoSave", delegate
            {
                IConfigService configService = Services.Get<IConfigService>();
                configService.SaveAll();
            });
            // Autosave waits five minutes between runs, and it runs only through the idle
            // mechanism.
            configAutoSave.SuspendTimeBetweenRuns = TimeSpan.FromMinutes(5);

            IIdleService idleService = Services.Get<IIdleService>();
            idleService.RegisterIdleCall(operationServiceCleanupIdle);
            idleService.RegisterIdleCall(folderSizeCacheCleanupIdle);
            idleService.RegisterIdleCall(selectionCacheCleanupIdle);
            idleService.RegisterIdleCall(configAutoSave);

            // UpdateIdleCallInfo is built without a name or delegate, so its work and timing are
            // defined by that type.
            UpdateIdleCallInfo checkForNewVersion = new UpdateIdleCallInfo();
            idleService.RegisterIdleCall(checkForNewVersion);
            #endregion IdleService Calls

        }

        /// <summary>
        /// The manager is looked up again on every idle event instead of being kept in a field.
        /// </summary>
        private static void OnIdle(object sender, EventArgs args)
        {
            IIdleServiceManager idleManager = Services.Get<IIdleServiceManager>();
            idleManager.RunIdleCalls();
        }

        private static void InstallUpdateIfNecessary()
        {
            IConfigService cfgService = Services.Get<IConfigService>();
            // The section must be found under "ApplicationUpdate"; it is added to the main config
            // file in RegisterConfigSerializers, and a null result would throw on the next line.
            ApplicationUpdateSection updateSection = cfgService.FindSection<ApplicationUpdateSection>("ApplicationUpdate");
            // Only the InstallAtExit manner starts an installation; any other setting ends
            // shutdown without installing. Because Stop calls this last, the installer starts
            // after plugins have finished.
            if (updateSection.InstallUpdateManner == InstallUpdateManner.InstallAtExit)
            {
                IUpdateService updateService = Services.Get<IUpdateService>();
                updateService.StartInstallation();
            }
        }
    }
}
