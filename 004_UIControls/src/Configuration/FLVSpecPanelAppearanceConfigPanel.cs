/*
 * Edits the colours and the background-image option of the special panel through a settings object
 * from FilePanelControl.Settings.SpecialPanelAppearance. ResetCore copies the stored values into
 * nine colour pickers and one check box. ApplyCore writes all ten back and sends a theme-changed
 * notice. The isFillData flag is raised while code sets control values or text, so the change
 * handlers mark the panel as changed only after a user edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Engine;
using Engine.Configuration;
using UIControls.Controls;

namespace UIControls.Configuration
{
    /// <summary>
    /// FLV spec panel appearance configuration panel.
    /// </summary>
    public partial class FLVSpecPanelAppearanceConfigPanel : ConfigPanelBase
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="FLVSpecPanelAppearanceConfigPanel"/> class.
        /// </summary>
        public FLVSpecPanelAppearanceConfigPanel()
        {
            InitializeComponent();
            
            // Alpha 20 out of 255 gives a faint dark shade. The label at x 204 and the 38 × 101
            // panel at (204, 52) form a strip behind the background pickers at x 206, rows y 65,
            // 95 and 125.
            labelBackground.BackColor = Color.FromArgb(20, Color.Black);
            panelColumnTextColor.BackColor = Color.FromArgb(20, Color.Black);
        }
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="FLVSpecPanelAppearanceConfigPanel"/> class.
        /// </summary>
        public FLVSpecPanelAppearanceConfigPanel(string id)
            : this()
        {
            // ID is set after the parameterless constructor has built the controls.
            ID = id;
        }

        #region ConfigPanelBase
        /// <summary>
        /// Actually applies changes to configuration.
        /// </summary>
        /// <returns>
        /// true - apply was successful
        /// false - apply failed
        /// </returns>
        protected override bool ApplyCore()
        {
            var spa = FilePanelControl.Settings.SpecialPanelAppearance.Get();
            spa.TextColor = cpPanelText.Color;
            spa.BackColor = cpPanelBack.Color;
            spa.TabTextColor = cpTabText.Color;
            spa.TabBackColor = cpTabBack.Color;
            spa.TabMouseOverTextColor = cpTabMouseOverText.Color;
            spa.TabMouseOverBackColor = cpTabMouseOverBack.Color;
            spa.UsePanelBackgroundImage = cbUseFLVBackgroundImage.Checked;
            spa.DetailsTitleColor = cpDetailsTitle.Color;
            spa.DetailsNameColor = cpDetailsName.Color;
            spa.DetailsValueColor = cpDetailsValue.Color;
            
            // Called only after all ten values are written, so the notice comes after the full
            // update.
            DoThemeChangedNotification(true, null);

            return true;
        }
        /// <summary>
        /// Actually cancels changes to configuration.
        /// </summary>
        protected override void ResetCore()
        {
            var spa = FilePanelControl.Settings.SpecialPanelAppearance.Get();

            // Setting a picker's Color raises ColorChanged. The flag keeps these programmatic
            // changes from setting IsChanged, so a reset does not mark the panel as edited.
            isFillData = true;
            cpPanelText.Color = spa.TextColor;
            cpPanelBack.Color = spa.BackColor;
            cpTabText.Color = spa.TabTextColor;
            cpTabBack.Color = spa.TabBackColor;
            cpTabMouseOverText.Color = spa.TabMouseOverTextColor;
            cpTabMouseOverBack.Color = spa.TabMouseOverBackColor;
            cbUseFLVBackgroundImage.Checked = spa.UsePanelBackgroundImage;
            cpDetailsTitle.Color = spa.DetailsTitleColor;
            cpDetailsName.Color = spa.DetailsNameColor;
            cpDetailsValue.Color = spa.DetailsValueColor;
            isFillData = false;
        }

        /// <summary>
        /// Translate all text.
        /// </summary>
        public override void Translate()
        {
            // Guards the change handlers while base.Translate and the text updates below run.
            isFillData = true;

            base.Translate();

            groupLineSpecPanel.Text = Resources.Strings.FileListViewSpecPanelAppearanceConfiguration.SpecPanelGroup;
            labelText.Text = Resources.Strings.FileListViewSpecPanelAppearanceConfiguration.Text;
            labelBackground.Text = Resources.Strings.FileListViewSpecPanelAppearanceConfiguration.Background;
            labelPanel.Text = Resources.Strings.FileListViewSpecPanelAppearanceConfiguration.Panel;
            labelNotSelectedTab.Text = Resources.Strings.FileListViewSpecPanelAppearanceConfiguration.NotSelectedTab;
            labelTabMouseOver.Text = Resources.Strings.FileListViewSpecPanelAppearanceConfiguration.TabMouseOver;
            cbUseFLVBackgroundImage.Text = Resources.Strings.FileListViewSpecPanelAppearanceConfiguration.UseFLVBackgroundImage;

            groupLineDetailsPanel.Text = Resources.Strings.FileListViewSpecPanelAppearanceConfiguration.DetailsPanel;
            labelTitle.Text = Resources.Strings.FileListViewSpecPanelAppearanceConfiguration.Title;
            labelName.Text = Resources.Strings.FileListViewSpecPanelAppearanceConfiguration.Name;
            labelValue.Text = Resources.Strings.FileListViewSpecPanelAppearanceConfiguration.Value;

            isFillData = false;
        }
        #endregion ConfigPanelBase

        private bool isFillData = false;

        private void colorPicker_ColorChanged(object sender, EventArgs e)
        {
            // Every picker and the check box use this check, so only user changes set IsChanged.
            if (!isFillData)
                IsChanged = true;
        }

        private void cbUseFLVBackgroundImage_CheckedChanged(object sender, EventArgs e)
        {
            if (!isFillData)
                IsChanged = true;
        }
    }
}
