/*
 * Wires the application's user actions into the action service and implements their handlers. Item
 * handlers choose their work from the item and context types: a long right click on a file, folder
 * or drive shows the shell context menu. Otherwise, files and bookmarks are started as operations
 * through the operation service, and folders, drives, the current folder and the root navigate the
 * view that raised the action. Bookmark and association handlers act on the view carried in the
 * context rather than on the source. RegisterActions must run before any of these handlers can
 * fire, and only once IActionService can be obtained from Services.
 */
using System;
using System.Text;
using Engine;
using Engine.DataItems;
using Engine.DomainSystem;
using System.Windows.Forms;
using Engine.Operations;
using System.IO;
using EvteVia.UI;
using UIControls;
using UIControls.ToolStrips;
using UIControls.ToolStrips.CommandBar;

namespace EvteVia
{
    partial class Actions
    {
        #region Public methods

        /// <summary>
        /// Gets the action service once and registers three kinds of handler on it: one per item
        /// type, one per key combination, and one per string ID.
        /// </summary>
        public static void RegisterActions()
        {
            IActionService actionSvc = Services.Get<IActionService>();
            //Single item actions
            actionSvc.RegisterItemActionHandler(typeof(SystemRootItem), new SingleItemActionHandler(SystemRootItemEnter));
            // CurrentItem and SystemRootItem handlers do not cast to ZenItemActionContext, so a
            // long right click on them navigates like any other action instead of opening the
            // shell menu.
            actionSvc.RegisterItemActionHandler(typeof(CurrentItem), new SingleItemActionHandler(CurrentItemEnter));
            actionSvc.RegisterItemActionHandler(typeof(FileItem), new SingleItemActionHandler(FileItemEnter));
            actionSvc.RegisterItemActionHandler(typeof(FolderItem), new SingleItemActionHandler(FolderItemEnter));
            actionSvc.RegisterItemActionHandler(typeof(DriveItem), new SingleItemActionHandler(DriveItemEnter));
            actionSvc.RegisterItemActionHandler(typeof(Engine.Bookmark.BookmarkItem), new SingleItemActionHandler(BookmarkItemEnter));
            actionSvc.RegisterItemActionHandler(typeof(Engine.Bookmark.AssociationItem), new SingleItemActionHandler(AssociationItemEnter));

            //Button actions
            actionSvc.RegisterButtonAction(Keys.F9, OpenOperationDropDown);
            // F10 moves to the next window. Shift+F10 and Ctrl+F10 OR a modifier flag into the
            // same key value, so each combination is a separate registration.
            actionSvc.RegisterButtonAction(Keys.F10, ActivateNextWindow);
            actionSvc.RegisterButtonAction(Keys.F10 | Keys.Shift, ActivatePreviousWindow);
            actionSvc.RegisterButtonAction(Keys.F10 | Keys.Control, ActivateMainWindow);
            actionSvc.RegisterButtonAction(Keys.W | Keys.Control, FocusCommandBar);

            //General actions
            actionSvc.RegisterGeneralActionHandler("FILEPANEL_BACKBUTTON", FilePanelBackInHistory);
            // The back and forward IDs forward to FilePanelActions, while the MainForm IDs each
            // open one form.
            actionSvc.RegisterGeneralActionHandler("FILEPANEL_FORWARDBUTTON", FilePanelForwardInHistory);
            actionSvc.RegisterGeneralActionHandler("MainForm.ManageBookmarks", OpenBookmarksManagerForm);
            actionSvc.RegisterGeneralActionHandler("MainForm.Settings", OpenConfigurationForm);
            actionSvc.RegisterGeneralActionHandler("MainForm.Plugins", OpenPluginsForm);
            actionSvc.RegisterGeneralActionHandler("MainForm.AboutBox", OpenAboutForm);
        }

        #endregion

        #region Single item actions

        private static void FileItemEnter(IActionSource source, SingleItemActionContext context)
        {
            // If the context is not a ZenItemActionContext, the handler returns without doing
            // anything, not even starting the file.
            ZenItemActionContext ctx = context as ZenItemActionContext;
            if (ctx == null) return;
            if (ctx.Action == ActionType.LongRightClick)
            {
                HandleLongRightClick(source, ctx);
            }
            else
            {
                // The item is read from context.Item, not from ctx.ZenItem, and must be a FileItem
                // to continue.
                FileItem item = context.Item as FileItem;
                if (item == null) return;
                //Run default associated program with file
                FileStartOperation execCmdLine = new FileStartOperation(item);
                IOperationService op = Services.Get<IOperationService>();
                op.StartOperation(execCmdLine);
            }
        }

        private static void FolderItemEnter(IActionSource source, SingleItemActionContext context)
        {
            ZenItemActionContext ctx = context as ZenItemActionContext;
            if (ctx == null) return;
            if (ctx.Action == ActionType.LongRightClick)
            {
                HandleLongRightClick(source, ctx);
            }
            else
            {
                FolderItem item = context.Item as FolderItem;
                if (item == null) return;
                // Navigation needs a source that is an IFolderView; from any other source the
                // action is silently ignored.
                if (source is IFolderView)
                {
                    //Navigate into selected folder
                    IFolderView target = (IFolderView)source;
                    target.NavigateTo(item.FullPath);
                }
            }
        }

        private static void CurrentItemEnter(IActionSource source, SingleItemActionContext context)
        {
            CurrentItem item = context.Item as CurrentItem;
            if (item == null) return;
            if (source is IFolderView)
            {
                //Navigate into current folder
                IFolderView target = (IFolderView)source;
                // Unlike the folder and drive handlers, this one navigates to item.Folder rather
                // than to a FullPath.
                target.NavigateTo(item.Folder);
            }
        }

        private static void SystemRootItemEnter(IActionSource source, SingleItemActionContext context)
        {
            SystemRootItem item = context.Item as SystemRootItem;
            if (item == null) return;
            if (source is IFolderView)
            {
                //Navigate into system root folder
                IFolderView target = (IFolderView)source;
                target.NavigateTo(item.FullPath);
            }
        }

        private static void DriveItemEnter(IActionSource source, SingleItemActionContext context)
        {
            ZenItemActionContext ctx = context as ZenItemActionContext;
            if (ctx == null) return;
            if (ctx.Action == ActionType.LongRightClick)
            {
                HandleLongRightClick(source, ctx);
            }
            else
            {
                DriveItem item = context.Item as DriveItem;
                if (item == null) return;
                if (source is IFolderView)
                {
                    //Navigate into selected drive
                    IFolderView target = (IFolderView)source;
                    target.NavigateTo(item.FullPath);
                }
            }
        }

        private static void BookmarkItemEnter(IActionSource source, SingleItemActionContext context)
        {
            Engine.Bookmark.BookmarkItem item = context.Item as Engine.Bookmark.BookmarkItem;
            if (item == null) return;
            // The view to act on comes from ctx.Target, so the source argument plays no part in
            // bookmark handling.
            BookmarkItemActionContext ctx = context as BookmarkItemActionContext;
            if (ctx == null) return;
            if (ctx.Target == null) return;
            IDomainService domainSvc = Services.Get<IDomainService>();
            // The bookmark type selects one of four behaviours; any other type does nothing.
            switch (item.Type)
            {
                case Engine.Bookmark.BookmarkType.OpenFolder:
                    ctx.Target.NavigateTo(item.Target);
                    break;
                case Engine.Bookmark.BookmarkType.ActivateItem:
                    //Navigate and select item
                    if (ctx.Target is IFolderViewWithActiveItem)
                    {
                        ((IFolderViewWithActiveItem)ctx.Target).SetActiveItem(domainSvc.Convert(item.Target));
                    }
                    break;
                case Engine.Bookmark.BookmarkType.StartItem:
                    //Runs default program for file
                    if (File.Exists(item.Target))
                    {
                        FileStartOperation execCmdLine = new FileStartOperation(new FileItem(item.Target));
                        IOperationService op = Services.Get<IOperationService>();
                        op.StartOperation(execCmdLine);
                    }
                    break;
                case Engine.Bookmark.BookmarkType.SelectItem:
                    //Navigate, and select items
                    if (ctx.Target is IMultiSelectView && ctx.Target != null && ctx.Target is IPostOperationTaskHandler)
                    {
                        //Instead of navigating, create a task that select all items, and navigate to the folder
                        IZenItem selectedItem = domainSvc.Convert(item.Target);
                        ctx.Target.NavigateTo(selectedItem.Folder);
                        //Create and add post operation task
                        UIControls.FilePanelControl.SelectItemsTask taskDesc = new UIControls.FilePanelControl.SelectItemsTask();
                        taskDesc.Items.Add(selectedItem.FullPath);
                        ((IPostOperationTaskHandler)ctx.Target).AddPostOperationTask(taskDesc);
                    }
                    break;
                default:
                    break;
            }
        }

        private static void AssociationItemEnter(IActionSource source, SingleItemActionContext context)
        {
            Engine.Bookmark.AssociationItem assocItem = context.Item as Engine.Bookmark.AssociationItem;
            if (assocItem == null) return;
            BookmarkItemActionContext ctx = context as BookmarkItemActionContext;
            if (ctx == null) return;
            if (ctx.Target == null) return;
            //Create commandline
            IZenItem item = null;
            // The command line is built from the active item of the target view, so the target
            // must implement IFolderViewWithActiveItem and have an active item; otherwise the
            // handler returns.
            IFolderViewWithActiveItem target = ctx.Target as IFolderViewWithActiveItem;
            if (target != null) item = target.ActiveItem;
            if (item == null) return;
            string cmd = assocItem.GetCommandLine(item);
            // An association that produces a null or empty command line for this item runs
            // nothing.
            if (string.IsNullOrEmpty(cmd)) return;
            //Execute command
            CommandRunnerOperation op = new CommandRunnerOperation(cmd);
            IOperationService opSrv = Services.Get<IOperationService>();
            opSrv.StartOperation(op);
        }

        #endregion

        #region Actions helper methods

        /// <summary>
        /// Shows the Windows shell context menu for the item's FullPath at Control.MousePosition,
        /// the current cursor position in screen coordinates. The source argument is not used.
        /// </summary>
        private static void HandleLongRightClick(IActionSource source, ZenItemActionContext context)
        {
            if (context == null || context.ZenItem == null) return;
            ShellContextMenu menu = new ShellContextMenu();
            menu.ShowContextMenu(context.ZenItem.FullPath, Control.MousePosition);
        }

        /// <summary>
        /// Shows the main window's operation drop-down. Handled is set only after the drop-down is
        /// shown; a missing window, a missing button or a button with no items leaves it unset.
        /// </summary>
        private static void OpenOperationDropDown(IActionSource source, ButtonActionContext context)
        {
            IWindowService windowSvc = Services.Get<IWindowService>();
            MainForm mainWin = windowSvc.GetWindow<MainForm>();
            if (mainWin == null) return;
            ToolStripDropDownButton button = mainWin.OperationDropDown;
            if (button == null || !button.HasDropDownItems) return;
            button.ShowDropDown();
            context.Handled = true;
        }

        private static void ActivateNextWindow(IActionSource source, ButtonActionContext context)
        {
            // The window cycle starts from the form that contains the source control, found with
            // FindForm. The window service chooses the next form, and it is focused only if it has
            // not been disposed. This handler never sets Handled.
            if (!(source is Control)) return;
            IWindowService windowSvc = Services.Get<IWindowService>();
            Control source1 = (Control)source;
            Form currentFormOfSource = source1.FindForm();
            Form nextForm = windowSvc.GetNextWindow(currentFormOfSource);
            if (nextForm == null) return;
            if (!nextForm.IsDisposed) nextForm.Focus();
        }

        private static void ActivatePreviousWindow(IActionSource source, ButtonActionContext context)
        {
            if (!(source is Control)) return;
            IWindowService windowSvc = Services.Get<IWindowService>();
            Control source1 = (Control)source;
            Form currentFormOfSource = source1.FindForm();
            // Same as ActivateNextWindow, but the window service is asked for the previous window
            // instead.
            Form nextForm = windowSvc.GetPreviousWindow(currentFormOfSource);
            if (nextForm == null) return;
            if (!nextForm.IsDisposed) nextForm.Focus();
        }

        private static void ActivateMainWindow(IActionSource source, ButtonActionContext context)
        {
            IWindowService windowSvc = Services.Get<IWindowService>();
            MainForm mainWin = windowSvc.GetWindow<MainForm>();
            // Focuses the main window if one exists. Like the window-cycling handlers, it never
            // sets Handled.
            if (mainWin != null) 
                mainWin.Focus();
        }

        private static void FocusCommandBar(IActionSource source, ButtonActionContext context)
        {
            IWindowService windowSvc = Services.Get<IWindowService>();
            MainForm mainWin = windowSvc.GetWindow<MainForm>();
            if (mainWin == null) return;
            IToolStripService toolstripSvc = Services.Get<IToolStripService>();
            // Looks up the command bar's toolstrip settings by a fixed identifier string. If the
            // settings or their toolstrip are missing, the handler returns with Handled unset.
            // Handled is still set when the toolstrip is not a ToolStripCommandBar and nothing
            // gets focus.
            ToolStripSettings commandBarTS = toolstripSvc.FindByID("487AF17D-C53D-4E08-8815-2C7120652625");
            if (commandBarTS == null || commandBarTS.ToolStrip == null) return;
            ToolStripCommandBar commandBarToolstrip = commandBarTS.ToolStrip as ToolStripCommandBar;
            // Focus goes to the combo box inside the command bar, so the user can type a command
            // straight away.
            if (commandBarToolstrip != null) commandBarToolstrip.ComboBoxItem.ComboBox.Focus();
            context.Handled = true;
        }

        #endregion

        #region Application Actions

        /// <summary>
        /// The four form actions differ only in the form type passed to OpenForm.
        /// </summary>
        private static void OpenBookmarksManagerForm(IActionSource source, GeneralActionContext context)
        {
            OpenForm<ManageBookmarksForm>();
        }

        private static void OpenConfigurationForm(IActionSource source, GeneralActionContext context)
        {
            OpenForm<ConfigurationForm>();
        }

        private static void OpenAboutForm(IActionSource source, GeneralActionContext context)
        {
            OpenForm<AboutForm>();
        }

        private static void OpenPluginsForm(IActionSource source, GeneralActionContext context)
        {
            OpenForm<PluginsForm>();
        }

        private static void FilePanelBackInHistory(IActionSource source, GeneralActionContext context)
        {
            // The GeneralActionContext is not forwarded: null is passed as the second argument to
            // FilePanelActions.
            FilePanelActions.FilePanelBackInHistoryAction(source, null);
        }

        private static void FilePanelForwardInHistory(IActionSource source, GeneralActionContext context)
        {
            // Mirrors the back action and also passes null instead of the context.
            FilePanelActions.FilePanelForwardInHistoryAction(source, null);
        }

        #endregion

    }
}
