/*
 * Sets up the UI layer in two phases on top of the engine's service registry. Initialize installs
 * the UI services and then registers renderers, serializers, configuration sections, appearances,
 * toolstrip factories and other objects with them. InitializeAfterConfigLoad runs the remaining
 * steps and opens the shared UI loop operation. Every Register step fetches its service through
 * Engine.Services.Get, so InstallServices has to run before them. The Operation property hands out
 * one LoopOperation, created and started on first read, but only between InitializeAfterConfigLoad
 * and Uninitialize; outside that window it returns null. Uninitialize tears the operation down, so
 * a later start builds a new one.
 */
using Engine.Operations;
using Engine;

using System;

namespace UIControls
{
    /// <summary>
    /// Static and never instantiated, so all state lives in the three fields below and every caller
    /// in the process shares it. The way the gate flag is set and cleared shows the intended
    /// sequence: Initialize, then InitializeAfterConfigLoad, then Uninitialize.
    /// </summary>
    public static class UIHQ
    {
        /// <summary>
        /// Used only to serialize creation of uiOperation inside the Operation getter.
        /// </summary>
        private static object singletonLock = new object();
        /// <summary>
        /// Holds the one UI loop operation. It is null before the first permitted read and after
        /// Uninitialize. It is volatile so the getter's first, unlocked null check reads the
        /// current reference rather than a cached one.
        /// </summary>
        private static volatile LoopOperation uiOperation;
        /// <summary>
        /// Gate for the Operation getter. It is false until InitializeAfterConfigLoad finishes its
        /// last step, and false again after Uninitialize. While it is false the getter returns null
        /// and creates nothing.
        /// </summary>
        private static bool uiOperationAllowed = false;

        #region Op.props
        /// <summary>
        /// Double-checked lazy singleton. The first read with the gate open creates the
        /// LoopOperation under the lock and starts it through the engine's operation service, and
        /// later reads return that same instance. Callers must handle null, which comes back
        /// whenever uiOperationAllowed is false.
        /// </summary>
        public static LoopOperation Operation
        {
            get
            {
                IOperationService opSrv;
                // The gate is tested before the instance, so an operation that already exists is
                // still hidden while the gate is closed.
                if (uiOperationAllowed == false)
                    return null;
                if (uiOperation == null)
                {
                    // The second null check inside the lock stops two threads that both passed the
                    // outer check from creating and starting two operations. The thread that
                    // enters second finds the first one's instance and skips construction.
                    lock (singletonLock)
                        if (uiOperation == null)
                        {
                            uiOperation = new LoopOperation();
                            // MaxIdleTime is set to TimeSpan.Zero on the operation's own options
                            // before StartOperation, so the value is already in place when the
                            // engine first receives the operation.
                            uiOperation.Options.Get<LoopOperationOptions>().MaxIdleTime
                                                 = TimeSpan.Zero;
                            // The operation service is looked up here rather than cached in a
                            // field, and this line runs only when a new instance is being built.
                            opSrv = Engine.Services.Get<IOperationService>();
                            opSrv.StartOperation(uiOperation);
                        }
                }
                return uiOperation;
            }
        }
        #endregion

        /// <summary>
        /// First phase of startup. It installs every UI service and then fills those services with
        /// registrations. It does not open the UI operation, so Operation keeps returning null
        /// until InitializeAfterConfigLoad runs.
        /// </summary>
        public static void Initialize()
        {
            // Must stay first. Each Register method below obtains its service with
            // Engine.Services.Get, and those services exist only once InstallServices has
            // registered them.
            InstallServices();
            // Runs before the feature-specific steps. RegisterToolStripRelatedStuff and
            // RegisterFilePanelColumns later add further serializers and section types to the same
            // configuration services.
            RegisterConfigurationSettings();
            RegisterImageHandlers();
            RegisterPanelTypes();
            // The renderers registered here are the ones the renderer service is told to
            // initialize in InitializeAfterConfigLoad.
            RegisterFilePanelRenderers();
            RegisterDefaultItemTypeAppearances();
            // Registers the bookmark toolstrip factory with IToolStripService before
            // RegisterToolStripRelatedStuff adds the other toolstrip factories to that same
            // service.
            RegisterBookmarkRelatedStuff();
            RegisterToolStripRelatedStuff();
            // Creates the column types and the two column sets that InitializeAfterConfigLoad
            // later passes through EnsureColumnSetSettingsExist.
            RegisterFilePanelColumns();
            RegisterFilePanelOrderTypes();
            RegisterItemDetailsSources();
            RegisterEvaluators();
            RegisterWellKnownExtensionSources();
            RegisterOperationReactionInfoSources();
            RegisterConvertOperationStuff();
            RegisterScrollBarRenderers();
        }

        /// <summary>
        /// Second phase of startup. It completes the file panel column and renderer services,
        /// registers operation presentation options and bookmark history, and adds the main buttons
        /// and default toolstrips. Only after all of that does it open the gate for Operation. It
        /// depends on Initialize having run, since every service it fetches is installed there.
        /// </summary>
        public static void InitializeAfterConfigLoad()
        {
            FilePanelColumnService fpcSrv;
            UIControls.FilePanelControl.Renderer.IFileListViewRendererService
                flvRendererSrv;
            // The as-cast to the concrete class relies on InstallServices having registered a
            // FilePanelColumnService instance. If another implementation were registered under
            // this interface, the cast would yield null.
            fpcSrv = Engine.Services.Get<IFilePanelColumnService>()
                                    as FilePanelColumnService;
            // Works on the service that received the MainFileFolder and SystemRootFolder column
            // sets in RegisterFilePanelColumns.
            fpcSrv.EnsureColumnSetSettingsExist();
            flvRendererSrv = Engine.Services.Get<
                      UIControls.FilePanelControl.Renderer.IFileListViewRendererService>();
            // Called on the same service that got the five item renderers from
            // RegisterFilePanelRenderers during Initialize.
            flvRendererSrv.InitializeRenderers();
            UIControls.Operation.Options.OperationPresentationOptionsFactory.
                                         RegisterOperationPresentationOptions();
            UIControls.Bookmarks.HistoryHelper.Initialize();
            // Main buttons and default toolstrips are added in this phase, not in Initialize. The
            // toolstrip factories whose keys their TypeIDs match were already registered during
            // Initialize.
            RegisterMainButtonsAndDefaultToolStrips();
            // Set last, so Operation can create the UI loop operation only after every other step
            // of both phases has completed.
            uiOperationAllowed = true;
        }

        /// <summary>
        /// Closes the gate first, so Operation returns null from that moment, and then retires the
        /// current operation if one was ever created. Because the field is reset to null, a later
        /// InitializeAfterConfigLoad followed by a read of Operation builds and starts a fresh
        /// LoopOperation.
        /// </summary>
        public static void Uninitialize()
        {
            uiOperationAllowed = false;
            if (uiOperation != null)
            {
                // The old instance gets LetItDie before the reference is dropped. This step is
                // skipped entirely when Operation was never read while the gate was open, since
                // then no instance exists.
                uiOperation.LetItDie();
                uiOperation = null;
            }
        }

        /// <summary>
        /// Registers each UI service under its interface. Fourteen are given as ready instances.
        /// Eight are given as factory delegates, so no object of those types is built by this
        /// method: data item appearance, file panel order, config panel, animation, tooltip, main
        /// button, help button and command line interpreter.
        /// </summary>
        private static void InstallServices()
        {
            Engine.Services.RegisterService<UIControls.IPanelService>(
                new UIControls.PanelService());
            Engine.Services.RegisterService<UIControls.IWindowService>(
                new UIControls.WindowService());
            Engine.Services.RegisterService<UIControls.ToolStrips.IToolStripService>(
                new UIControls.ToolStrips.ToolStripService());
            // Registered as the concrete FilePanelColumnService, which InitializeAfterConfigLoad
            // depends on when it casts the service back to that class.
            Engine.Services.RegisterService<UIControls.IFilePanelColumnService>(
                new UIControls.FilePanelColumnService());
            Engine.Services.RegisterService<UIControls.IImageService>(
                new UIControls.ImageService());
            Engine.Services.RegisterService<UIControls.SpecialPanel.
                                  IEvaluatorService>(
                new UIControls.SpecialPanel.EvaluatorService());
            Engine.Services.RegisterService<UIControls.FilePanelControl.
                                  Renderer.IFileListViewRendererService>(
                new UIControls.FilePanelControl.Renderer.FileListViewRendererService());
            Engine.Services.RegisterService<UIControls.FilePanelControl.
                                  Extension.IItemExtensionSourceService>(
                new UIControls.FilePanelControl.Extension.ItemExtensionSourceService());
            Engine.Services.RegisterService<UIControls.SpecialPanel.
                                  IItemDetailsService>(
                new UIControls.SpecialPanel.ItemDetailsService());
            Engine.Services.RegisterService<UIControls.Operation.
                                  ProblemHandling.ITaskProblemReActionInfoService>(
                new UIControls.Operation.ProblemHandling.TaskProblemReActionInfoService());
            Engine.Services.RegisterService<UIControls.Operation.IConvertProcessUIService>(
                new UIControls.Operation.ConvertProcessUIService());
            // The lambda is stored and the service object is not constructed by this call.
            // RegisterDefaultItemTypeAppearances still fetches this service through Get during
            // Initialize, as RegisterFilePanelOrderTypes and RegisterConfigurationSettings do for
            // two others.
            Engine.Services.RegisterLazyService<UIControls.DataItem.
                                     IDataItemAppearanceService>(
                () => new DataItem.DataItemAppearanceService());
            Engine.Services.RegisterLazyService<UIControls.FilePanelControl.
                                    Order.IFilePanelOrderService>(
                () => new FilePanelControl.Order.FilePanelOrderService());
            Engine.Services.RegisterLazyService<UIControls.Configuration.
                                    IConfigPanelService>(
                () => new Configuration.ConfigPanelService());
            Engine.Services.RegisterLazyService<IAnimationService>(
                () => new AnimationService());
            Engine.Services.RegisterLazyService<ITooltipService>(
                () => new TooltipService());
            Engine.Services.RegisterService<UIControls.Configuration.IFontEditorSerice>(
                new UIControls.Configuration.FontEditorService());
            Engine.Services.RegisterService<UIControls.Bookmarks.IBookmarkUIService>(
                new UIControls.Bookmarks.BookmarkUIService());
            Engine.Services.RegisterService<UIControls.Controls.ScrollBar.
                                                       IScrollBarRendererService>(
                new UIControls.Controls.ScrollBar.ScrollBarRendererService());
            // Within this class, IMainButtonService is fetched only in
            // RegisterMainButtonsAndDefaultToolStrips, which belongs to the second phase.
            Engine.Services.RegisterLazyService<UIControls.ToolStrips.MainButtonBar.
                                     IMainButtonService>(
                () => new ToolStrips.MainButtonBar.MainButtonService());
            Engine.Services.RegisterLazyService<UIControls.ToolStrips.HelpButtonBar.
                                     IHelpButtonService>(
                () => new ToolStrips.HelpButtonBar.HelpButtonService());
            Engine.Services.RegisterLazyService<UIControls.ToolStrips.CommandBar.
                                     ICommandLineInterpreter>(
                () => new ToolStrips.CommandBar.CommandLineInterpreter());
        }

        #region Register stuff
        /// <summary>
        /// Adds BMP and JPG handlers to the image service and registers a matching appearance
        /// object for each of the two.
        /// </summary>
        private static void RegisterImageHandlers()
        {
            IImageService imgSrv;
            imgSrv = Engine.Services.Get<UIControls.IImageService>();
            imgSrv.AddImageHandler(new BMPHandler());
            imgSrv.AddImageHandler(new JPGHandler());
            imgSrv.RegisterAppearanceFor(new BmpHandlerAppearance());
            imgSrv.RegisterAppearanceFor(new JpgHandlerAppearance());
        }

        /// <summary>
        /// Registers one renderer per list item kind: file, folder, drive, system root and current
        /// item. These are the same five kinds that get appearances in
        /// RegisterDefaultItemTypeAppearances. Registration happens in the first phase, and
        /// InitializeRenderers is called on the same service in InitializeAfterConfigLoad.
        /// </summary>
        private static void RegisterFilePanelRenderers()
        {
            FilePanelControl.Renderer.IFileListViewRendererService flvRendererSrv;
            flvRendererSrv = Engine.Services.Get<FilePanelControl.Renderer.
                                                      IFileListViewRendererService>();
            flvRendererSrv.RegisterRenderer(new FilePanelControl.Renderer.FileItemRenderer());
            flvRendererSrv.RegisterRenderer(new FilePanelControl.Renderer.FolderItemRenderer());
            flvRendererSrv.RegisterRenderer(new FilePanelControl.Renderer.DriveItemRenderer());
            flvRendererSrv.RegisterRenderer(new FilePanelControl.Renderer.SystemRootRenderer());
            flvRendererSrv.RegisterRenderer(new FilePanelControl.Renderer.CurrentItemRenderer());
        }

        /// <summary>
        /// Makes UI settings known to the configuration system in stages. Value serializers go to
        /// IConfigSerializerService, section types to RegisterConfigSectionType, and ready section
        /// instances to MainSettings. Settings pages go to IConfigPanelService and font editors to
        /// IFontEditorSerice. Section types are passed as Type objects, while MainSettings receives
        /// objects constructed here.
        /// </summary>
        private static void RegisterConfigurationSettings()
        {
            Engine.Configuration.IConfigService
                    cfgSrv;
            Engine.Configuration.IConfigSerializerService
                    cfgSerializerSrv;
            cfgSrv = Engine.Services.Get<Engine.Configuration.IConfigService>();
            cfgSerializerSrv = Engine.Services.Get<Engine.Configuration.
                                                        IConfigSerializerService>();
            // Registers ten serializers, for values such as image layout, border sides and styles,
            // dash and font styles, pattern colors, order info, form bounds and the scroll bar
            // AutoBool. RegisterFilePanelColumns and RegisterToolStripRelatedStuff add one more
            // each to the same service.
            cfgSerializerSrv.RegisterSerializer(
                    new FilePanelControl.Settings.BackgroundImageLayoutStyleSerializer());
            cfgSerializerSrv.RegisterSerializer(
                    new FilePanelControl.Settings.ColumnHeaderBorderStyleSerializer());
            cfgSerializerSrv.RegisterSerializer(
                    new Configuration.BorderSidesSerializer());
            cfgSerializerSrv.RegisterSerializer(
                    new PatternColorPairSerializer());
            cfgSerializerSrv.RegisterSerializer(
                    new FilePanelControl.Order.OrderInfoSerializer());
            cfgSerializerSrv.RegisterSerializer(
                    new Configuration.BorderStyleSerializer());
            cfgSerializerSrv.RegisterSerializer(
                    new Configuration.DashStyleSerializer());
            cfgSerializerSrv.RegisterSerializer(
                    new Configuration.FontStyleSerializer());
            cfgSerializerSrv.RegisterSerializer(
                new Configuration.MainFormAppearance.FormBoundsForResolutionSerializer());
            cfgSerializerSrv.RegisterSerializer(
                new Controls.ScrollBar.AutoBoolSerializer());
            // Seven section types are registered by Type only, whereas the six sections added to
            // MainSettings below are instantiated in this method.
            cfgSrv.RegisterConfigSectionType(
                    typeof(FilePanelControl.Settings.FileListViewAppearance));
            cfgSrv.RegisterConfigSectionType(
                    typeof(FilePanelControl.Settings.FilePanelSettings));
            cfgSrv.RegisterConfigSectionType(
                    typeof(FilePanelControl.Settings.FilePanelBehaviorSettings));
            cfgSrv.RegisterConfigSectionType(
                    typeof(FilePanelControl.Settings.SpecialPanelAppearance));
            cfgSrv.RegisterConfigSectionType(
                    typeof(UIControls.Operation.Options.OperationPresentationSection));
            cfgSrv.RegisterConfigSectionType(
                    typeof(Controls.ScrollBar.ScrollBarAppearance));
            cfgSrv.RegisterConfigSectionType(
                    typeof(Tooltip.ToolTipAppearance));
            cfgSrv.MainSettings.AddConfigSection(
                new Configuration.MainFormAppearance());
            cfgSrv.MainSettings.AddConfigSection(
                new PanelSettings());
            cfgSrv.MainSettings.AddConfigSection(
                new ItemColorSection());
            cfgSrv.MainSettings.AddConfigSection(
                new ToolStrips.ToolStripAppearance());
            cfgSrv.MainSettings.AddConfigSection(
                new FloatingForm.FloatingFormAppearance());
            cfgSrv.MainSettings.AddConfigSection(
                new FloatingForm.FloatingFormSettings());
            Configuration.IConfigPanelService cfgPanelSrv;
            Configuration.IFontEditorSerice fontEditorSrv;
            // This is the first place in this class that asks for IConfigPanelService, which
            // InstallServices registered as a factory delegate.
            cfgPanelSrv = Engine.Services.Get<Configuration.IConfigPanelService>();
            // Sixteen page infos are added. They cover general, theme, main and floating form,
            // toolstrip, font, file list view and its header, special panel and scroll bar, name
            // and size colors, tooltip, file list view main, plugins and bookmarks.
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.GeneralConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.ThemePanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.MainFormAppearanceConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.
                                               FloatingFormAppearanceConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.
                                               ToolStripAppearanceConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.FontConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.FLVAppearanceConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.FLVHeaderAppearanceConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.
                                               FLVSpecPanelAppearanceConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.
                                              FLVScrollBarAppearanceConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.ItemNameColorConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.ItemSizeColorConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.ToolTipAppearanceConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.FLVMainConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.PluginsConfigPanelInfo());
            cfgPanelSrv.AddConfigPanelInfo(new Configuration.BookmarksConfigPanelInfo());

            // Registers six font editors: the item, active item and header fonts of the file list
            // view, the special panel tab font, and the normal and link tooltip fonts.
            fontEditorSrv = Engine.Services.Get<Configuration.IFontEditorSerice>();
            fontEditorSrv.RegisterFontEditor(new Configuration.FileListView_ItemFont_FontEditor());
            fontEditorSrv.RegisterFontEditor(new Configuration.
                                             FileListView_ActiveItemFont_FontEditor());
            fontEditorSrv.RegisterFontEditor(new Configuration.FileListView_HeaderFont_FontEditor());
            fontEditorSrv.RegisterFontEditor(new Configuration.SpecialPanel_TabFont_FontEditor());
            fontEditorSrv.RegisterFontEditor(new Configuration.ToolTip_NormalFont_FontEditor());
            fontEditorSrv.RegisterFontEditor(new Configuration.ToolTip_LinkFont_FontEditor());
        }

        /// <summary>
        /// Builds and registers an appearance for each of the five list item kinds, each with an
        /// OrderPosition and default images. The positions ascend as system root 0, drive 10,
        /// current item 20, folder 100 and file 1000.
        /// </summary>
        private static void RegisterDefaultItemTypeAppearances()
        {
            DataItem.IDataItemAppearanceService dataItemAppSrv;
            DataItem.FileItemAppearance fileItemApp;
            DataItem.FolderItemAppearance folderItemApp;
            DataItem.CurrentItemAppearance currentItemAppearance;
            DataItem.SystemRootAppearance systemRootAppearance;
            DataItem.DriveItemAppearance driveItemAppearance;
            dataItemAppSrv = Engine.Services.Get<DataItem.IDataItemAppearanceService>();
            fileItemApp = new DataItem.FileItemAppearance();
            fileItemApp.OrderPosition = 1000;
            // File and folder appearances each take six images: normal, hidden and system variants
            // in a small slot and a large slot, filled from the _16 and _256 resource images.
            fileItemApp.DefaultNormalSmall = Resources.Images.File_16;
            fileItemApp.DefaultHiddenSmall = Resources.Images.File_Hidden_16;
            fileItemApp.DefaultSystemSmall = Resources.Images.File_System_16;
            fileItemApp.DefaultNormalLarge = Resources.Images.File_256;
            fileItemApp.DefaultHiddenLarge = Resources.Images.File_Hidden_256;
            fileItemApp.DefaultSystemLarge = Resources.Images.File_System_256;
            dataItemAppSrv.RegisterAppearance(fileItemApp);
            folderItemApp = new DataItem.FolderItemAppearance();
            folderItemApp.OrderPosition = 100;
            folderItemApp.DefaultNormalSmall = Resources.Images.Folder_16;
            folderItemApp.DefaultHiddenSmall = Resources.Images.Folder_Hidden_16;
            folderItemApp.DefaultSystemSmall = Resources.Images.Folder_System_16;
            folderItemApp.DefaultNormalLarge = Resources.Images.Folder_256;
            folderItemApp.DefaultHiddenLarge = Resources.Images.Folder_Hidden_256;
            folderItemApp.DefaultSystemLarge = Resources.Images.Folder_System_256;
            dataItemAppSrv.RegisterAppearance(folderItemApp);
            currentItemAppearance = new DataItem.CurrentItemAppearance();
            currentItemAppearance.OrderPosition = 20;
            dataItemAppSrv.RegisterAppearance(currentItemAppearance);
            driveItemAppearance = new DataItem.DriveItemAppearance();
            driveItemAppearance.OrderPosition = 10;
            // Drive appearances are split by drive kind, each with a small and a large default
            // image slot.
            driveItemAppearance.DefaultFloppy35Small = Resources.Images.DiskDrive_Floppy35;
            driveItemAppearance.DefaultFloppy525Small = Resources.Images.DiskDrive_Floppy525;
            driveItemAppearance.DefaultHDDSmall = Resources.Images.DiskDrive_HDD;
            driveItemAppearance.DefaultHDDSystemSmall = Resources.Images.DiskDrive_HDD_System;
            // The USB hard disk and Blu-ray small slots reuse the plain HDD and DVD images. Their
            // large slots below point to images of their own.
            driveItemAppearance.DefaultHDDonUSBSmall = Resources.Images.DiskDrive_HDD;
            driveItemAppearance.DefaultHDDonLAN_OnlineSmall =
                                                     Resources.Images.DiskDrive_HDD_LAN_Online;
            driveItemAppearance.DefaultHDDonLAN_OfflineSmall =
                                                     Resources.Images.DiskDrive_HDD_LAN_Offline;
            driveItemAppearance.DefaultCDSmall = Resources.Images.DiskDrive_CD;
            driveItemAppearance.DefaultDVDSmall = Resources.Images.DiskDrive_DVD;
            driveItemAppearance.DefaultBRSmall = Resources.Images.DiskDrive_DVD;
            driveItemAppearance.DefaultMemoryCardSmall = Resources.Images.DiskDrive_MemoryCard;
            driveItemAppearance.DefaultUSBDriveSmall = Resources.Images.DiskDrive_USBDrive;
            driveItemAppearance.DefaultFloppy35Large = Resources.Images.DiskDrive_Floppy35_256;
            driveItemAppearance.DefaultFloppy525Large = Resources.Images.DiskDrive_Floppy525_256;
            driveItemAppearance.DefaultHDDLarge = Resources.Images.DiskDrive_HDD_256;
            driveItemAppearance.DefaultHDDSystemLarge = Resources.Images.DiskDrive_HDD_System_256;
            driveItemAppearance.DefaultHDDonUSBLarge = Resources.Images.DiskDrive_HDDonUSB_256;
            driveItemAppearance.DefaultHDDonLAN_OnlineLarge =
                                                  Resources.Images.DiskDrive_HDD_LAN_Online_256;
            driveItemAppearance.DefaultHDDonLAN_OfflineLarge =
                                                  Resources.Images.DiskDrive_HDD_LAN_Offline_256;
            driveItemAppearance.DefaultCDLarge = Resources.Images.DiskDrive_CD_256;
            driveItemAppearance.DefaultDVDLarge = Resources.Images.DiskDrive_DVD_256;
            driveItemAppearance.DefaultBRLarge = Resources.Images.DiskDrive_BR_256;
            driveItemAppearance.DefaultMemoryCardLarge = Resources.Images.DiskDrive_MemoryCard_256;
            driveItemAppearance.DefaultUSBDriveLarge = Resources.Images.DiskDrive_USBDrive_256;
            driveItemAppearance.DefaultStreamerLarge = Resources.Images.DiskDrive_Streamer_256;
            dataItemAppSrv.RegisterAppearance(driveItemAppearance);
            // The system root appearance has a single small and a single large default image. Its
            // OrderPosition of 0 is the lowest of the five.
            systemRootAppearance = new DataItem.SystemRootAppearance();
            systemRootAppearance.OrderPosition = 0;
            systemRootAppearance.DefaultSmall = Resources.Images.SystemRoot_16;
            systemRootAppearance.DefaultLarge = Resources.Images.SystemRoot_256;
            dataItemAppSrv.RegisterAppearance(systemRootAppearance);
        }

        /// <summary>
        /// Wires the bookmark UI through three registrations keyed by bookmark type: editor UI
        /// classes, editor data classes and appearance objects. It then registers and initializes
        /// the bookmark toolstrip factory. Editor UI and editor data are given as generic type
        /// pairs, while appearances are given as instances.
        /// </summary>
        private static void RegisterBookmarkRelatedStuff()
        {
            Bookmarks.IBookmarkUIService bookmarkUISrv;
            ToolStrips.IToolStripService toolStripSrv;
            ToolStrips.BookmarkToolStripFactory bookmarkToolStripFactory;
            bookmarkUISrv = Engine.Services.Get<Bookmarks.IBookmarkUIService>();
            // BookmarkItemBase gets its own editor UI, and on the data side UnknownItemEditorData,
            // next to the entries for the three concrete item types.
            bookmarkUISrv.RegisterEditorUI<Engine.Bookmark.BookmarkItemBase,
                                           Bookmarks.Editors.BookmarkItemEditorUIBase>();
            bookmarkUISrv.RegisterEditorUI<Engine.Bookmark.BookmarkItem,
                                           Bookmarks.Editors.BookmarkItemEditorUI>();
            bookmarkUISrv.RegisterEditorUI<Engine.Bookmark.AssociationItem,
                                           Bookmarks.Editors.AssociationItemEditorUI>();
            bookmarkUISrv.RegisterEditorUI<Engine.Bookmark.HistoryItem,
                                           Bookmarks.Editors.HistoryItemEditorUI>();
            bookmarkUISrv.RegisterEditorData<Engine.Bookmark.BookmarkItemBase,
                                             Bookmarks.Editors.UnknownItemEditorData>();
            bookmarkUISrv.RegisterEditorData<Engine.Bookmark.BookmarkItem,
                                             Bookmarks.Editors.BookmarkItemEditorData>();
            bookmarkUISrv.RegisterEditorData<Engine.Bookmark.AssociationItem,
                                             Bookmarks.Editors.AssociationItemEditorData>();
            bookmarkUISrv.RegisterEditorData<Engine.Bookmark.HistoryItem,
                                             Bookmarks.Editors.HistoryItemEditorData>();
            // SelectionCacheFolder gets editor data here but has no editor UI registration above.
            bookmarkUISrv.RegisterEditorData<Engine.Bookmark.SelectionCacheFolder,
                                             Bookmarks.Editors.SelectionCacheFolderEditorData>();
            // Appearances are registered for nine types, including the panel, toolstrip, history,
            // root and selection cache folder kinds.
            bookmarkUISrv.RegisterAppearance<Engine.Bookmark.BookmarkItem>(
                            new Bookmarks.Appearances.BookmarkItemAppearance());
            bookmarkUISrv.RegisterAppearance<Engine.Bookmark.BookmarkFolder>(
                            new Bookmarks.Appearances.BookmarkFolderAppearance());
            bookmarkUISrv.RegisterAppearance<Engine.Bookmark.AssociationFolder>(
                            new Bookmarks.Appearances.AssociationFolderAppearance());
            bookmarkUISrv.RegisterAppearance<Engine.Bookmark.AssociationItem>(
                            new Bookmarks.Appearances.AssociationItemAppearance());
            bookmarkUISrv.RegisterAppearance<Engine.Bookmark.PanelBookmarkFolder>(
                            new Bookmarks.Appearances.PanelBookmarkFolderAppearance());
            bookmarkUISrv.RegisterAppearance<Engine.Bookmark.RootBookmarkFolder>(
                            new Bookmarks.Appearances.RootBookmarkFolderAppearance());
            bookmarkUISrv.RegisterAppearance<Engine.Bookmark.ToolStripBookmarkFolder>(
                            new Bookmarks.Appearances.ToolStripBookmarkFolderAppearance());
            bookmarkUISrv.RegisterAppearance<Engine.Bookmark.HistoryFolder>(
                            new Bookmarks.Appearances.HistoryFolderAppearance());
            bookmarkUISrv.RegisterAppearance<Engine.Bookmark.SelectionCacheFolder>(
                            new Bookmarks.Appearances.SelectionCacheFolderAppearance());
            toolStripSrv = Engine.Services.Get<ToolStrips.IToolStripService>();
            bookmarkToolStripFactory = new ToolStrips.BookmarkToolStripFactory();
            // The factory is keyed by the full type name of BookmarkToolStrip, the same key form
            // that five of the seven factories in RegisterToolStripRelatedStuff use.
            toolStripSrv.RegisterFactory(typeof(ToolStrips.BookmarkToolStrip).FullName,
                                         bookmarkToolStripFactory);
            // Initialize is called on the factory only after it has been registered under its key.
            bookmarkToolStripFactory.Initialize();
        }

        /// <summary>
        /// Adds the toolstrip settings serializer and a ToolStripConfig section, then registers
        /// seven toolstrip factories with IToolStripService.
        /// </summary>
        private static void RegisterToolStripRelatedStuff()
        {
            Engine.Configuration.IConfigService cfgSrv;
            Engine.Configuration.IConfigSerializerService cfgSerializerSrv;
            UIControls.ToolStrips.IToolStripService toolStripSrv;
            cfgSrv = Engine.Services.Get<Engine.Configuration.IConfigService>();
            cfgSerializerSrv = Engine.Services.Get<Engine.Configuration.
                                                        IConfigSerializerService>();
            cfgSerializerSrv.RegisterSerializer(
                    new ToolStrips.ToolStripSettingsSerializer());
            cfgSrv.MainSettings.AddConfigSection(new ToolStrips.ToolStripConfig());
            toolStripSrv = Engine.Services.Get<UIControls.ToolStrips.IToolStripService>();
            toolStripSrv.RegisterFactory(typeof(ToolStrips.DrivesToolStrip).FullName,
                                         new ToolStrips.DrivesToolStripFactory());
            // Two factories are keyed by plain strings, DriveInfoToolStrip and
            // CurrentPathToolStrip, rather than by a type's FullName. Anything that refers to them
            // must use these exact strings.
            toolStripSrv.RegisterFactory("DriveInfoToolStrip",
                                         new ToolStrips.DriveInfoToolStripFactory());
            toolStripSrv.RegisterFactory("CurrentPathToolStrip",
                                         new ToolStrips.CurrentPathToolStripFactory());
            // The keys for OperationToolStrip, the command bar, the main toolstrip and the help
            // bar are the same FullName values that RegisterMainButtonsAndDefaultToolStrips writes
            // into TypeID for the four default toolstrips.
            toolStripSrv.RegisterFactory(typeof(ToolStrips.OperationToolStrip).FullName,
                                         new ToolStrips.OperationToolStripFactory());
            toolStripSrv.RegisterFactory(typeof(ToolStrips.CommandBar.ToolStripCommandBar).FullName,
                                         new ToolStrips.CommandBar.CommandBarToolStripFactory());
            toolStripSrv.RegisterFactory(typeof(ToolStrips.MainButtonBar.MainToolStrip).FullName,
                                         new ToolStrips.MainButtonBar.MainToolStripFactory());
            toolStripSrv.RegisterFactory(typeof(ToolStrips.HelpButtonBar.
                                         HelpButtonBarToolStrip).FullName,
                                         new ToolStrips.HelpButtonBar.
                                             HelpButtonBarToolStripFactory());
        }

        /// <summary>
        /// Second-phase setup of the main button bar and the four default toolstrips. Each button
        /// carries an Order, an image and a tooltip string resource from the ToolStrip group. Each
        /// toolstrip is described by a ToolStripSettings object built from a fixed identifier
        /// string and handed to RegisterToolStrip.
        /// </summary>
        private static void RegisterMainButtonsAndDefaultToolStrips()
        {
            ToolStrips.MainButtonBar.IMainButtonService mbbSrv;
            ToolStrips.IToolStripService toolStripSrv;
            mbbSrv = Engine.Services.Get<ToolStrips.MainButtonBar.IMainButtonService>();
            // Buttons are named by dotted strings beginning with MainForm. Bookmarks, settings and
            // plugins get Orders 1800, 1900 and 2000.
            mbbSrv.AddButton(new ToolStrips.MainButtonBar.ButtonInfoButton(
                                          "MainForm.ManageBookmarks")
            {
                Order = 1800,
                Image = Resources.Images.ManageBookmarks_20,
                ToolTipText = new Resources.StringResourceID("ToolStrip",
                                                             "ManageBookmarksToolTip")
            });
            mbbSrv.AddButton(new ToolStrips.MainButtonBar.ButtonInfoButton(
                                          "MainForm.Settings")
            {
                Order = 1900,
                Image = Resources.Images.ConfigurationForm_16,
                ToolTipText = new Resources.StringResourceID("ToolStrip",
                                                             "SettingsToolTip")
            });
            mbbSrv.AddButton(new ToolStrips.MainButtonBar.ButtonInfoButton(
                                          "MainForm.Plugins")
            {
                Order = 2000,
                Image = Resources.Images.Plugins_20,
                ToolTipText = new Resources.StringResourceID("ToolStrip",
                                                             "PluginsToolTip")
            });
            // The about box gets Order 20001 and its separator 20000, both far above the other
            // buttons' 1800 to 2000. In any sort by Order, the separator therefore lands between
            // the plugins button and the about box.
            mbbSrv.AddButton(new ToolStrips.MainButtonBar.ButtonInfoButton(
                                          "MainForm.AboutBox")
            {
                Order = 20001,
                Image = Resources.Images.SignInfo_20,
                ToolTipText = new Resources.StringResourceID("ToolStrip",
                                                             "AboutBoxToolTip")
            });
            mbbSrv.AddButton(new ToolStrips.MainButtonBar.ButtonInfoSeparator(
                                          "MainForm.AboutBoxSeparator")
            {
                Order = 20000
            });
            toolStripSrv = Engine.Services.Get<ToolStrips.IToolStripService>();
            // The variable is reassigned to a new ToolStripSettings before each registration.
            // Every RegisterToolStrip call therefore receives its own object, and later
            // assignments never touch one that is already registered.
            ToolStrips.ToolStripSettings ts;
            // Each default toolstrip has its own fixed identifier string, passed to the
            // constructor.
            ts = new ToolStrips.ToolStripSettings("6F7E5FDB-B41A-40A8-A2EC-2C66E69391F7");
            ts.TypeID = typeof(ToolStrips.MainButtonBar.MainToolStrip).FullName;
            ts.ShowInContextMenuList = true;
            ts.SaveSettings = true;
            // The main toolstrip goes to the top panel at (0, 0). The other three are owned by
            // MainWindow.BottomPanel.
            ts.OwnerPanelID = "MainWindow.TopPanel";
            ts.Visible = true;
            ts.Location = new System.Drawing.Point(0, 0);
            toolStripSrv.RegisterToolStrip(ts);
            ts = new ToolStrips.ToolStripSettings("8F075CE2-D28E-4BD8-8D31-E71AE291B04B");
            ts.TypeID = typeof(ToolStrips.HelpButtonBar.HelpButtonBarToolStrip).FullName;
            ts.ShowInContextMenuList = true;
            ts.SaveSettings = true;
            ts.OwnerPanelID = "MainWindow.BottomPanel";
            ts.Visible = true;
            // Within the bottom panel, the help bar is placed at (0, 100) and the command bar at
            // (0, 0).
            ts.Location = new System.Drawing.Point(0, 100);
            toolStripSrv.RegisterToolStrip(ts);
            ts = new ToolStrips.ToolStripSettings("785FB5C2-468E-4844-AFC6-FD442085FD0A");
            ts.TypeID = typeof(ToolStrips.OperationToolStrip).FullName;
            ts.ShowInContextMenuList = true;
            ts.SaveSettings = true;
            ts.OwnerPanelID = "MainWindow.BottomPanel";
            // The operation toolstrip is registered hidden and with no Location set, while the
            // other three are visible.
            ts.Visible = false;
            toolStripSrv.RegisterToolStrip(ts);
            ts = new ToolStrips.ToolStripSettings("487AF17D-C53D-4E08-8815-2C7120652625");
            ts.TypeID = typeof(ToolStrips.CommandBar.ToolStripCommandBar).FullName;
            ts.Location = new System.Drawing.Point(0, 0);
            ts.ShowInContextMenuList = true;
            ts.SaveSettings = true;
            ts.OwnerPanelID = "MainWindow.BottomPanel";
            ts.Visible = true;
            toolStripSrv.RegisterToolStrip(ts);
        }

        /// <summary>
        /// Registers eight detail sources with the item details service. Four match item kinds
        /// (file, folder, drive and current item), and four cover image size, folder contents,
        /// optical drive info and DLL version info.
        /// </summary>
        private static void RegisterItemDetailsSources()
        {
            SpecialPanel.IItemDetailsService detailSrv;
            detailSrv = Engine.Services.Get<SpecialPanel.IItemDetailsService>();
            detailSrv.RegisterSource(new SpecialPanel.FileItemDetailSource());
            detailSrv.RegisterSource(new SpecialPanel.FolderItemDetailSource());
            detailSrv.RegisterSource(new SpecialPanel.DriveItemDetailSource());
            detailSrv.RegisterSource(new SpecialPanel.CurrentItemDetailSource());
            detailSrv.RegisterSource(new SpecialPanel.ImageSizeSource());
            detailSrv.RegisterSource(new SpecialPanel.FolderContentsSource());
            detailSrv.RegisterSource(new SpecialPanel.OpticalDriveInfoSource());
            detailSrv.RegisterSource(new SpecialPanel.DllVersionInfoSource());
        }

        /// <summary>
        /// Registers seven evaluators: four that test names or extensions as text, and three that
        /// compare sizes.
        /// </summary>
        private static void RegisterEvaluators()
        {
            SpecialPanel.IEvaluatorService evaluatorSrv;
            evaluatorSrv = Engine.Services.Get<SpecialPanel.IEvaluatorService>();
            evaluatorSrv.Register(new SpecialPanel.StartsWithEvaluator());
            evaluatorSrv.Register(new SpecialPanel.ContainsEvaluator());
            evaluatorSrv.Register(new SpecialPanel.EndsWithEvaluator());
            evaluatorSrv.Register(new SpecialPanel.ExtensionContainsEvaluator());
            evaluatorSrv.Register(new SpecialPanel.SizeLessThenEvaluator());
            evaluatorSrv.Register(new SpecialPanel.SizeEqualsEvaluator());
            evaluatorSrv.Register(new SpecialPanel.SizeGreaterThenEvaluator());
        }

        /// <summary>
        /// Registers ImageProcessor as a processor type through a static generic call on
        /// ConvertOperation. It then adds UI info objects for a file list processor and for the
        /// image processor to IConvertProcessUIService.
        /// </summary>
        private static void RegisterConvertOperationStuff()
        {
            Engine.Operations.ConvertOperation.RegisterProcessor<UIControls.Operation.ImageProcessor>();
            UIControls.Operation.IConvertProcessUIService convertUISrv;
            convertUISrv = Engine.Services.Get<UIControls.Operation.IConvertProcessUIService>();
            convertUISrv.RegisterInfo(new UIControls.Operation.FileListProcessorUIInfo());
            convertUISrv.RegisterInfo(new UIControls.Operation.ImageProcessorUIInfo());
        }

        /// <summary>
        /// Registers a single extension source, for folder sizes, with the item extension source
        /// service.
        /// </summary>
        private static void RegisterWellKnownExtensionSources()
        {
            FilePanelControl.Extension.IItemExtensionSourceService extSrv;
            extSrv = Engine.Services.Get<FilePanelControl.Extension.
                                                  IItemExtensionSourceService>();
            extSrv.RegisterExtensionSource(new FilePanelControl.Extension.
                                                            FolderSizeExtensionSource());
        }

        /// <summary>
        /// FilePanelFactory is the only panel type registered here.
        /// </summary>
        private static void RegisterPanelTypes()
        {
            IPanelService pnlSrv;
            pnlSrv = Engine.Services.Get<IPanelService>();
            pnlSrv.RegisterPanelType(new FilePanelControl.FilePanelFactory());
        }

        /// <summary>
        /// Adds the column serializer and the column settings section type, then defines six
        /// translatable column types and groups them into two column sets. Each type gets an ID,
        /// the second constructor argument FileListView_Column, text and short-text resource IDs,
        /// and a default width.
        /// </summary>
        private static void RegisterFilePanelColumns()
        {
            Engine.Configuration.IConfigService cfgSrv;
            Engine.Configuration.IConfigSerializerService cfgSerializerSrv;
            IFilePanelColumnService fpcSrv;
            TranslatableFilePanelColumnType columnNameType;
            TranslatableFilePanelColumnType columnExtType;
            TranslatableFilePanelColumnType columnSizeType;
            TranslatableFilePanelColumnType columnDateType;
            TranslatableFilePanelColumnType columnAttributesType;
            TranslatableFilePanelColumnType columnDescriptionType;
            cfgSrv = Engine.Services.Get<Engine.Configuration.IConfigService>();
            cfgSerializerSrv = Engine.Services.Get<Engine.Configuration.
                                                        IConfigSerializerService>();
            cfgSerializerSrv.RegisterSerializer(new FilePanelControl.Column.
                                                      FilePanelColumnSerializer());
            cfgSrv.RegisterConfigSectionType(typeof(FilePanelControl.
                                                    Column.FilePanelColumnSettings));
            fpcSrv = Engine.Services.Get<IFilePanelColumnService>();
            // Default widths are name 240, extension 60, size 75, date 95, attributes 40 and
            // description 400.
            columnNameType = new TranslatableFilePanelColumnType("NAME",
                                                                 "FileListView_Column")
            {
                TextID = "ItemName",
                ShortTextID = "Name",
                DefaultWidth = 240
            };
            fpcSrv.RegisterColumnType(columnNameType);
            columnExtType = new TranslatableFilePanelColumnType("EXTENSION",
                                                                "FileListView_Column")
            {
                TextID = "Extension",
                ShortTextID = "Ext",
                DefaultWidth = 60
            };
            fpcSrv.RegisterColumnType(columnExtType);
            columnSizeType = new TranslatableFilePanelColumnType("SIZE",
                                                                 "FileListView_Column")
            {
                TextID = "SizeAndType",
                ShortTextID = "Size",
                DefaultWidth = 75
            };
            fpcSrv.RegisterColumnType(columnSizeType);
            columnDateType = new TranslatableFilePanelColumnType("DATE",
                                                                 "FileListView_Column")
            {
                TextID = "ModifyDate",
                ShortTextID = "Date",
                DefaultWidth = 95
            };
            fpcSrv.RegisterColumnType(columnDateType);
            columnAttributesType = new TranslatableFilePanelColumnType("ATTRIBUTES",
                                                                       "FileListView_Column")
            {
                TextID = "Attributes",
                ShortTextID = "Attr",
                DefaultWidth = 40
            };
            fpcSrv.RegisterColumnType(columnAttributesType);
            columnDescriptionType = new TranslatableFilePanelColumnType("DESCRIPTION",
                                                                    "FileListView_Column")
            {
                TextID = "RootDesc",
                ShortTextID = "Root",
                DefaultWidth = 400
            };
            fpcSrv.RegisterColumnType(columnDescriptionType);
            // The main set uses five of the columns, so its default total width is 240 + 60 + 75 +
            // 95 + 40 = 510. It is tied to file, folder and drive items, and DESCRIPTION is left
            // out.
            var set = new FilePanelColumnSet("FilePanelColumnSet.MainFileFolder");
            set.AddColumn(columnNameType);
            set.AddColumn(columnExtType);
            set.AddColumn(columnSizeType);
            set.AddColumn(columnDateType);
            set.AddColumn(columnAttributesType);
            set.AddSupportedTypes(typeof(Engine.DataItems.FileItem),
                                  typeof(Engine.DataItems.FolderItem),
                                  typeof(Engine.DataItems.DriveItem));
            fpcSrv.AddSet(set);
            // The system root set holds only DESCRIPTION, 400 wide by default, and is tied to
            // SystemRootItem alone.
            var rootSet = new FilePanelColumnSet("FilePanelColumnSet.SystemRootFolder");
            rootSet.AddColumn(columnDescriptionType);
            rootSet.AddSupportedTypes(typeof(Engine.DataItems.SystemRootItem));
            fpcSrv.AddSet(rootSet);
        }

        /// <summary>
        /// Registers two comparers with the file panel order service: DefaultComparer and
        /// ExecutablesFirstComparer.
        /// </summary>
        private static void RegisterFilePanelOrderTypes()
        {
            FilePanelControl.Order.IFilePanelOrderService orderSrv;
            orderSrv = Engine.Services.Get<FilePanelControl.Order.IFilePanelOrderService>();
            orderSrv.RegisterComparer(new FilePanelControl.Order.DefaultComparer());
            orderSrv.RegisterComparer(new FilePanelControl.Order.ExecutablesFirstComparer());
        }

        /// <summary>
        /// Pairs five engine task types (copy, delete, move, rename and create) each with its own
        /// reaction object, using the generic type argument as the key.
        /// </summary>
        private static void RegisterOperationReactionInfoSources()
        {
            UIControls.Operation.ProblemHandling.ITaskProblemReActionInfoService reactionSrv;
            reactionSrv = Engine.Services.Get<UIControls.Operation.ProblemHandling.
                                                               ITaskProblemReActionInfoService>();
            reactionSrv.AddTaskReActionSource<Engine.Tasks.CopyTask>(
                new UIControls.Operation.ProblemHandling.CopyReaction());
            reactionSrv.AddTaskReActionSource<Engine.Tasks.DeleteTask>(
                new UIControls.Operation.ProblemHandling.DeleteReaction());
            reactionSrv.AddTaskReActionSource<Engine.Tasks.MoveTask>(
                new UIControls.Operation.ProblemHandling.MoveReaction());
            reactionSrv.AddTaskReActionSource<Engine.Tasks.RenameTask>(
                new UIControls.Operation.ProblemHandling.RenameReaction());
            reactionSrv.AddTaskReActionSource<Engine.Tasks.CreateTask>(
                new UIControls.Operation.ProblemHandling.CreateReaction());
        }

        /// <summary>
        /// Registers three scroll bar renderers: default, raised 3D and VS2013.
        /// </summary>
        private static void RegisterScrollBarRenderers()
        {
            Controls.ScrollBar.IScrollBarRendererService sbRendererSrv;
            sbRendererSrv = Engine.Services.Get<Controls.ScrollBar.
                                                           IScrollBarRendererService>();
            sbRendererSrv.RegisterRenderer(new Controls.ScrollBar.DefaultRenderer());
            sbRendererSrv.RegisterRenderer(new Controls.ScrollBar.Raised3DRenderer());
            sbRendererSrv.RegisterRenderer(new Controls.ScrollBar.VS2013Renderer());
        }
        #endregion
    }
}
