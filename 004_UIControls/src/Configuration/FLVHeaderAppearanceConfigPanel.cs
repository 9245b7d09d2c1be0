/*
 * Loads the shared file list view appearance settings into four color pickers and two combo boxes,
 * and writes them back when the panel is applied. ResetCore fills the controls from
 * FileListViewAppearance.Get(), and ApplyCore copies them into that same object before raising the
 * theme-changed notification. Every control's change event funnels into IsChanged, but the
 * isFillData flag suppresses this while the code itself is setting values, so only user edits mark
 * the panel as modified.
 */
using System;
using System.Windows.Forms;
using Resources;
using BelbeFen;
using UIControls.FilePanelControl.Settings;
using UIControls.Controls;

namespace UIControls.Configuration
{
    public partial class FLVHeaderAppearanceConfigPanel : ConfigPanelBase
    {
        /// <summary>
        /// True only while ResetCore or Translate is writing to the controls, so the change
        /// handlers do not count those writes as user edits.
        /// </summary>
        private bool isFillData = false;

        public FLVHeaderAppearanceConfigPanel()
        {
            InitializeComponent();

            // A translucent black (alpha 20) tint behind the Background heading and the panel
            // shades the Background column; the panel spans y 53 to 134 behind cpHeaderBackColor
            // and cpColumnBackColor at x 206.
            labelBackground.BackColor = System.Drawing.Color.FromArgb(20, System.Drawing.Color.Black);
            panelColumnTextColor.BackColor = System.Drawing.Color.FromArgb(20, System.Drawing.Color.Black);
        }

        public FLVHeaderAppearanceConfigPanel(string id)
            : this()
        {
            ID = id;
        }

        protected override bool ApplyCore()
        {
            // Writes straight into the shared appearance instance rather than a copy, so the new
            // values take effect on this object as soon as they are assigned.
            UIControls.FilePanelControl.Settings.FileListViewAppearance appearance = FileListViewAppearance.Get();

            appearance.HeaderBackColor = cpHeaderBackColor.Color;
            appearance.ColumnTextColor = cpColumnTextColor.Color;
            appearance.ColumnBackColor = cpColumnBackColor.Color;
            appearance.ColumnBorderColor = cpColumnBorder.Color;

            appearance.ColumnBorderStyle = bscbColumnBorderStyle.SelectedItem;
            appearance.ColumnBorderSides = comboBoxSides.Selection1;

            // Runs after all six properties are set, so listeners see the complete new appearance.
            DoThemeChangedNotification();

            return true;
        }

        protected override void ResetCore()
        {
            UIControls.FilePanelControl.Settings.FileListViewAppearance appearance = FileListViewAppearance.Get();
            // Each assignment below can raise ColorChanged, SelectedIndexChanged or
            // SelectionChanged; the flag keeps those from setting IsChanged.
            isFillData = true;

            cpHeaderBackColor.Color = appearance.HeaderBackColor;
            cpColumnTextColor.Color = appearance.ColumnTextColor;
            cpColumnBackColor.Color = appearance.ColumnBackColor;
            cpColumnBorder.Color = appearance.ColumnBorderColor;

            bscbColumnBorderStyle.SelectedItem = appearance.ColumnBorderStyle;
            comboBoxSides.Selection1 = appearance.ColumnBorderSides;
            isFillData = false;
        }

        public override void Translate()
        {
            // Refreshing labels and combo texts can raise selection events, which must not be
            // counted as edits.
            isFillData = true;
            base.Translate();

            this.groupLineFLVHeader.Text = Resources.Strings.FileListViewHeaderAppearanceConfiguration.ColumnHeaderAppearance;
            this.labelBackground.Text = Resources.Strings.FileListViewHeaderAppearanceConfiguration.Background;
            this.labelBorder.Text = Resources.Strings.FileListViewHeaderAppearanceConfiguration.Border;
            this.labelColumn.Text = Resources.Strings.FileListViewHeaderAppearanceConfiguration.Column;
            this.labelBorderType.Text = Resources.Strings.FileListViewHeaderAppearanceConfiguration.ColumnBorderType;
            this.labelHeader.Text = Resources.Strings.FileListViewHeaderAppearanceConfiguration.Header;
            this.labelText.Text = Resources.Strings.FileListViewHeaderAppearanceConfiguration.Text;

            this.bscbColumnBorderStyle.Translate();
            this.comboBoxSides.Translate();

            isFillData = false;
        }

        /// <summary>
        /// Shared by all four color pickers.
        /// </summary>
        private void colorPicker_ColorChanged(object sender, BelbeFen.ColorEventArgs e)
        {
            if (!isFillData)
                IsChanged = true;
        }

        private void bscbColumnBorderStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isFillData)
                IsChanged = true;
        }

        private void comboBoxSides_SelectionChanged(object sender, EventArgs e)
        {
            if (!isFillData)
                IsChanged = true;
        }
    }
}
