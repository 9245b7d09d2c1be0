/*
 * Keeps the toolbar appearance settings in step with this panel's color pickers and check boxes.
 * ResetCore copies each value from the object returned by ToolStripAppearance.Get() into its
 * control, and ApplyCore writes the control values back to that object and then raises the
 * theme-changed notification. The isFillData flag is raised while ResetCore fills the controls, so
 * the shared change handlers mark the panel as changed only for edits made afterwards. Translate
 * replaces the designer's fixed captions with localized resource strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using UIControls.ToolStrips;

namespace UIControls.Configuration
{
    /// <summary>
    /// Contols which allow to change ToolStripAppearance settings, like selected item color and so on
    /// </summary>
    public partial class ToolStripAppearanceConfigPanel : ConfigPanelBase
    {
        #region Constructors
        /// <summary>
        /// Creates object instance which allows to change tool strip panel appearance settings
        /// </summary>
        public ToolStripAppearanceConfigPanel()
        {
            // Creates every child control, so it must run before the next line touches any of
            // them.
            InitializeComponent();

            // Alpha 20 out of 255 over black gives a faint translucent shade. It is applied to the
            // second-column headers and the panels holding second-column pickers, which sets that
            // column apart from the first.
            labelBackground2.BackColor = labelBackground3.BackColor = panelColumnBackColor2.BackColor = panelColumnBackColor3.BackColor = Color.FromArgb(20, Color.Black);
        }
        /// <summary>
        /// Creates object instance which allows to change appearance settings for tool strip panels
        /// </summary>
        /// <param name="id">group node identifier in custom configuration file</param>
        public ToolStripAppearanceConfigPanel(string id)
            : this()
        {
            // Set after the parameterless constructor has run, so the controls already exist when
            // the identifier is assigned.
            ID = id;
        }
        #endregion

        #region Implementation
        /// <summary>
        /// Commit user changes to appearance
        /// </summary>
        /// <returns>true</returns>
        protected override bool ApplyCore()
        {
            // The same object that ResetCore reads from, so values written here are what a later
            // reset shows again.
            ToolStripAppearance appearance = ToolStripAppearance.Get();

            //apply container page settings:
            appearance.DockPanelBackColor1 = colorPickerDockPanelBack1.Color;
            appearance.DockPanelBackColor2 = colorPickerDockPanelBack2.Color;
            appearance.BackColor1 = colorPickerToolStripPanelBack1.Color;
            appearance.BackColor2 = colorPickerToolStripPanelBack2.Color;
            appearance.MenuBackColor = colorPickerMenuBack.Color;

            //apply tool strip items settings:
            appearance.TextColor = colorPickerItemText.Color;

            // Each item state has a border and background pair. The border pickers sit in the left
            // column and the background pickers sit in the shaded right column.
            appearance.ItemSelectedBorderColor = colorPickerSelectedItemBorder.Color;
            appearance.ItemSelectedBackColor = colorPickerSelectedItemBack.Color;

            appearance.ItemMOBorderColor = colorPickerItemMouseOverBorder.Color;
            appearance.ItemMOBackColor = colorPickerItemMouseOverBack.Color;

            appearance.ItemPressedBorderColor = colorPickerItemPressedBorder.Color;
            appearance.ItemPressedBackColor = colorPickerItemPressedBack.Color;

            //used space indicator:
            appearance.DisplayProgressIndicator = checkBoxUSDisplayIndicator.Checked;
            // Colors for the used-space indicator. The OK, Warning and Full pickers are the three
            // entries on the 'Color gradient' row, from left to right.
            appearance.ProgressBG = colorPickerContainerUSBG.Color;
            appearance.ProgressBorderColor = colorPickerContainerUSBorder.Color;
            appearance.ProgressColorOK = colorPickerContainerUSOK.Color;
            appearance.ProgressColorWarning = colorPickerContainerUSWarn.Color;
            appearance.ProgressColorFull = colorPickerContainerUSFull.Color;
            appearance.DisplayProgressAsGradient = checkBoxUSDisplayAsGradient.Checked;

            // Called only after every property has been written, so anything reacting to the
            // notification sees the complete new set of values.
            DoThemeChangedNotification(true, null);

            //always return true:
            return true;
        }
        /// <summary>
        /// Reset control state to default. No calls to base.Reset() are required (abstract).
        /// </summary>
        protected override void ResetCore()
        {
            ToolStripAppearance appearance = ToolStripAppearance.Get();

            // Assigning Color or Checked below can raise ColorChanged or CheckedChanged. The
            // handlers test this flag, so loading stored values is not recorded as a user edit.
            isFillData = true;//avoid notification

            //fill controls with the data:
            colorPickerDockPanelBack1.Color = appearance.DockPanelBackColor1;
            colorPickerDockPanelBack2.Color = appearance.DockPanelBackColor2;
            colorPickerToolStripPanelBack1.Color = appearance.BackColor1;
            colorPickerToolStripPanelBack2.Color = appearance.BackColor2;
            colorPickerMenuBack.Color = appearance.MenuBackColor;

            //tool strip items:
            colorPickerItemText.Color = appearance.TextColor;
            colorPickerSelectedItemBorder.Color = appearance.ItemSelectedBorderColor;
            colorPickerSelectedItemBack.Color = appearance.ItemSelectedBackColor;
            colorPickerItemMouseOverBorder.Color = appearance.ItemMOBorderColor;
            colorPickerItemMouseOverBack.Color = appearance.ItemMOBackColor;
            colorPickerItemPressedBorder.Color = appearance.ItemPressedBorderColor;
            colorPickerItemPressedBack.Color = appearance.ItemPressedBackColor;

            //used seace
            checkBoxUSDisplayIndicator.Checked = appearance.DisplayProgressIndicator;
            colorPickerContainerUSBG.Color = appearance.ProgressBG;
            colorPickerContainerUSBorder.Color = appearance.ProgressBorderColor;
            colorPickerContainerUSOK.Color = appearance.ProgressColorOK;
            colorPickerContainerUSWarn.Color = appearance.ProgressColorWarning;
            colorPickerContainerUSFull.Color = appearance.ProgressColorFull;
            checkBoxUSDisplayAsGradient.Checked = appearance.DisplayProgressAsGradient;

            // Cleared once all controls are filled. From here on, events from the wired controls
            // set IsChanged again.
            isFillData = false;
        }
        /// <summary>
        /// Apply language changes to the control
        /// </summary>
        public override void Translate()
        {
            // The base captions are set first, and the lines below then overwrite every label,
            // group line, tab page and check box text that the designer assigned on this panel.
            base.Translate();

            groupLineToolStripPanels.Text = Resources.Strings.ToolStripAppearanceConfigPanel.ToolStripPanelGroup;
            groupLineToolStripItems.Text = Resources.Strings.ToolStripAppearanceConfigPanel.ToolStripItemGroup;
            labelBackground.Text = Resources.Strings.ToolStripAppearanceConfigPanel.Background1;
            labelBackground2.Text = Resources.Strings.ToolStripAppearanceConfigPanel.Background2;
            labelBackground3.Text = Resources.Strings.ToolStripAppearanceConfigPanel.Background3;
            labelBorder.Text = Resources.Strings.ToolStripAppearanceConfigPanel.Border;
            // The resource names are used as they are spelled in the resource class.
            labelDockPanelGradient.Text = Resources.Strings.ToolStripAppearanceConfigPanel.DockPanelGradiend;
            labelTSPanelGradient.Text = Resources.Strings.ToolStripAppearanceConfigPanel.ItemPanelGradiend;
            labelMenuBackColor.Text = Resources.Strings.ToolStripAppearanceConfigPanel.MenuBG;

            tabPageNormalItems.Text = Resources.Strings.ToolStripAppearanceConfigPanel.TabPageNormalItems;
            tabPageUsedSpaceIndicator.Text = Resources.Strings.ToolStripAppearanceConfigPanel.TabPageUsedSpaceIndicator;

            labelItemTextColor.Text = Resources.Strings.ToolStripAppearanceConfigPanel.ItemText;

            labelSelectedItem.Text = Resources.Strings.ToolStripAppearanceConfigPanel.SelectedItemColor;
            labelItemMouseOver.Text = Resources.Strings.ToolStripAppearanceConfigPanel.MouseOverItemColor;
            labelItemPressed.Text = Resources.Strings.ToolStripAppearanceConfigPanel.PressedItemColor;

            checkBoxUSDisplayIndicator.Text = Resources.Strings.ToolStripAppearanceConfigPanel.DisplayUsedSpaceIndicator;
            labelUsedSpaceBG.Text = Resources.Strings.ToolStripAppearanceConfigPanel.UsedSpaceIndicatorBG;
            labelUsedSpaceBorder.Text = Resources.Strings.ToolStripAppearanceConfigPanel.UsedSpaceIndicatorBorder;
            labelUsedSpaceIndicator.Text = Resources.Strings.ToolStripAppearanceConfigPanel.UsedSpaceIndicatorColors;
            checkBoxUSDisplayAsGradient.Text = Resources.Strings.ToolStripAppearanceConfigPanel.DisplayProgressAsGradient;
        }
        #endregion

        /// <summary>
        /// True only while ResetCore is copying stored values into the controls. Both event
        /// handlers read it.
        /// </summary>
        private bool isFillData = false;

        #region Events implementation
        /// <summary>
        /// Shared by the color pickers whose ColorChanged event is attached in InitializeComponent:
        /// both dock panel pickers, both toolbar panel pickers, the menu background picker and the
        /// indicator background picker.
        /// </summary>
        private void colorPicker_ColorChanged(object sender, BelbeFen.ColorEventArgs e)
        {
            if (!isFillData) IsChanged = true;
        }
        /// <summary>
        /// Shared by both used-space check boxes, which use the same isFillData test as the color
        /// handler.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!isFillData) IsChanged = true;
        }
        #endregion
    }
}
