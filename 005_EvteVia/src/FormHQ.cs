/*
 * Wires up application-wide startup pieces through the shared service locator. It sets the
 * interface language from the "Global" configuration section and forwards later culture changes to
 * the notification service. It registers action sets, then, in a separate step, the default
 * appearances for each operation type and the keyboard help bar buttons. Each help bar button's
 * tooltip is produced by a lambda that calls GetDefaultButtonTooltip, so its text is read from the
 * string resources whenever that lambda runs, not once at registration.
 */
using System.Diagnostics.Contracts;
using System.Text;
using EvteVia.UI;
using System.Windows.Forms;
using UIControls.ToolStrips;
using Engine;
using UIControls;
using UIControls.Tooltip;
using Engine.Operations;
using UIControls.ToolStrips.CommandBar;
using Engine.ApplicationUpdate.Operations;
using UIControls.Operation.Options;
using System.Drawing;
using UIControls.ToolStrips.HelpButtonBar;

using StringsHelpBarButtons = Resources.Strings.HelpBarButtons;
using UIControls.ToolStrips.HelpButtonBar.Behaviors;

namespace EvteVia
{
    /// <summary>
    /// Static holder for startup registration steps; it keeps no state of its own beyond the
    /// culture-change subscription.
    /// </summary>
    internal static class FormHQ
    {
        /// <summary>
        /// Reads the stored language from the "Global" section and applies it as the current
        /// culture ID, then subscribes to culture changes. Because the handler is attached only
        /// after the assignment, any change raised by that initial assignment is not forwarded.
        /// Each call adds another subscription, so calling this twice would send every later change
        /// notification twice.
        /// </summary>
        public static void SetStartupLanguage()
        {
            Engine.Configuration.IConfigService cfgSrv = Services.Get<Engine.Configuration.IConfigService>();
            var settings = cfgSrv.FindSection<Engine.Configuration.GlobalSection>("Global");
            Resources.StringResourceManager.AllowLoadingLanguages();
            Resources.StringResourceManager.CurrentCultureID = settings.Language;

            // From here on, every culture change made through the string resource manager reaches
            // the notification service.
            Resources.StringResourceManager.CurrentCultureChanged += new Resources.CultureInfoChangedHandler(StringResourceManager_CurrentCultureChanged);
        }

        /// <summary>
        /// Forwards the new culture to the notification service under the LanguageChanged reason
        /// code, so other parts of the program learn of the switch.
        /// </summary>
        private static void StringResourceManager_CurrentCultureChanged(System.Globalization.CultureInfo newCultureInfo)
        {
            var noticeSrv = Services.Get<INotificationService>();
            noticeSrv.Notify(NotificationReasonCodes.LanguageChanged, newCultureInfo);
        }

        /// <summary>
        /// Registers general actions, file panel actions and file panel drag-and-drop actions;
        /// nothing here reads configuration.
        /// </summary>
        public static void Initialize()
        {
            Actions.RegisterActions(); //Register other actions.
            FilePanelActions.RegisterActions(); //Register file panel actions.
            FilePanelDragActions.RegisterOnPanelService();   //Register file panel drag and drop actions.
        }
        /// <summary>
        /// Runs the two registration steps that the method name ties to the point after
        /// configuration has loaded: operation appearances first, then help bar buttons.
        /// </summary>
        public static void InitializeAfterConfigLoad()
        {
            RegisterOperationAppearances();
            RegisterHelpBarButtons();
        }

        #region Operation Appearances
        /// <summary>
        /// Maps each operation type to its default appearance through the operation service. Copy
        /// and move share DataMoveOperationForm, create and rename share SingleItemOperationForm,
        /// delete uses MultiItemOperationForm and convert uses ConvertOperationForm. The folder
        /// size, folder load, bare view load and update operations are given appearances built
        /// without a form type.
        /// </summary>
        private static void RegisterOperationAppearances()
        {
            IOperationService operationSrv = Services.Get<IOperationService>();
            operationSrv.AddDefaultOptionsFor<CopyOperation>(new CopyOperationAppearance(typeof(EvteVia.UI.DataMoveOperationForm)));
            operationSrv.AddDefaultOptionsFor<MoveOperation>(new MoveOperationAppearance(typeof(EvteVia.UI.DataMoveOperationForm)));
            operationSrv.AddDefaultOptionsFor<DeleteOperation>(new DeleteOperationAppearance(typeof(EvteVia.UI.MultiItemOperationForm)));
            operationSrv.AddDefaultOptionsFor<ConvertOperation>(new ConvertOperationAppearance(typeof(EvteVia.UI.ConvertOperationForm)));
            operationSrv.AddDefaultOptionsFor<ItemCreatorOperation>(new ItemCreatorOperationAppearance(typeof(EvteVia.UI.SingleItemOperationForm)));
            operationSrv.AddDefaultOptionsFor<RenameOperation>(new RenameOperationAppearance(typeof(EvteVia.UI.SingleItemOperationForm)));
            operationSrv.AddDefaultOptionsFor<FolderSizeCalculatorOperation>(new FolderSizeCalculatorOperationAppearance());
            operationSrv.AddDefaultOptionsFor<FolderLoadOperation>(new FolderLoadOperationAppearance());
            operationSrv.AddDefaultOptionsFor<BareViewLoadOperation>(new BareViewLoadOperationAppearance());
            operationSrv.AddDefaultOptionsFor<CheckUpdateOperation>(new CheckUpdateOperationAppearance());
            operationSrv.AddDefaultOptionsFor<DownloadUpdateOperation>(new DownloadUpdateOperationAppearance());
        }
        #endregion

        #region Help Bar Buttons
        /// <summary>
        /// Registers every help bar button under the single group ID "HelpBarButtons", which also
        /// serves as the resource group for tooltip strings. Each entry gives a key combination, a
        /// string ID, a number, an always-true predicate and a tooltip factory, then attaches a
        /// behavior. The numbers follow a pattern: a base function key steps by ten from 100 (F2 is
        /// 120), and its modified variants add one or two (F2+Shift is 121). The Ctrl+letter keys
        /// start at 300 and Escape uses 500.
        /// </summary>
        private static void RegisterHelpBarButtons()
        {
            //Note: This method should be CULTURE DEPENDENT
            IHelpButtonService service = Services.Get<IHelpButtonService>();
            string groupID = "HelpBarButtons";
            // The final true asks for the extra not-implemented warning line; it is passed for F1,
            // F2+Shift, F9+Control, F9+Alt and F12, while only F1, F9+Control and F9+Alt also get
            // the NotImplemented behavior.
            service.RegisterButton(new HelpButtonInfo(Keys.F1, groupID, "F1", 100, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F1_ToolTipHeader", "F1_ToolTipText", true)).AddBehavior(HelpButtonBarBehaviors.NotImplemented));
            service.RegisterButton(new HelpButtonInfo(Keys.F2, groupID, "F2", 120, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F2_ToolTipHeader", "F2_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.VisibleForFilePanel));
            // Uses a CustomizableBehavior built around the ActivePanelIsFilePanel check instead of
            // one of the shared preset behaviors.
            service.RegisterButton(new HelpButtonInfo(Keys.F2 | Keys.Shift, groupID, "F2+Shift", 121, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F2+Shift_ToolTipHeader", "F2+Shift_ToolTipText", true)).AddBehavior(new CustomizableBehavior(null, HelpButtonBarBehaviors.ActivePanelIsFilePanel, false, false)));
            service.RegisterButton(new HelpButtonInfo(Keys.F3, groupID, "F3", 130, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F3_ToolTipHeader", "F3_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.VisibleForPanelWithActiveItem));
            service.RegisterButton(new HelpButtonInfo(Keys.F3 | Keys.Control, groupID, "F3+Control", 131, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F3+Control_ToolTipHeader", "F3+Control_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.VisibleForPanelWithActiveItem));
            service.RegisterButton(new HelpButtonInfo(Keys.F4, groupID, "F4", 140, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F4_ToolTipHeader", "F4_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.VisibleForPanelWithActiveItem));
            service.RegisterButton(new HelpButtonInfo(Keys.F4 | Keys.Shift, groupID, "F4+Shift", 141, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F4+Shift_ToolTipHeader", "F4+Shift_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.VisibleForFilePanel));
            service.RegisterButton(new HelpButtonInfo(Keys.F4 | Keys.Control, groupID, "F4+Control", 142, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F4+Control_ToolTipHeader", "F4+Control_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.VisibleForPanelWithActiveItem));
            service.RegisterButton(new HelpButtonInfo(Keys.F5, groupID, "F5", 150, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F5_ToolTipHeader", "F5_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.VisibleForFilePanel));
            service.RegisterButton(new HelpButtonInfo(Keys.F5 | Keys.Alt, groupID, "F5+Alt", 151, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F5+Alt_ToolTipHeader", "F5+Alt_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.VisibleForFilePanel));
            service.RegisterButton(new HelpButtonInfo(Keys.F6, groupID, "F6", 160, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F6_ToolTipHeader", "F6_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.VisibleForFilePanel));
            service.RegisterButton(new HelpButtonInfo(Keys.F7, groupID, "F7", 170, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F7_ToolTipHeader", "F7_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.VisibleForFilePanel));
            service.RegisterButton(new HelpButtonInfo(Keys.F8, groupID, "F8", 180, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F8_ToolTipHeader", "F8_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.VisibleForFilePanel));
            service.RegisterButton(new HelpButtonInfo(Keys.F8 | Keys.Shift, groupID, "F8+Shift", 181, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F8+Shift_ToolTipHeader", "F8+Shift_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.VisibleForFilePanel));
            service.RegisterButton(new HelpButtonInfo(Keys.F9, groupID, "F9", 190, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F9_ToolTipHeader", "F9_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.AlwaysVisible));
            service.RegisterButton(new HelpButtonInfo(Keys.F9 | Keys.Control, groupID, "F9+Control", 191, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F9+Control_ToolTipHeader", "F9+Control_ToolTipText", true)).AddBehavior(HelpButtonBarBehaviors.NotImplemented));
            service.RegisterButton(new HelpButtonInfo(Keys.F9 | Keys.Alt, groupID, "F9+Alt", 192, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F9+Alt_ToolTipHeader", "F9+Alt_ToolTipText", true)).AddBehavior(HelpButtonBarBehaviors.NotImplemented));
            service.RegisterButton(new HelpButtonInfo(Keys.F10, groupID, "F10", 200, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F10_ToolTipHeader", "F10_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.AlwaysVisible));
            service.RegisterButton(new HelpButtonInfo(Keys.F10 | Keys.Shift, groupID, "F10+Shift", 201, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F10+Shift_ToolTipHeader", "F10+Shift_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.AlwaysVisible));
            service.RegisterButton(new HelpButtonInfo(Keys.F10 | Keys.Control, groupID, "F10+Control", 202, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F10+Control_ToolTipHeader", "F10+Control_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.AlwaysVisible));
            // Like F2+Shift, this uses a CustomizableBehavior, here built around the
            // ActivePanelIsIFolderView check.
            service.RegisterButton(new HelpButtonInfo(Keys.F12, groupID, "F12", 210, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F12_ToolTipHeader", "F12_ToolTipText", true)).AddBehavior(new CustomizableBehavior(null, HelpButtonBarBehaviors.ActivePanelIsIFolderView, false, false)));
            service.RegisterButton(new HelpButtonInfo(Keys.R | Keys.Control, groupID, "R+Control", 300, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "R+Control_ToolTipHeader", "R+Control_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.VisibleForFilePanel));
            // The predicate looks up the special tab panel attached to the active panel. It
            // returns false when there is no such attachment, and otherwise true unless the
            // selected tab's ID is "ItemDetails".
            service.RegisterButton(new HelpButtonInfo(Keys.I | Keys.Control, groupID, "I+Control", 310, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "I+Control_ToolTipHeader", "I+Control_ToolTipText")).AddBehavior(new CustomizableBehavior(null, () =>
                {
                    IPanelService pnlSrv = Services.Get<IPanelService>();
                    // The 'as' cast yields null both when nothing is attached and when the
                    // attachment is another type, and the next line treats both cases the same.
                    UIControls.SpecialPanel.SpecTabPanel tabPanel = pnlSrv.GetAttachment(
                        pnlSrv.ActivePanel, PanelAttachmentType.SpecialTabPanel) as UIControls.SpecialPanel.SpecTabPanel;

                    if (tabPanel == null) return false;
                    return tabPanel.SelectedTab.ID != "ItemDetails";
                }, true, false)));
            // Same lookup as the I+Control entry, but this predicate is false when the selected
            // tab is "FindFilter" instead.
            service.RegisterButton(new HelpButtonInfo(Keys.F | Keys.Control, groupID, "F+Control", 320, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "F+Control_ToolTipHeader", "F+Control_ToolTipText")).AddBehavior(new CustomizableBehavior(null, () =>
            {
                IPanelService pnlSrv = Services.Get<IPanelService>();
                UIControls.SpecialPanel.SpecTabPanel tabPanel = pnlSrv.GetAttachment(
                    pnlSrv.ActivePanel, PanelAttachmentType.SpecialTabPanel) as UIControls.SpecialPanel.SpecTabPanel;

                if (tabPanel == null) return false;
                return tabPanel.SelectedTab.ID != "FindFilter";
            }, true, false)));
            service.RegisterButton(new HelpButtonInfo(Keys.W | Keys.Control, groupID, "W+Control", 350, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "W+Control_ToolTipHeader", "W+Control_ToolTipText")).AddBehavior(HelpButtonBarBehaviors.AlwaysVisible));

            // The predicate finds a tool strip by its fixed ID string. It returns false if that
            // entry or its tool strip is missing, or if the strip is not a ToolStripCommandBar,
            // and true only while the command bar's combo box has focus.
            service.RegisterButton(new HelpButtonInfo(Keys.Escape, groupID, "Escape", 500, ctx => true, ctx => FormHQ.GetDefaultButtonTooltip(groupID, "Escape_ToolTipHeader", "Escape_ToolTipText")).AddBehavior(new CustomizableBehavior(null, () =>
                {
                    IToolStripService tsSrv = Services.Get<IToolStripService>();
                    ToolStripSettings settings = tsSrv.FindByID("487AF17D-C53D-4E08-8815-2C7120652625");
                    if (settings == null || settings.ToolStrip == null) return false;

                    ToolStripCommandBar commandBar = settings.ToolStrip as ToolStripCommandBar;
                    return commandBar != null && commandBar.ComboBoxItem.Focused;
                }, true, false)));
        }

        /// <summary>
        /// Builds the tooltip content for one button. Item 0 is the header from groupID and
        /// headerID, and item 1 is the body text from textID, both read from the current string
        /// resources. When needsNotImplementedWarning is true, a third item adds a warning image
        /// and the shared NotImplemented text. For example, F1 passes true and gets three items,
        /// while F3 gets two.
        /// </summary>
        private static TooltipItemBase[] GetDefaultButtonTooltip(string groupID, string headerID, string textID, bool needsNotImplementedWarning = false)
        {
            // The array is sized from the flag, so the third slot exists only when it will be
            // filled below.
            TooltipItemBase[] items = new TooltipItemBase[needsNotImplementedWarning ? 3 : 2];
            items[0] = new TextTooltipItem()
            {
                IsHeader = true,
                Text = Resources.StringResourceManager.Current.GetString(groupID, headerID),
                TextMargin = new Padding(3, 3, 3, 0)
            };
            // The body text takes a uniform margin of 3, while the header above leaves a zero
            // bottom margin.
            items[1] = new TextTooltipItem(Resources.StringResourceManager.Current.GetString(groupID, textID))
            {
                TextMargin = new Padding(3)
            };
            // The warning text comes from the HelpBarButtons strings class rather than the groupID
            // lookup used for the first two items.
            if (needsNotImplementedWarning)
                items[2] = new TextTooltipItem()
                {
                    ImageMargin = new Padding(5, 3, 0, 0),
                    Image = Resources.Images.SignWarning_20,
                    TextMargin = new Padding(3, 6, 0, 0),
                    Text = StringsHelpBarButtons.NotImplemented
                };
            // The returned array is newly built on every call, so later culture changes show up
            // the next time a tooltip is requested.
            return items;
        }

        #endregion
    }
}
