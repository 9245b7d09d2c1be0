using System;
using System.Windows.Forms;

using Engine;

using UIControls.Tooltip;

namespace UIControls.ToolStrips.HelpButtonBar
{
    /// <summary>
    /// ToolStripItem that contains a Helpbutton
    /// </summary>
    public class ToolStripHelpButton : ToolStripButton
    {
        // Private variables
        private HelpButtonInfoBase buttonInfo = null;
        private string text = null;
        /// <summary>
        /// This caches ButtonKey with Shift, Control and Alt stripped. Keys.None means it has not
        /// been computed yet, and it is reset whenever ButtonInfo changes.
        /// </summary>
        private Keys keyWOModifiers = Keys.None;
        private TooltipSettings ttSettings = null;

        #region Public properties
        /// <summary>
        /// Get or sets the button info
        /// </summary>
        public HelpButtonInfoBase ButtonInfo
        {
            get { return buttonInfo; }
            set
            {
                // Assigning the same reference again does nothing, so an open tooltip is not
                // hidden needlessly.
                if (!ReferenceEquals(buttonInfo, value))
                {
                    // The open tooltip belongs to the old info, so it is hidden first. The cached
                    // key is cleared so that Text recomputes it from the new info.
                    HideTooltip();
                    keyWOModifiers = Keys.None;
                    buttonInfo = value;
                    base.Text = Text; // Mono measures the base text: keep it the shown one
                    OnTextChanged(EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets key associated with this button
        /// </summary>
        public Keys ButtonKey
        {
            // ButtonInfo must be set before this is read. Text, ShowTooltip and OnClick all depend
            // on it.
            get { return buttonInfo != null ? buttonInfo.Key : Keys.None; }
        }

        /// <summary>
        /// Gets or sets hint of the button.
        /// </summary>
        public override string Text
        {
            get
            {
                CheckKey();
                // For example, a key of Control+F5 with hint "Copy" reads "F5 : Copy".
                if (keyWOModifiers != Keys.None)
                    return String.Format("{0} : {1}", ConvertKeyToString(keyWOModifiers), text);
                else
                    return text;
            }
            set
            {
                if (text != value)
                {
                    text = value;
                    base.Text = Text; // Mono measures the base text: keep it the shown one
                    OnTextChanged(EventArgs.Empty);
                    Invalidate();
                }
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Creates instance of ToolStripHelpButton object.
        /// </summary>
        public ToolStripHelpButton()
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns simple key WO modifiers.
        /// </summary>
        private void CheckKey()
        {
            // If stripping leaves Keys.None, as with a modifier-only key, the cache never fills
            // and the key is recomputed on every read.
            if (keyWOModifiers != Keys.None)
                return;
            Keys key = ButtonKey;
            int value = (int)key;
            // Each modifier is subtracted only when its flag is set, so no other bits are touched.
            // For example, Shift+Control+F3 leaves F3.
            if (key.HasFlag(Keys.Shift))
                value -= (int)Keys.Shift;
            if (key.HasFlag(Keys.Control))
                value -= (int)Keys.Control;
            if (key.HasFlag(Keys.Alt))
                value -= (int)Keys.Alt;
            keyWOModifiers = (Keys)value;
        }
        /// <summary>
        /// Shows tooltip.
        /// </summary>
        public void ShowTooltip()
        {
            HelpButtonContext ctx = new HelpButtonContext();
            // The info decides on each call whether a tooltip applies. When it declines, nothing
            // is shown and ttSettings is left unchanged.
            if (!buttonInfo.GetIsShowTooltip(ctx))
                return;
            // The settings are kept so that HideTooltip can close exactly this tooltip. MouseOff
            // lets the service hide it when the pointer leaves.
            ttSettings = new TooltipSettings(Owner, Bounds) { HidingType = HidingType.MouseOff };
            TooltipItemBase[] items = buttonInfo.GetTooltipItems(ctx);
            ITooltipService ttService = Engine.Services.Get<ITooltipService>();
            ttService.ShowTooltip(ttSettings, items);
        }
        /// <summary>
        /// Hides tooltip.
        /// </summary>
        public void HideTooltip()
        {
            // Null means no tooltip is shown, so repeated calls do nothing.
            if (ttSettings != null)
            {
                ITooltipService ttService = Engine.Services.Get<ITooltipService>();
                ttService.HideTooltip(ttSettings);
                ttSettings = null;
            }
        }
        #endregion
        #region System.Windows.Forms.ToolStripItem overrides
        /// <summary>
        /// Called when button is clicked.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The tooltip is hidden before the action runs, so it does not linger over the panel.
            HideTooltip();
            IActionService actionService = Engine.Services.Get<IActionService>();
            IPanelService panelService = Engine.Services.Get<IPanelService>();
            Control activePanel = panelService.ActivePanel;
            IActionSource actionSource = activePanel as IActionSource;
            // The action runs only when the active panel implements IActionSource. A null or other
            // panel makes the click do nothing further.
            if (actionSource != null)
                actionService.CallButtonAction(actionSource, new ButtonActionContext(activePanel, buttonInfo.Key));
        }
        /// <summary>
        /// Called when mouse is hovering.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            ShowTooltip();
        }
        /// <summary>
        /// Called when mouse is leaving.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            HideTooltip();
        }
        /// <summary>
        /// Called when button visibility changes.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // A button that becomes hidden may never receive MouseLeave, so its tooltip is hidden
            // here.
            if (!Visible)
                HideTooltip();
        }
        #endregion
        #region Misc methods
        /// <summary>
        /// Converts Keys value to the corresponding string representation.
        /// </summary>
        /// <param name="key">Value when need to convert.</param>
        /// <returns>String representation.</returns>
        private string ConvertKeyToString(Keys key)
        {
            // Escape is shown as "ESC" instead of its enum name.
            if (key == Keys.Escape)
                return "ESC";
            else
                return key.ToString();
        }
        #endregion
    } // End of ToolStripHelpButton
} // End of UIControls.ToolStrips.HelpButtonBar namespace
