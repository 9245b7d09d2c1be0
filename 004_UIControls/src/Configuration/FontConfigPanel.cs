/*
 * Lets the user pick a component's font editor and change its font family, size and bold, italic
 * or underline style, with the result shown on a sample label. Choosing an editor loads its font
 * into the controls while isFillingData is set. Later changes to family, size or style build a new
 * Font, which goes to the preview and the current editor and marks the panel changed. ApplyCore
 * and ResetCore act on every editor in the combo box and then refresh its drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Engine;
using static Resources.Strings;
using UIControls.Configuration.Controls;
using UIControls.Controls;

namespace UIControls.Configuration
{
    public class FontConfigPanel : ConfigPanelBase
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set while controls are filled from code; comboBoxFont_SelectedIndexChanged returns early
        /// while it is true, so no font is built from half-set controls.
        /// </summary>
        private bool isFillingData;
        private FontEditorBase currentEditor;
        /// <summary>
        /// The font last loaded from an editor or built from the controls; the font handler
        /// disposes it before replacing it.
        /// </summary>
        private Font currentFont;
        private Label lComponentLabel;
        private FontEditorComboBox comboBoxFontEditor;
        private Label lFontTypeLabel;
        private Label lFontSizeLabel;
        private Label lFontStyleLabel;
        private FontComboBox comboBoxFont;
        private Label labelSample;
        private FontSizeComboBox comboBoxFontSize;
        private CheckBox checkBoxUnderline;
        private CheckBox checkBoxItalic;
        private CheckBox checkBoxBold;
        private GroupLine groupLineFontSettings;
        private GroupLine groupLineSample;

        #endregion

        #region Properties

        #endregion

        #region Init and dispose

        public FontConfigPanel()
        {
            InitializeComponent();
        }

        public FontConfigPanel(string id)
            : this()
        {
            ID = id;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Public methods

        #endregion

        #region Private methods

        #region Form methods

        private void InitializeComponent()
        {
            this.lComponentLabel = new Label();
            this.comboBoxFontEditor = new FontEditorComboBox();
            this.lFontTypeLabel = new Label();
            this.lFontSizeLabel = new Label();
            this.lFontStyleLabel = new Label();
            this.comboBoxFont = new FontComboBox();
            this.labelSample = new Label();
            this.comboBoxFontSize = new FontSizeComboBox();
            this.checkBoxUnderline = new CheckBox();
            this.checkBoxItalic = new CheckBox();
            this.checkBoxBold = new CheckBox();
            this.groupLineFontSettings = new GroupLine();
            this.groupLineSample = new GroupLine();
            this.SuspendLayout();
            // 
            // lComponentLabel
            // 
            this.lComponentLabel.Location = new Point(18, 39);
            this.lComponentLabel.Name = "lComponentLabel";
            this.lComponentLabel.Size = new Size(97, 23);
            this.lComponentLabel.TabIndex = 22;
            this.lComponentLabel.Text = "Component:";
            this.lComponentLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBoxFontEditor
            // 
            this.comboBoxFontEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxFontEditor.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxFontEditor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFontEditor.EmptyText = null;
            this.comboBoxFontEditor.FormattingEnabled = true;
            this.comboBoxFontEditor.ImageWidth = 0;
            this.comboBoxFontEditor.Location = new Point(121, 41);
            this.comboBoxFontEditor.Name = "comboBoxFontEditor";
            this.comboBoxFontEditor.SelectedItem = null;
            this.comboBoxFontEditor.Size = new Size(303, 21);
            this.comboBoxFontEditor.TabIndex = 25;
            this.comboBoxFontEditor.SelectedIndexChanged += new EventHandler(this.comboBoxFontEditor_SelectedIndexChanged);
            // 
            // lFontTypeLabel
            // 
            this.lFontTypeLabel.Location = new Point(15, 95);
            this.lFontTypeLabel.Name = "lFontTypeLabel";
            this.lFontTypeLabel.Size = new Size(100, 23);
            this.lFontTypeLabel.TabIndex = 26;
            this.lFontTypeLabel.Text = "Font type:";
            this.lFontTypeLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lFontSizeLabel
            // 
            this.lFontSizeLabel.Location = new Point(15, 128);
            this.lFontSizeLabel.Name = "lFontSizeLabel";
            this.lFontSizeLabel.Size = new Size(100, 23);
            this.lFontSizeLabel.TabIndex = 27;
            this.lFontSizeLabel.Text = "Font size:";
            this.lFontSizeLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lFontStyleLabel
            // 
            this.lFontStyleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lFontStyleLabel.Location = new Point(235, 128);
            this.lFontStyleLabel.Name = "lFontStyleLabel";
            this.lFontStyleLabel.Size = new Size(100, 23);
            this.lFontStyleLabel.TabIndex = 28;
            this.lFontStyleLabel.Text = "Font style:";
            this.lFontStyleLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBoxFont
            // 
            this.comboBoxFont.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxFont.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxFont.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFont.EmptyText = null;
            this.comboBoxFont.FormattingEnabled = true;
            this.comboBoxFont.ImageWidth = 0;
            this.comboBoxFont.Location = new Point(121, 97);
            this.comboBoxFont.Name = "comboBoxFont";
            this.comboBoxFont.SelectedItem = null;
            this.comboBoxFont.Size = new Size(303, 21);
            this.comboBoxFont.TabIndex = 29;
            this.comboBoxFont.SelectedIndexChanged += new EventHandler(this.comboBoxFont_SelectedIndexChanged);
            // 
            // labelSample
            // 
            this.labelSample.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelSample.BackColor = Color.WhiteSmoke;
            this.labelSample.BorderStyle = BorderStyle.FixedSingle;
            this.labelSample.Location = new Point(28, 195);
            this.labelSample.Name = "labelSample";
            this.labelSample.Size = new Size(396, 89);
            this.labelSample.TabIndex = 30;
            this.labelSample.Text = "AaBb YyZz";
            this.labelSample.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // comboBoxFontSize
            // 
            this.comboBoxFontSize.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxFontSize.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxFontSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFontSize.EmptyText = null;
            this.comboBoxFontSize.FormattingEnabled = true;
            this.comboBoxFontSize.ImageWidth = 0;
            this.comboBoxFontSize.Location = new Point(121, 130);
            this.comboBoxFontSize.Name = "comboBoxFontSize";
            this.comboBoxFontSize.SelectedItem = 0F;
            this.comboBoxFontSize.Size = new Size(92, 21);
            this.comboBoxFontSize.TabIndex = 32;
            this.comboBoxFontSize.TextAlign = HorizontalAlignment.Center;
            this.comboBoxFontSize.SelectedIndexChanged += new EventHandler(this.comboBoxFont_SelectedIndexChanged);
            // 
            // checkBoxUnderline
            // 
            this.checkBoxUnderline.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBoxUnderline.Appearance = Appearance.Button;
            this.checkBoxUnderline.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUnderline.Location = new Point(395, 129);
            this.checkBoxUnderline.Name = "checkBoxUnderline";
            this.checkBoxUnderline.Size = new Size(30, 24);
            this.checkBoxUnderline.TabIndex = 33;
            this.checkBoxUnderline.Text = "U";
            this.checkBoxUnderline.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBoxUnderline.UseVisualStyleBackColor = true;
            this.checkBoxUnderline.CheckedChanged += new EventHandler(this.comboBoxFont_SelectedIndexChanged);
            // 
            // checkBoxItalic
            // 
            this.checkBoxItalic.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBoxItalic.Appearance = Appearance.Button;
            this.checkBoxItalic.Font = new Font("Times New Roman", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxItalic.Location = new Point(364, 129);
            this.checkBoxItalic.Name = "checkBoxItalic";
            this.checkBoxItalic.Size = new Size(30, 24);
            this.checkBoxItalic.TabIndex = 34;
            this.checkBoxItalic.Text = "I";
            this.checkBoxItalic.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBoxItalic.UseVisualStyleBackColor = true;
            this.checkBoxItalic.CheckedChanged += new EventHandler(this.comboBoxFont_SelectedIndexChanged);
            // 
            // checkBoxBold
            // 
            this.checkBoxBold.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBoxBold.Appearance = Appearance.Button;
            this.checkBoxBold.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxBold.Location = new Point(333, 129);
            this.checkBoxBold.Name = "checkBoxBold";
            this.checkBoxBold.Size = new Size(30, 24);
            this.checkBoxBold.TabIndex = 35;
            this.checkBoxBold.Text = "B";
            this.checkBoxBold.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBoxBold.UseVisualStyleBackColor = true;
            this.checkBoxBold.CheckedChanged += new EventHandler(this.comboBoxFont_SelectedIndexChanged);
            // 
            // groupLineFontSettings
            // 
            this.groupLineFontSettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupLineFontSettings.Location = new Point(3, 13);
            this.groupLineFontSettings.Name = "groupLineFontSettings";
            this.groupLineFontSettings.Size = new Size(455, 14);
            this.groupLineFontSettings.TabIndex = 72;
            this.groupLineFontSettings.Text = "Font Settings";
            // 
            // groupLineSample
            // 
            this.groupLineSample.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupLineSample.Location = new Point(3, 170);
            this.groupLineSample.Name = "groupLineSample";
            this.groupLineSample.Size = new Size(455, 14);
            this.groupLineSample.TabIndex = 73;
            this.groupLineSample.Text = "Sample";
            // 
            // FontConfigPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupLineSample);
            this.Controls.Add(this.groupLineFontSettings);
            this.Controls.Add(this.checkBoxBold);
            this.Controls.Add(this.checkBoxItalic);
            this.Controls.Add(this.checkBoxUnderline);
            this.Controls.Add(this.comboBoxFontSize);
            this.Controls.Add(this.labelSample);
            this.Controls.Add(this.comboBoxFont);
            this.Controls.Add(this.lFontStyleLabel);
            this.Controls.Add(this.lFontSizeLabel);
            this.Controls.Add(this.lFontTypeLabel);
            this.Controls.Add(this.comboBoxFontEditor);
            this.Controls.Add(this.lComponentLabel);
            this.Name = "FontConfigPanel";
            this.Size = new Size(461, 318);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #region Base

        /// <summary>
        /// Commits the pending change of every listed editor, repaints the list and raises a theme
        /// change notification; it always reports success.
        /// </summary>
        protected override bool ApplyCore()
        {
            var items = comboBoxFontEditor.GetAllItem();
            foreach (var item in items)
                item.ApplyChange();
            InvalidateFontEditorComboBox();
            DoThemeChangedNotification(true, null);
            return true;
        }

        /// <summary>
        /// Drops pending changes on every editor and reselects the first entry, which runs the
        /// selection handler and reloads the controls.
        /// </summary>
        protected override void ResetCore()
        {
            var items = comboBoxFontEditor.GetAllItem();
            foreach (var item in items)
                item.ResetChange();
            InvalidateFontEditorComboBox();
            // With no editors, setting SelectedIndex to 0 would fail, so it is skipped.
            if (comboBoxFontEditor.Items.Count > 0)
                comboBoxFontEditor.SelectedIndex = 0;
        }

        public override void Translate()
        {
            base.Translate();
            groupLineFontSettings.Text = FontConfiguration.FontSettingsGroup;
            lComponentLabel.Text = FontConfiguration.ComponentLabel;
            lFontTypeLabel.Text = FontConfiguration.FontTypeLabel;
            lFontSizeLabel.Text = FontConfiguration.FontSizeLabel;
            lFontStyleLabel.Text = FontConfiguration.FontStyleLabel;
            // comboBoxFont_SelectedIndexChanged returns early while this flag is set during the
            // editor list's translation.
            isFillingData = true;
            comboBoxFontEditor.Translate();
            isFillingData = false;
        }

        #endregion

        #region Events

        /// <summary>
        /// Loads the chosen editor's font, enables only the controls the editor allows to change,
        /// fills them, then runs the font handler so the preview matches the editor.
        /// </summary>
        private void comboBoxFontEditor_SelectedIndexChanged(object sender, EventArgs args)
        {
            currentEditor = comboBoxFontEditor.SelectedItem;
            currentFont = currentEditor.Font;
            comboBoxFont.Enabled = !currentEditor.DisableFontNameChange;
            comboBoxFontSize.Enabled = !currentEditor.DisableFontSizeChange;
            checkBoxBold.Enabled = checkBoxItalic.Enabled = checkBoxUnderline.Enabled = (!currentEditor.DisableFontStyleChange);
            FillData();
            comboBoxFont_SelectedIndexChanged(sender, args);
        }

        /// <summary>
        /// Shared handler for the family and size combo boxes and the three style check boxes.
        /// </summary>
        private void comboBoxFont_SelectedIndexChanged(object sender, EventArgs args)
        {
            if (comboBoxFont.SelectedItem == null)
                return;
            if (isFillingData)
                return;
            var style = GetFontStyle();
            // The checked style is replaced by one the family supports before the Font is built.
            style = FixStyle(comboBoxFont.SelectedItem.FontFamily, style);
            Font font = new Font(comboBoxFont.SelectedItem.FontFamily, comboBoxFontSize.SelectedItem, style);
            labelSample.Font = font;
            if (currentFont != null)
            {
                currentFont.Dispose();
                currentFont = null;
            }
            currentFont = font;
            if (currentEditor != null)
            {
                currentEditor.Font = font;
                InvalidateFontEditorComboBox();
                // With |=, the panel stays marked changed once any editor reports a change.
                IsChanged |= currentEditor.IsChanged;
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Does nothing when no font is loaded.
        /// </summary>
        private void FillData()
        {
            if (currentFont == null)
                return;
            isFillingData = true;
            comboBoxFont.SelectFontFamily(currentFont.FontFamily);
            comboBoxFontSize.SelectedItem = currentFont.Size;
	    // The style is corrected for the family first, so the check boxes show the style a new
	    // Font would really get.
	    var style = FixStyle(currentFont);
            checkBoxBold.Checked = ((style & FontStyle.Bold) == FontStyle.Bold);
            checkBoxItalic.Checked = ((style & FontStyle.Italic) == FontStyle.Italic);
            checkBoxUnderline.Checked = ((style & FontStyle.Underline) == FontStyle.Underline);
            isFillingData = false;
        }

        private static FontStyle FixStyle(Font font)
        {
            if (font == null)
                return FontStyle.Regular;
	    return FixStyle(font.FontFamily, font.Style);
        }

        /// <summary>
        /// Returns the requested style if the family has it, else the first available of Regular,
        /// Bold, Italic and Underline, else the request. Example: a family with only Bold and a
        /// request for Italic gives Bold.
        /// </summary>
        private static FontStyle FixStyle(FontFamily fontFamily, FontStyle currentStyle)
        {
	    // Not all fonts have all styles available
	    if (fontFamily.IsStyleAvailable(currentStyle))
		return currentStyle;
	    FontStyle[] styles = new FontStyle[] { FontStyle.Regular, FontStyle.Bold, FontStyle.Italic, FontStyle.Underline };
	    // Try to select any style
	    foreach (var style in styles)
	    {
		if (fontFamily.IsStyleAvailable(style))
		    return style;
	    }
	    // Fallback to current
	    return currentStyle;
	}

        /// <summary>
        /// Combines the checked boxes; Bold and Underline checked gives Bold | Underline, and none
        /// gives Regular.
        /// </summary>
        private FontStyle GetFontStyle()
        {
            FontStyle style = FontStyle.Regular;
            if (checkBoxBold.Checked)
                style |= FontStyle.Bold;
            if (checkBoxItalic.Checked)
                style |= FontStyle.Italic;
            if (checkBoxUnderline.Checked)
                style |= FontStyle.Underline;
            return style;
        }

        /// <summary>
        /// Reloads item data before repainting, so the list reflects fonts just edited.
        /// </summary>
        private void InvalidateFontEditorComboBox()
	{
	    comboBoxFontEditor.RefreshItemData();
	    comboBoxFontEditor.Invalidate();
	}

        #endregion
    }
}
