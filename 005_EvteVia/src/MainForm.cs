/*
 * Hosts the application's main window. The constructor builds the controls, restores saved bounds
 * and colours from MainFormAppearance, and fills the multi-panel with the panels listed in the
 * PanelSettings section. The Load handler then registers the window, installs the tool strips and
 * moves the shared Life state from Initialize to Running. Key presses go first to the active panel
 * through the action service, and fall back to the form itself when the panel does not handle
 * them. Closing is blocked by the plugin lifecycle service and by working operations; CloseForm
 * re-enters Close through CloseWait or CloseForce.
 */
using Engine;
using Engine.Configuration;
using Engine.Operations;
using Engine.Plugins;
using Engine.WindowsChangeSource;
using Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UIControls;
using UIControls.Configuration;
using UIControls.Controls;
using UIControls.ToolStrips;
using UIControls.ToolStrips.CustomItems;
using EvteVia.UI;

namespace EvteVia
{
    /// <summary>
    /// The main form of the application.
    /// </summary>
    public class MainForm : Form, IActionSource, ITranslatable, IThemeChangeSensitive
    {
        #region Components

        /// <summary>
        /// Owns components created with it, such as cmsToolbars; Dispose releases them only when
        /// disposing is true.
        /// </summary>
        private IContainer components = null;
        private StatusStrip sbMain;
        private ToolStripContainer toolStripContainer1;
        private MultiPanel mpMain;
        private ToolStripStatusLabel tsslMessage;
        /// <summary>
        /// Status bar button whose text starts as "[ 0/0 ]"; it is handed to OperationDisplayHelper
        /// in the constructor.
        /// </summary>
        private ToolStripOperationDropDownButton tsddbOperations;
        private ToolStripMenuItem toolStripMenuItem1;
        private ContextMenuStrip cmsToolbars;
        private ToolStripSeparator tsSeparator;
        private ToolStripMenuItem tsmiCustomize;
        /// <summary>
        /// Hidden, image-only 19x19 label, handed to ApplicationUpdateDisplayHelper in the
        /// constructor.
        /// </summary>
        private ToolStripStatusLabel tsNewVersionNotifier;
        private OperationDisplayHelper operationDisplay;
        private ApplicationUpdateDisplayHelper updateHelper;

        #endregion

        #region Fields

        /// <summary>
        /// Set only while ApplyConfigSettings assigns the saved Bounds, so BoundsChanged ignores
        /// the location change that this assignment raises.
        /// </summary>
        private bool flag_PreventConfigChange = false;
        /// <summary>
        /// Set by CloseWait and CloseForce so that the next FormClosing skips the working-operation
        /// check; nothing shown here clears it again.
        /// </summary>
        private bool skipOperationCheck = false;

        #endregion

        #region Properties

        /// <summary>
        /// The drop down button of the status bar that displays the operations.
        /// </summary>
        public ToolStripDropDownButton OperationDropDown
        {
            get { return tsddbOperations; }
        }

        #endregion

        #region Creation and disposition

        /// <summary>
        /// Public constructor
        /// </summary>
        public MainForm()
        {
            // Marks the application as initializing before any control exists; MainForm_Load later
            // sets Running and MainForm_FormClosed sets Shutdown.
            Life.Instance.State = Life.StateEnum.Initialize;
            InitializeComponent();
            // InitializeComponent sets DropDownImage to null, so the arrow must be assigned after
            // it.
            tsddbOperations.DropDownImage = Images.ArrowDown;
            // Both helpers are kept in fields so MainForm_FormClosed can clean them up;
            // operationDisplay also supplies CountWorking to the closing check.
            this.operationDisplay = new OperationDisplayHelper(this.tsddbOperations);
            this.updateHelper = new ApplicationUpdateDisplayHelper(this.tsNewVersionNotifier);
            // Runs in the constructor, before the Load event, so saved bounds and panels are in
            // place before the window is first shown.
            ApplyConfigSettings();
        }

        /// <summary>
        /// Performs all actual Form disposition (disposes components if the parameter is true)
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.sbMain = new StatusStrip();
            this.tsslMessage = new ToolStripStatusLabel();
            this.tsNewVersionNotifier = new ToolStripStatusLabel();
            this.toolStripContainer1 = new ToolStripContainer();
            this.cmsToolbars = new ContextMenuStrip(this.components);
            this.tsSeparator = new ToolStripSeparator();
            this.tsmiCustomize = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.mpMain = new MultiPanel();
            this.tsddbOperations = new ToolStripOperationDropDownButton();
            this.sbMain.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.cmsToolbars.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbMain
            // 
            this.sbMain.Items.AddRange(new ToolStripItem[] {
                this.tsslMessage,
                this.tsNewVersionNotifier,
                this.tsddbOperations});
            this.sbMain.Location = new Point(0, 434);
            this.sbMain.Name = "sbMain";
            this.sbMain.Size = new Size(717, 24);
            this.sbMain.TabIndex = 3;
            this.sbMain.Text = "statusStrip1";
            // 
            // tsslMessage
            // 
            this.tsslMessage.Margin = new Padding(0, 2, 0, 2);
            this.tsslMessage.Name = "tsslMessage";
            this.tsslMessage.Size = new Size(632, 20);
            this.tsslMessage.Spring = true;
            this.tsslMessage.Text = "Welcome! EvteVia v0.2 started.";
            this.tsslMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tsNewVersionNotifier
            // 
            this.tsNewVersionNotifier.AutoSize = false;
            this.tsNewVersionNotifier.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsNewVersionNotifier.ImageScaling = ToolStripItemImageScaling.None;
            this.tsNewVersionNotifier.Margin = new Padding(2, 3, 2, 2);
            this.tsNewVersionNotifier.Name = "tsNewVersionNotifier";
            this.tsNewVersionNotifier.Size = new Size(19, 19);
            this.tsNewVersionNotifier.Visible = false;
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanel.Margin = new Padding(0, 0, 0, 2);
            this.toolStripContainer1.BottomToolStripPanel.Padding = new Padding(0, 0, 2, 0);
            this.toolStripContainer1.BottomToolStripPanel.RenderMode = ToolStripRenderMode.System;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.mpMain);
            this.toolStripContainer1.ContentPanel.Padding = new Padding(3, 3, 2, 3);
            this.toolStripContainer1.ContentPanel.Size = new Size(717, 434);
            this.toolStripContainer1.Dock = DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanel.RenderMode = ToolStripRenderMode.System;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanel.RenderMode = ToolStripRenderMode.System;
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new Size(717, 434);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.ContextMenuStrip = this.cmsToolbars;
            this.toolStripContainer1.TopToolStripPanel.Padding = new Padding(0, 0, 2, 0);
            this.toolStripContainer1.TopToolStripPanel.RenderMode = ToolStripRenderMode.System;
            // 
            // cmsToolbars
            // 
            this.cmsToolbars.Items.AddRange(new ToolStripItem[] {
                this.tsSeparator,
                this.tsmiCustomize});
            this.cmsToolbars.Name = "cmsToolbars";
            this.cmsToolbars.Size = new Size(131, 32);
            // 
            // tsSeparator
            // 
            this.tsSeparator.Name = "tsSeparator";
            this.tsSeparator.Size = new Size(127, 6);
            // 
            // tsmiCustomize
            // 
            this.tsmiCustomize.Name = "tsmiCustomize";
            this.tsmiCustomize.Size = new Size(130, 22);
            this.tsmiCustomize.Text = "Customize";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(32, 19);
            // 
            // mpMain
            // 
            this.mpMain.Dock = DockStyle.Fill;
            this.mpMain.Location = new Point(3, 3);
            this.mpMain.Margin = new Padding(0);
            this.mpMain.Name = "mpMain";
            this.mpMain.Orientation = Orientation.Vertical;
            this.mpMain.SeparatorWidth = 3;
            this.mpMain.Size = new Size(712, 428);
            this.mpMain.TabIndex = 0;
            // 
            // tsddbOperations
            // 
            this.tsddbOperations.AutoSize = false;
            this.tsddbOperations.DropDownImage = null;
            this.tsddbOperations.ImageAlign = ContentAlignment.MiddleLeft;
            this.tsddbOperations.Name = "tsddbOperations";
            this.tsddbOperations.Size = new Size(70, 22);
            this.tsddbOperations.Text = "[ 0/0 ]";
            this.tsddbOperations.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(717, 458);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.sbMain);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Zen Commander";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new EventHandler(this.MainForm_Load);
            this.ResizeEnd += new EventHandler(this.MainForm_ResizeEnd);
            this.LocationChanged += new EventHandler(this.MainForm_LocationChanged);
            this.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            this.sbMain.ResumeLayout(false);
            this.sbMain.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.cmsToolbars.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Handler of the Load event of the Form.
        /// Initializes ToolStrip panels, sets up window list and the status bar.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Registering window, setting up window list
            var windowService = Services.Get<IWindowService>();
            // Paired with RemoveWindow in MainForm_FormClosed.
            windowService.AddWindow(this);

            // Configuring ToolStripService and overall ToolStrip handling
            InitializeToolStripService();
            InitializeWindowsChangeService();
            tsddbOperations.Image = Images.GearDisabled;

            // Setting status bar text
            var ident = Services.Get<ZenIdentity>();
            tsslMessage.Text = 
                string.Format("Welcome! EvteVia v{0} started. ({1})", 
                    ident.Version.ToString(2), ident.ReleaseDate.ToShortDateString()
                );

            // Running is set only after the tool strips and change service are set up; Translate
            // then replaces the fixed title with the localized one.
            Life.Instance.State = Life.StateEnum.Running;
            Translate();
        }

        /// <summary>
        /// Handles events desiring keyboard processing
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            var actionService = Services.Get<IActionService>();
            var panelService = Services.Get<IPanelService>();

            // The active panel gets the key first, but only when it is also an IActionSource; a
            // null panel or one without that interface goes straight to the fallback.
            Control active = panelService.ActivePanel;
            IActionSource actionSource = active as IActionSource;
            ButtonActionContext context = null;

            if (active != null && actionSource != null)
            {
                context = new ButtonActionContext(active, e.KeyData);
                // SuppressKeyPress follows Handled only when the service reports that it called an
                // action; a handled key never reaches the form's own actions.
                if (actionService.CallButtonAction(actionSource, context)) e.SuppressKeyPress = context.Handled;
                if (context.Handled) return;
            }

            // Fallback context carries only the key data and no panel, with the form itself as the
            // action source.
            context = new ButtonActionContext(e.KeyData);
            if(actionService.CallButtonAction(this, context)) e.SuppressKeyPress = context.Handled;
        }

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            // ResizeEnd fires once after a resize or move gesture, so the bounds are stored once
            // per gesture.
            BoundsChanged();
        }

        /// <summary>
        /// Stores the new bounds of the window when its location changes.
        /// </summary>
        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            BoundsChanged();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F10 is sent as a system key, so it is routed to MainForm_KeyDown here and reported
            // as handled, and base processing never receives it.
            if ((keyData & Keys.F10) == Keys.F10)
            {
                MainForm_KeyDown(this, new KeyEventArgs(keyData));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Overview methods

        private void BoundsChanged()
        {
            // Skips the assignment that ApplyConfigSettings performs with the saved bounds.
            if (flag_PreventConfigChange) return;
            // A minimized window reports off-screen bounds, which must not be stored.
            if (this.WindowState == FormWindowState.Minimized) return;
            // ApplyConfigSettings reads this same MainFormAppearance property at start-up, so the
            // window reopens with the last stored bounds.
            MainFormAppearance settings = MainFormAppearance.Get();
            settings.MainFormBounds = this.Bounds;
        }

        /// <summary>
        /// Initializes the tool strip based GUI.
        /// </summary>
        private void InitializeToolStripService()
        {
            var service = Services.Get<IToolStripService>();
            // The four dock panels are registered under fixed IDs. Tool strip settings refer to
            // these IDs through OwnerPanelID, as the drives strip below does with
            // MainWindow.TopPanel.
            service.RegisterDockPanel("MainWindow.TopPanel", toolStripContainer1.TopToolStripPanel);
            service.RegisterDockPanel("MainWindow.LeftPanel", toolStripContainer1.LeftToolStripPanel);
            service.RegisterDockPanel("MainWindow.RightPanel", toolStripContainer1.RightToolStripPanel);
            service.RegisterDockPanel("MainWindow.BottomPanel", toolStripContainer1.BottomToolStripPanel);

            // Clearing before installation leaves only the strips the service installs; the left
            // and right panels are already hidden by InitializeComponent.
            toolStripContainer1.TopToolStripPanel.Controls.Clear();
            toolStripContainer1.BottomToolStripPanel.Controls.Clear();

            var maincfg = MainFormAppearance.Get();
            // When DrivesToolStripForPanels is false, one drives strip is registered in the top
            // panel at (0, 30). It is visible, listed in the toolbar context menu and saved;
            // otherwise this method adds no strip.
            if (!maincfg.DrivesToolStripForPanels)
            {
                PanelToolStripSettings panel = new PanelToolStripSettings("8AA65BF7-66A0-42DD-8925-EB529FE7C8B4");
                panel.TypeID = typeof(DrivesToolStrip).FullName;
                panel.OwnerPanelID = "MainWindow.TopPanel";
                panel.Location = new Point(0, 30);
                panel.Visible = true;
                panel.ShowInContextMenuList = true;
                panel.SaveSettings = true;
                service.RegisterToolStrip(panel);
            }

            // Same menu that InitializeComponent attaches to the top panel, holding the separator
            // and the Customize item.
            service.ContextMenuStrip = cmsToolbars;

            // Creating ToolStrips for configured panels
            service.InstallRegisteredToolStrips();
            // Sent only after every registered strip has been installed.
            service.NotifyToolStripsInstalled(this);
        }

        private void ApplyConfigSettings()
        {
            var cfgService = Services.Get<IConfigService>();
            // The result is used without a null check, so the PanelSettings section must exist and
            // its PanelTypes array must not be null.
            var cfgSectionPanels = cfgService.FindSection<PanelSettings>("PanelSettings");
            var cfgSecAppearance = MainFormAppearance.Get();

            // Applying bounds
            flag_PreventConfigChange = true;
            // Assigning Bounds raises LocationChanged synchronously; the flag around it stops
            // BoundsChanged from writing the same value back.
            this.Bounds = cfgSecAppearance.MainFormBounds;
            flag_PreventConfigChange = false;

            ApplyAppearance();

            var pnlService = Services.Get<IPanelService>();
            // Panels are added in PanelTypes order; a type whose CreatePanel result is null is
            // skipped, so three types with one null result give two panels.
            for (int i = 0; i < cfgSectionPanels.PanelTypes.Length; i++)
            {
                string panelType = cfgSectionPanels.PanelTypes[i];
                Control ctrl = pnlService.CreatePanel(panelType);
                if(ctrl != null)
                    mpMain.AddPanel(ctrl);
            }
        }

        /// <summary>
        /// Initializes the services that are responsible for notifying that something outside of this app has been modified
        /// that might require our window to react
        /// </summary>
        private void InitializeWindowsChangeService()
        {
            var initSrv = Services.Get<IWindowsChangeServiceInitializer>();
            // A missing initializer is tolerated, unlike the other services fetched in this form,
            // and then no set-up happens.
            if (initSrv != null) initSrv.SetUp(Handle);
        }

        private void ApplyAppearance()
        {
            // Called from the constructor and from ThemeChanged, so every theme switch re-reads
            // the current MainFormAppearance colours.
            MainFormAppearance settings = MainFormAppearance.Get();
            
            BackColor = settings.BackColor;
            ForeColor = settings.TextColor;

            sbMain.BackColor = settings.StatusBarBackColor;
            sbMain.ForeColor = settings.StatusBarTextColor;

            // Keeps the drop-down arrow in the same colour as the status bar text.
            tsddbOperations.RecolorDropDownImage(settings.StatusBarTextColor);
        }

        #endregion
        #region Closing and closed stuff

        /// <summary>
        /// Handles event Form.FormClosed, which is triggered after the Form is really closed and can't be cancelled.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed runs only when FormClosing did not cancel; Shutdown is set first, and
            // then the window is unregistered and both helpers are cleaned up.
            Life.Instance.State = Life.StateEnum.Shutdown;
            var winService = Services.Get<IWindowService>();
            winService.RemoveWindow(this);

            this.updateHelper.Cleanup();
            this.operationDisplay.Cleanup();
        }

        /// <summary>
        /// Handles event Form.FormClosing, which is triggered before the Form is closed and can be cancelled.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            var svcPlugLifec = Services.Get<IPluginLifecycleService>();
            // Can we close at all?
            if ((e.Cancel = !svcPlugLifec.CanClose()))
                return;

            // Are there any operations in progress?
            if (!skipOperationCheck && operationDisplay.CountWorking > 0)
            {
                var winService = Services.Get<IWindowService>();
                // An existing CloseForm is reused, so repeated close attempts open no second
                // dialog; Show runs only while it is hidden.
                var closeForm = winService.GetWindow<CloseForm>() ?? new CloseForm();
                // Shown modeless, but forced to stay above
                closeForm.IsPinned = true;
                if (!closeForm.Visible)
                    closeForm.Show(this);

                // The close is cancelled while work is running; CloseForm later calls CloseWait or
                // CloseForce, whose flag lets the next attempt pass.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Called by <see cref="CloseForm"/> to exit normally, but asynchronously.
        /// </summary>
        internal void CloseWait()
        {
            // Must be set before Close, because Close raises FormClosing synchronously and reads
            // the flag there.
            skipOperationCheck = true;
            this.Close();
        }

        /// <summary>
        /// Called by <see cref="CloseForm"/> to exit irregularly and forcfully 
        /// even if there are operations in progress.
        /// </summary>
        internal void CloseForce()
        {
            var opService = Services.Get<IOperationService>();
            // Unlike CloseWait, every operation is killed before the form closes.
            opService.KillAllOperation();
            skipOperationCheck = true;
            this.Close();
        }

        #endregion

        /// <summary>
        /// Called when the user switches color schemes (skins).
        /// </summary>
        public void ThemeChanged()
        {
            ApplyAppearance();
        }

        #region IActionSource Members

        /// <summary>
        /// States that this form is not capable of handling operational tasks
        /// </summary>
        public bool CanDoSingleItemAction(SingleItemActionContext context)
        {
            // Returning false keeps single-item actions away from the form and leaves them to the
            // panels.
            return false;
        }

        /// <summary>
        /// States that the main form understands button message processing.
        /// </summary>
        public bool CanDoButtonAction(ButtonActionContext context)
        {
            // Always true, so the fallback call in MainForm_KeyDown can reach actions bound to the
            // form.
            return true;
        }

        /// <summary>
        /// States that the main form understands general action processing.
        /// </summary>
        public bool CanDoGeneralAction(GeneralActionContext context)
        {
            return true;
        }

        #endregion

        #region ITranslatable Members

        public void Translate()
        {
            // Only the title is localized; the status text keeps the welcome message formatted in
            // MainForm_Load.
            this.Text = Strings.MainForm.FormTitle;
        }

        #endregion
    }
}
