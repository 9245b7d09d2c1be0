/*
 * Manages tool strips: their saved settings, the dock panels that host them, the factories that
 * build them and a context menu for toggling them. Settings live in the ToolStripConfig section of
 * IConfigService, fetched anew on each use, and are found by ID, ToolStrip instance, type ID or
 * owning panel. InstallRegisteredToolStrips asks factories for missing strips, resolves owner
 * panels from their keys and re-adds strips to panels in saved position order. Moving, hiding or
 * re-parenting a strip writes back into its settings and marks the configuration dirty; register,
 * unregister, show and hide raise ItemsChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Engine;
using Engine.Configuration;

namespace UIControls.ToolStrips
{
    internal class ToolStripService : IToolStripService
    {
        /// <summary>
        /// Subscribes to language and theme notifications, so INotificationService is needed from
        /// Services when the service is constructed.
        /// </summary>
        internal ToolStripService()
        {
            this.RegisterNotificationMethods();

            this.renderer = new Renderers.ZenToolStripRenderer();
        }


        #region context menu.

        /// <summary>
        /// Menu items are kept on the settings and reused, so the old menu is emptied before the
        /// items go onto the new one. Assigning the same menu again does nothing, and assigning
        /// null only empties the old menu.
        /// </summary>
        public ContextMenuStrip ContextMenuStrip
        {
            get { return this.contextMenuStrip; }
            set
            {
                if (this.contextMenuStrip != value)
                {
                    if (this.contextMenuStrip != null)
                        this.contextMenuStrip.Items.Clear();

                    this.contextMenuStrip = value;

                    BuildContextMenu();
                }
            }
        }

        #endregion

        #region visibility flag

        /// <summary>
        /// Reads the live control's Visible property rather than the stored flag. Returns false
        /// when the strip is not registered or has no control yet.
        /// </summary>
        public bool IsVisible(ToolStrip ts)
        {
            if (ts == null)
                return false;

            return this.IsVisible(FindByToolStrip(ts));
        }

        public bool IsVisible(ToolStripSettings settings)
        {
            if (settings == null)
                return false;

            if (settings.ToolStrip == null)
                return false;

            return settings.ToolStrip.Visible;
        }

        #endregion

        #region visibility


        public void Show(ToolStrip ts)
        {
            this.SetVisibility(ts, true);
        }

        public void Show(ToolStripSettings tss)
        {
            this.SetVisibility(tss, true);
        }

        public void Hide(ToolStrip ts)
        {
            this.SetVisibility(ts, false);
        }

        public void Hide(ToolStripSettings tss)
        {
            this.SetVisibility(tss, false);
        }

        #endregion

        #region register tool strip

        /// <summary>
        /// Reuses stored settings with the same ID, so their saved location and visibility survive.
        /// Only the owner panel and the menu flag are overwritten.
        /// </summary>
        public void RegisterToolStrip(string id, string ownerPanelID, bool addContextMenuItem)
        {
            ToolStripSettings tss = this.FindByID(id);

            if (tss == null)
                tss = new ToolStripSettings(id);

            tss.OwnerPanelID = ownerPanelID;
            tss.ShowInContextMenuList = addContextMenuItem;

            this.RegisterToolStrip(tss);
        }

        /// <summary>
        /// Looks up by control first, then by ID, so the id argument creates or selects settings
        /// only when no entry holds this control.
        /// </summary>
        public void RegisterToolStrip(string id, ToolStrip ts, string ownerPanelID, bool addContextMenuItem)
        {
            ToolStripSettings tss = this.FindByToolStrip(ts);

            if (tss == null)
                tss = this.FindByID(id);

            if (tss == null)
                tss = new ToolStripSettings(id);

            tss.ToolStrip = ts;
            tss.OwnerPanelID = ownerPanelID;
            tss.ShowInContextMenuList = addContextMenuItem;

            this.RegisterToolStrip(tss);
        }

        /// <summary>
        /// Adds the settings to the config unless that object, or another object with the same ID,
        /// is already there.
        /// </summary>
        public void RegisterToolStrip(ToolStripSettings settings)
        {
            if (settings == null)
                return;

            IConfigService configService = Services.Get<IConfigService>();
            ToolStripConfig toolStripconfig = configService.FindSection<ToolStripConfig>("ToolStripConfig");

            if (!toolStripconfig.Settings.Contains(settings))
            {
                // A different object with the same ID is merged into the stored one. Only TypeID,
                // the menu item and the control are copied over; the stored OwnerPanelID,
                // ShowInContextMenuList, Location and Visible stay. From here on the stored object
                // is used, including in the event.
                ToolStripSettings similar = this.FindByID(settings.ID);
                if (similar == null)
                    toolStripconfig.Settings.Add(settings);
                else if (!object.ReferenceEquals(similar, settings))
                {
                    similar.TypeID = settings.TypeID;
                    similar.ContextMenuItem = settings.ContextMenuItem;
                    similar.ToolStrip = settings.ToolStrip;
                    settings = similar;
                }
            }

            // Rebuilding the menu here lets the factory create the menu item for the new entry.
            if (settings.ShowInContextMenuList)
                this.BuildContextMenu();

            if (this.ItemsChanged != null)
                this.ItemsChanged(new ToolStripServiceChangedArgs(settings, ToolStripServiceChangedType.Registered));
        }

        #endregion

        #region unregister tool strip

        public void UnregisterToolStrip(ToolStrip ts)
        {
            this.UnregisterToolStrip(this.FindByToolStrip(ts));
        }

        /// <summary>
        /// Detaches the control from the appearance handlers and from its parent before dropping
        /// the settings, then lets the type's factory destroy it. The event carries the removed
        /// settings.
        /// </summary>
        public void UnregisterToolStrip(ToolStripSettings settings)
        {
            if (settings == null)
                return;

            ToolStrip ts = settings.ToolStrip;

            if (ts != null)
            {
                // Removal works because delegates to the same method on the same instance compare
                // equal.
                ts.LocationChanged -= new EventHandler(ToolStrip_AppereanceChanged);
                ts.VisibleChanged -= new EventHandler(ToolStrip_AppereanceChanged);
                ts.ParentChanged -= new EventHandler(ToolStrip_AppereanceChanged);

                if (ts.Parent != null)
            	    ts.Parent.Controls.Remove(ts);
            }

            IConfigService configService = Services.Get<IConfigService>();
            ToolStripConfig toolStripconfig = configService.FindSection<ToolStripConfig>("ToolStripConfig");

            toolStripconfig.Settings.Remove(settings);

        	if (settings.ContextMenuItem != null && this.contextMenuStrip != null)
                this.contextMenuStrip.Items.Remove(settings.ContextMenuItem);

            IToolStripFactory factory = null;
            if (this.registeredFactories.TryGetValue(settings.TypeID, out factory))
                factory.Destroy(settings);

            if (this.ItemsChanged != null)
                this.ItemsChanged(new ToolStripServiceChangedArgs(settings, ToolStripServiceChangedType.Unregistered));
        }

        #endregion

        #region ToolStripServiceChanged event

        public event ToolStripServiceChanged ItemsChanged;

        #endregion

        #region dock panels

        /// <summary>
        /// The panel is drawn with the shared renderer. Registering again under the same key
        /// replaces the previous panel.
        /// </summary>
        public void RegisterDockPanel(string key, ToolStripPanel panel)
        {
            if (string.IsNullOrEmpty(key))
                return;

            if (panel == null)
                return;

            panel.RenderMode = ToolStripRenderMode.Professional;
            panel.Renderer = this.renderer;

            this.registredPanels[key] = panel;
        }

        public void UnregisterDockPanel(string key)
        {
            if (string.IsNullOrEmpty(key))
                return;

            if (this.registredPanels.ContainsKey(key))
                this.registredPanels.Remove(key);
        }

        public ToolStripPanel GetDockPanelByKey(string key)
        {
            if (string.IsNullOrEmpty(key))
                return null;

            if (this.registredPanels.ContainsKey(key))
                return this.registredPanels[key];

            return null;
        }

        /// <summary>
        /// Only forgets the four keys for that index; index 2 gives Panel02.TopPanel and so on.
        /// Strips whose settings point at those panels are left unchanged.
        /// </summary>
        public void NotifyPanelRemoved(int index)
        {
            this.UnregisterDockPanel(DefaultDockPanelKeys.GetPanelNTopPanel(index));
            this.UnregisterDockPanel(DefaultDockPanelKeys.GetPanelNLeftPanel(index));
            this.UnregisterDockPanel(DefaultDockPanelKeys.GetPanelNRightPanel(index));
            this.UnregisterDockPanel(DefaultDockPanelKeys.GetPanelNBottomPanel(index));
        }

        /// <summary>
        /// Writes the live control's state back to its settings. The flag is cleared while
        /// InstallRegisteredToolStrips re-adds strips, because clearing a panel and moving strips
        /// to the origin would otherwise overwrite the saved Location and Visible.
        /// </summary>
        private void ToolStrip_AppereanceChanged(object sender, EventArgs e)
        {
            if (!this.flag_AppearanceChangedEnabled)
                return;

            ToolStrip ts = sender as ToolStrip;
            if (ts == null)
                return;

            ToolStripSettings settings = this.FindByToolStrip(ts);
            if (settings == null)
                return;

            settings.Location = ts.Location;
            settings.Visible = ts.Visible;

        	// When a strip is dragged to another panel, the new owner's key is looked up. A parent
        	// that is not a registered ToolStripPanel yields a null OwnerPanelID.
        	if (settings.OwnerPanel != ts.Parent)
            {
                ToolStripPanel newOwner = ts.Parent as ToolStripPanel;
                settings.OwnerPanelID = this.FindDockPanelIDByDockPanelInstance(newOwner);
                settings.OwnerPanel = newOwner;
            }

            IConfigService configService = Services.Get<IConfigService>();
            ToolStripConfig toolStripconfig = configService.FindSection<ToolStripConfig>("ToolStripConfig");

            // Marks the configuration holding this section as changed, on every move or visibility
            // change.
            toolStripconfig.Parent.SetDirty();
        }

        #endregion

        #region private part.

        /// <summary>
        /// One renderer instance is shared by all registered panels and installed strips.
        /// </summary>
        private readonly Renderers.ZenToolStripRenderer renderer;

        /// <summary>
        /// Maps a dock panel key, as built by DefaultDockPanelKeys, to its panel.
        /// </summary>
        private Dictionary<string, ToolStripPanel> registredPanels = new Dictionary<string, ToolStripPanel>();
        /// <summary>
        /// Maps a type ID to a factory. A settings object's TypeID selects the factory that
        /// creates, lists, notifies and destroys its strip.
        /// </summary>
        private Dictionary<string, IToolStripFactory> registeredFactories = new Dictionary<string, IToolStripFactory>();

        private ContextMenuStrip contextMenuStrip = null;
        private bool flag_AppearanceChangedEnabled = true;

        private void SetVisibility(ToolStrip ts, bool show)
        {
            if (ts == null)
                return;

            ToolStripSettings settings = this.FindByToolStrip(ts);
            if (settings != null)
                this.SetVisibility(settings, show);
        }

        /// <summary>
        /// Updates both the control and the stored flag, then reinstalls, so the install pass can
        /// ask the factory for a control and dock it. The menu check and the event follow.
        /// </summary>
        private void SetVisibility(ToolStripSettings settings, bool show)
        {
            if (settings == null)
                return;

            if (settings.ToolStrip != null)
                settings.ToolStrip.Visible = show;

            settings.Visible = show;

            this.InstallRegisteredToolStrips();

            if (settings.ContextMenuItem != null)
                settings.ContextMenuItem.Checked = show;

            if (this.ItemsChanged != null)
                this.ItemsChanged(new ToolStripServiceChangedArgs(settings, (show ? ToolStripServiceChangedType.Shown : ToolStripServiceChangedType.Hidden)));
        }

        /// <summary>
        /// Rebuilds the menu in config order. It creates items through the factory only for entries
        /// that lack one, unless forceRefreshItems asks for new ones, and sorts them by Text with
        /// culture-aware comparison. Entries whose factory returns no item are left out.
        /// </summary>
        private void BuildContextMenu(bool forceRefreshItems = false)
        {
            if (this.contextMenuStrip == null)
                return;

            this.contextMenuStrip.Items.Clear();

            IConfigService configService = Services.Get<IConfigService>();
            ToolStripConfig toolStripconfig = configService.FindSection<ToolStripConfig>("ToolStripConfig");

            List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();

            for (int i = 0; i < toolStripconfig.Settings.Count; i++)
            {
                ToolStripSettings settings = toolStripconfig.Settings[i];
                if (!settings.ShowInContextMenuList)
                    continue;

                if (forceRefreshItems || settings.ContextMenuItem == null)
                    settings.ContextMenuItem = this.GetMenuItemFromFactory(settings);
				
                ToolStripMenuItem menuItem = settings.ContextMenuItem;
                if (menuItem != null)
                {
                    menuItem.Checked = settings.Visible;
                    items.Add(menuItem);
                }
            }

            items.Sort((a,b) => { return a.Text.CompareTo(b.Text); });

            for (int i = 0; i < items.Count; i++)
                this.contextMenuStrip.Items.Add(items[i]);
        }

        /// <summary>
        /// Toggles the strip named by the item's Tag, which must be its ToolStripSettings; other
        /// items are ignored. Visibility is judged from the live control, so a click on an entry
        /// without a control always asks to show it.
        /// </summary>
        private void contextMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem == null)
                return;

            ToolStripSettings tss = menuItem.Tag as ToolStripSettings;
            if (tss == null)
                return;

            if (this.IsVisible(tss))
                this.SetVisibility(tss, false);
            else
                this.SetVisibility(tss, true);
        }

        /// <summary>
        /// Returns the first entry with an exact, case-sensitive ID match. Null or empty IDs find
        /// nothing.
        /// </summary>
        public ToolStripSettings FindByID(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;

            IConfigService configService = Services.Get<IConfigService>();
            ToolStripConfig toolStripconfig = configService.FindSection<ToolStripConfig>("ToolStripConfig");

            for (int i = 0; i < toolStripconfig.Settings.Count; i++)
            {
                ToolStripSettings settings = toolStripconfig.Settings[i];
                if (settings.ID == id)
                    return settings;
            }

            return null;
        }

        /// <summary>
        /// Matches by reference on the control.
        /// </summary>
        public ToolStripSettings FindByToolStrip(ToolStrip toolStrip)
        {
            if (toolStrip == null)
                return null;

            IConfigService configService = Services.Get<IConfigService>();
            ToolStripConfig toolStripconfig = configService.FindSection<ToolStripConfig>("ToolStripConfig");

            for (int i = 0; i < toolStripconfig.Settings.Count; i++)
            {
                ToolStripSettings settings = toolStripconfig.Settings[i];
                if (settings.ToolStrip == toolStrip)
                    return settings;
            }

            return null;
        }

        /// <summary>
        /// Returns an empty array, never null, when nothing matches or the type ID is empty.
        /// </summary>
        public ToolStripSettings[] FindByTypeID(string typeid)
        {
            if (string.IsNullOrEmpty(typeid))
                return new ToolStripSettings[] { };

            IConfigService configService = Services.Get<IConfigService>();
            ToolStripConfig toolStripconfig = configService.FindSection<ToolStripConfig>("ToolStripConfig");

            List<ToolStripSettings> settingsList = new List<ToolStripSettings>();

            for (int i = 0; i < toolStripconfig.Settings.Count; i++)
            {
                ToolStripSettings settings = toolStripconfig.Settings[i];
                if (settings.TypeID == typeid)
                    settingsList.Add(settings);
            }

            return settingsList.ToArray();
        }


        /// <summary>
        /// Orders a panel's strips by saved Location, top row first, then left to right: (10,25),
        /// (0,0), (50,0) become (0,0), (50,0), (10,25). Hidden entries are included.
        /// </summary>
        public ToolStripSettings[] FindByDockPanel(ToolStripPanel panel)
        {
            if (panel == null)
                return new ToolStripSettings[] { };

            IConfigService configService = Services.Get<IConfigService>();
            ToolStripConfig toolStripconfig = configService.FindSection<ToolStripConfig>("ToolStripConfig");

            List<ToolStripSettings> settingsList = new List<ToolStripSettings>();

            for (int i = 0; i < toolStripconfig.Settings.Count; i++)
            {
                ToolStripSettings settings = toolStripconfig.Settings[i];
                if (settings.OwnerPanel == panel)
                    settingsList.Add(settings);
            }

            settingsList.Sort((a, b) =>
            {
                int result = a.Location.Y.CompareTo(b.Location.Y);
                if (result != 0)
                    return result;

                return a.Location.X.CompareTo(b.Location.X);
            });

            return settingsList.ToArray();
        }

        /// <summary>
        /// Reverse lookup over the key dictionary. Returns the first key mapped to the panel, or
        /// null when the panel is not registered.
        /// </summary>
        private string FindDockPanelIDByDockPanelInstance(ToolStripPanel panel)
        {
            if (panel == null)
                return null;

            foreach (string key in this.registredPanels.Keys)
            {
                if (this.registredPanels[key] == panel)
                    return key;
            }

            return null;
        }


        /// <summary>
        /// Does nothing until at least one dock panel is registered, not even the menu rebuild.
        /// </summary>
        public void InstallRegisteredToolStrips()
        {
            if (this.registredPanels.Count < 1)
                return;

            IConfigService configService = Services.Get<IConfigService>();
            ToolStripConfig toolStripconfig = configService.FindSection<ToolStripConfig>("ToolStripConfig");

            List<ToolStripPanel> updatedPanels = new List<ToolStripPanel>();

            for (int i = 0; i < toolStripconfig.Settings.Count; i++)
            {
                ToolStripSettings settings = toolStripconfig.Settings[i];
                // Hidden entries are neither created nor docked.
                if (!settings.Visible)
                    continue;

                if (!String.IsNullOrEmpty(settings.OwnerPanelID))
                {
                    if (settings.ToolStrip == null)
                        this.GetToolStripFromFactory(settings);
                }

                ToolStrip ts = settings.ToolStrip;
                if (ts == null)
                {
                    // settings not loaded yet ?
                    continue;
                }

                ts.TabStop = false;
                ts.RenderMode = ToolStripRenderMode.Professional;
                ts.Renderer = this.renderer;


                // OwnerPanel is resolved from the key only while it is unset. An unknown key
                // leaves it null, and the strip is then not docked in this pass.
                if (settings.OwnerPanel == null)
                    settings.OwnerPanel = this.GetDockPanelByKey(settings.OwnerPanelID);

                // The flag on the settings makes the three handlers attach only once per settings
                // object, however often this runs.
                if (!settings.PreventAppearanceEventsSubscription)
                {
                    ts.LocationChanged += new EventHandler(ToolStrip_AppereanceChanged);
                    ts.VisibleChanged += new EventHandler(ToolStrip_AppereanceChanged);
                    ts.ParentChanged += new EventHandler(ToolStrip_AppereanceChanged);

                    settings.PreventAppearanceEventsSubscription = true;
                }

                // Only panels missing one of their strips are queued for a rebuild. A panel can be
                // queued more than once.
                if (settings.OwnerPanel != null)
                {
                    if (!settings.OwnerPanel.Controls.Contains(settings.ToolStrip))
                        updatedPanels.Add(settings.OwnerPanel);
                }
            }

            for (int i = 0; i < updatedPanels.Count; i++)
            {
                ToolStripPanel panel = updatedPanels[i];
                ToolStripSettings[] settingsOnPanel = this.FindByDockPanel(panel);

                // Handlers are muted during the rebuild. Each strip is first added at the origin
                // in Y/X order, then moved to its saved location and visibility in a second pass.
                // Layout runs once, after ResumeLayout(false).
                this.flag_AppearanceChangedEnabled = false;
                panel.SuspendLayout();
                {
                    panel.Controls.Clear();

                    for (int j = 0; j < settingsOnPanel.Length; j++)
                    {
                        ToolStripSettings setting = settingsOnPanel[j];

                        setting.ToolStrip.Location = new System.Drawing.Point(0);
                        panel.Controls.Add(setting.ToolStrip);

                    }
                    for (int j = 0; j < settingsOnPanel.Length; j++)
                    {
                        ToolStripSettings setting = settingsOnPanel[j];

                        setting.ToolStrip.Location = setting.Location;
                        setting.ToolStrip.Visible = setting.Visible;
                    }
                }
                panel.ResumeLayout(false);
                panel.PerformLayout();
                this.flag_AppearanceChangedEnabled = true;

            }

            // Rebuilds the menu so items for newly created strips appear.
            this.BuildContextMenu();
        }

        /// <summary>
        /// Tells each visible entry's factory that the strips are installed in the given form.
        /// Entries without a registered factory are skipped.
        /// </summary>
        public void NotifyToolStripsInstalled(Form form)
        {
            IConfigService configService = Services.Get<IConfigService>();
            ToolStripConfig toolStripconfig = configService.FindSection<ToolStripConfig>("ToolStripConfig");

            for (int i = 0; i < toolStripconfig.Settings.Count; i++)
            {
                ToolStripSettings settings = toolStripconfig.Settings[i];
                if (!settings.Visible)
                    continue;

                IToolStripFactory factory = null;

                if (this.registeredFactories.TryGetValue(settings.TypeID, out factory))
                    factory.NotifyInstalled(settings, form);
            }
        }

        /// <summary>
        /// Empty IDs and null factories are ignored. A second factory for the same ID replaces the
        /// first.
        /// </summary>
        public void RegisterFactory(string typeid, IToolStripFactory toolStripFactory)
        {
            if (string.IsNullOrEmpty(typeid))
                return;

            if (toolStripFactory != null)
                this.registeredFactories[typeid] = toolStripFactory;
        }

        public void UnregisterFactory(string typeid)
        {
            if (string.IsNullOrEmpty(typeid))
                return;

            if (this.registeredFactories.ContainsKey(typeid))
                this.registeredFactories.Remove(typeid);
        }

        /// <summary>
        /// A null typeid reaches Dictionary.ContainsKey, which throws ArgumentNullException.
        /// </summary>
        public bool HasFactory(string typeid)
        {
            return this.registeredFactories.ContainsKey(typeid);
        }

        /// <summary>
        /// Returns what the factory's CreateToolStrip gives, or null when no factory is registered
        /// for the type ID.
        /// </summary>
        private ToolStrip GetToolStripFromFactory(ToolStripSettings settings)
        {
            if (settings == null)
                return null;

            if (this.registeredFactories.ContainsKey(settings.TypeID))
            {
                IToolStripFactory factory = this.registeredFactories[settings.TypeID];

                ToolStrip ts = factory.CreateToolStrip(settings);
                if (ts != null)
                    return ts;
            }

            return null;
        }

        /// <summary>
        /// Hooks the toggle handler onto every item the factory returns, so menu items must come
        /// from here to react to clicks.
        /// </summary>
        private ToolStripMenuItem GetMenuItemFromFactory(ToolStripSettings settings)
        {
            if (settings == null)
                return null;

            if (this.registeredFactories.ContainsKey(settings.TypeID))
            {
                IToolStripFactory factory = this.registeredFactories[settings.TypeID];

                ToolStripMenuItem menuItem = factory.CreateMenuItem(settings);
                if (menuItem != null)
                {
                    menuItem.Click += new EventHandler(this.contextMenuItem_Click);
                    return menuItem;
                }
            }

            return null;
        }

        private void RegisterNotificationMethods()
        {
            INotificationService notificationService = Services.Get<INotificationService>();
            notificationService.RegisterCall("ToolStripTranslateNotification", NotificationReasonCodes.LanguageChanged, this.TranslateNotification);
            notificationService.RegisterCall("ToolStripThemeNotification", NotificationReasonCodes.ThemeChanged, this.ThemeNotification);
        }

        /// <summary>
        /// A strip that is itself translatable is translated as a whole; otherwise only its direct
        /// items are, not nested drop-down items. Hidden strips are skipped. The menu is then
        /// rebuilt with fresh factory items so their text follows the new language.
        /// </summary>
        private void TranslateNotification(NotificationEventArgs args)
        {
            IConfigService configService = Services.Get<IConfigService>();
            ToolStripConfig toolStripconfig = configService.FindSection<ToolStripConfig>("ToolStripConfig");
            if (toolStripconfig == null)
                return;

            for (int i = 0; i < toolStripconfig.Settings.Count; i++)
            {
                ToolStripSettings settings = toolStripconfig.Settings[i];
                if (!settings.Visible)
                    continue;

                if (settings.ToolStrip != null)
                {
                    ToolStrip ts = settings.ToolStrip;

                    if (ts is Resources.ITranslatable)
                    {
                        Resources.ITranslatable translatable = ts as Resources.ITranslatable;
                        translatable.Translate();
                    }
                    else
                    {
                        for (int j = 0; j < ts.Items.Count; j++)
                        {
                            Resources.ITranslatable translatable = ts.Items[j] as Resources.ITranslatable;
                            if (translatable != null)
                                translatable.Translate();
                        }
                    }                   
                }
            }

            this.BuildContextMenu(true);
        }

        /// <summary>
        /// Repaints every strip, hidden or not, and every registered panel, so the shared renderer
        /// draws with the new theme.
        /// </summary>
        private void ThemeNotification(NotificationEventArgs args)
        {
            IConfigService configService = Services.Get<IConfigService>();
            ToolStripConfig toolStripconfig = configService.FindSection<ToolStripConfig>("ToolStripConfig");
            if (toolStripconfig == null)
                return;

            for (int i = 0; i < toolStripconfig.Settings.Count; i++)
            {
                ToolStripSettings settings = toolStripconfig.Settings[i];
                
                if (settings.ToolStrip != null)
                {
                    settings.ToolStrip.Invalidate();
                }
            }

            foreach (ToolStripPanel panel in this.registredPanels.Values)
                panel.Invalidate();
        }

        #endregion

    }
}
