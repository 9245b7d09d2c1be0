/*
 * Edits the scroll bar appearance settings through color pickers, a three-state arrow checkbox and
 * a renderer style combo box. ResetCore copies values from ScrollBarAppearance.Get() into the
 * controls, and ApplyCore writes them back and then calls the theme change notification. While
 * ResetCore and Translate fill the controls, the isFillData flag is raised, so the change handlers
 * do not set IsChanged; only edits made outside those methods mark the panel as changed. When the
 * arrow checkbox is unchecked, the arrow button pickers and labels are disabled.
 */
namespace UIControls.Configuration
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using BelbeFen;
    using UIControls.Configuration.Controls;
    using UIControls.Controls;
    using UIControls.Controls.ScrollBar;
    using Resources;

    public class FLVScrollBarAppearanceConfigPanel : ConfigPanelBase
    {
        private ColorPicker cpSliderBack;
        private Label labelSlider;
        private ColorPicker cpEvaluatedMark;
        private ColorPicker cpArrowBack;
        private Label labelEvaluatedMark;
        private Label labelBackground;
        private Label labelArrowSign;
        private Panel panelColumnBackgroundColor;
        private ColorPicker cpArrowSign;
        private CheckBox cbShowArrows;
        private ColorPicker cpSliderBorder;
        private Label labelBorder;
        private ColorPicker cpArrowBackMO;
        private Label labelArrowButtonsMO;
        private ColorPicker cpArrowSignMO;
        private ColorPicker cpArrowBorder;
        private ColorPicker cpArrowBorderMO;
        private ColorPicker cpSliderBorderMO;
        private ColorPicker cpSliderBackMO;
        private Label labelSliderMO;
        private Label labelProblematicItemMark;
        private ColorPicker cpProblematicItemMark;
        private ColorPicker cpBackMO;
        private Label labelBGColorMO;
        private ColorPicker cpBack;
        private Label labelBGColor;
        private Label labelArrowButtons;
        private Panel panelArrowButtons;
        private Label labelStyle;
        private UIControls.Configuration.Controls.ScrollBarStyleComboBox comboBoxStyle;
        private GroupLine groupLineMarkColors;
        private GroupLine groupLineBodyColors;

        /// <summary>
        /// The components container is declared null and InitializeComponent never assigns it, so
        /// this guard skips straight to base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout of the panel and of panelArrowButtons is suspended until every control has been
        /// added. Each color picker feeds the same colorPicker_ColorChanged handler. The arrow
        /// checkbox starts as Indeterminate with ThreeState enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.cpSliderBack = new ColorPicker();
            this.labelSlider = new Label();
            this.cpEvaluatedMark = new ColorPicker();
            this.cpArrowBack = new ColorPicker();
            this.labelEvaluatedMark = new Label();
            this.labelBackground = new Label();
            this.labelArrowSign = new Label();
            this.panelColumnBackgroundColor = new Panel();
            this.cpArrowSign = new ColorPicker();
            this.cbShowArrows = new CheckBox();
            this.cpSliderBorder = new ColorPicker();
            this.labelBorder = new Label();
            this.cpArrowBackMO = new ColorPicker();
            this.labelArrowButtonsMO = new Label();
            this.cpArrowSignMO = new ColorPicker();
            this.cpArrowBorder = new ColorPicker();
            this.cpArrowBorderMO = new ColorPicker();
            this.cpSliderBorderMO = new ColorPicker();
            this.cpSliderBackMO = new ColorPicker();
            this.labelSliderMO = new Label();
            this.labelProblematicItemMark = new Label();
            this.cpProblematicItemMark = new ColorPicker();
            this.cpBackMO = new ColorPicker();
            this.labelBGColorMO = new Label();
            this.cpBack = new ColorPicker();
            this.labelBGColor = new Label();
            this.labelArrowButtons = new Label();
            this.panelArrowButtons = new Panel();
            this.labelStyle = new Label();
            this.comboBoxStyle = new UIControls.Configuration.Controls.ScrollBarStyleComboBox();
            this.groupLineMarkColors = new UIControls.Controls.GroupLine();
            this.groupLineBodyColors = new UIControls.Controls.GroupLine();
            this.panelArrowButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // cpSliderBack
            //
            this.cpSliderBack.AllowDrop = true;
            this.cpSliderBack.Color = System.Drawing.SystemColors.ControlText;
            this.cpSliderBack.Location = new System.Drawing.Point(216, 193);
            this.cpSliderBack.Name = "cpSliderBack";
            this.cpSliderBack.Size = new System.Drawing.Size(34, 23);
            this.cpSliderBack.TabIndex = 22;
            this.cpSliderBack.Text = "cpColumnBackColor";
            this.cpSliderBack.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // labelSlider
            //
            this.labelSlider.Location = new System.Drawing.Point(16, 193);
            this.labelSlider.Name = "labelSlider";
            this.labelSlider.Size = new System.Drawing.Size(154, 23);
            this.labelSlider.TabIndex = 20;
            this.labelSlider.Text = "Slider:";
            this.labelSlider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cpEvaluatedMark
            //
            this.cpEvaluatedMark.AllowDrop = true;
            this.cpEvaluatedMark.Color = System.Drawing.SystemColors.ControlText;
            this.cpEvaluatedMark.Location = new System.Drawing.Point(176, 287);
            this.cpEvaluatedMark.Name = "cpEvaluatedMark";
            this.cpEvaluatedMark.Size = new System.Drawing.Size(34, 23);
            this.cpEvaluatedMark.TabIndex = 23;
            this.cpEvaluatedMark.Text = "cpBackColor";
            this.cpEvaluatedMark.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // cpArrowBack
            //
            this.cpArrowBack.AllowDrop = true;
            this.cpArrowBack.Color = System.Drawing.SystemColors.ControlText;
            this.cpArrowBack.Location = new System.Drawing.Point(216, 138);
            this.cpArrowBack.Name = "cpArrowBack";
            this.cpArrowBack.Size = new System.Drawing.Size(34, 23);
            this.cpArrowBack.TabIndex = 19;
            this.cpArrowBack.Text = "cpHeaderBackColor";
            this.cpArrowBack.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // labelEvaluatedMark
            //
            this.labelEvaluatedMark.Location = new System.Drawing.Point(18, 287);
            this.labelEvaluatedMark.Name = "labelEvaluatedMark";
            this.labelEvaluatedMark.Size = new System.Drawing.Size(152, 23);
            this.labelEvaluatedMark.TabIndex = 25;
            this.labelEvaluatedMark.Text = "Evaluated mark:";
            this.labelEvaluatedMark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // labelBackground
            //
            this.labelBackground.Location = new System.Drawing.Point(214, 64);
            this.labelBackground.Name = "labelBackground";
            this.labelBackground.Size = new System.Drawing.Size(101, 17);
            this.labelBackground.TabIndex = 37;
            this.labelBackground.Text = "Background";
            this.labelBackground.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelArrowSign
            //
            this.labelArrowSign.Location = new System.Drawing.Point(105, 64);
            this.labelArrowSign.Name = "labelArrowSign";
            this.labelArrowSign.Size = new System.Drawing.Size(101, 17);
            this.labelArrowSign.TabIndex = 36;
            this.labelArrowSign.Text = "Arrow sign";
            this.labelArrowSign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // panelColumnBackgroundColor
            //
            this.panelColumnBackgroundColor.Location = new System.Drawing.Point(214, 81);
            this.panelColumnBackgroundColor.Name = "panelColumnBackgroundColor";
            this.panelColumnBackgroundColor.Size = new System.Drawing.Size(38, 163);
            this.panelColumnBackgroundColor.TabIndex = 40;
            //
            // cpArrowSign
            //
            this.cpArrowSign.AllowDrop = true;
            this.cpArrowSign.Color = System.Drawing.SystemColors.ControlText;
            this.cpArrowSign.Location = new System.Drawing.Point(176, 138);
            this.cpArrowSign.Name = "cpArrowSign";
            this.cpArrowSign.Size = new System.Drawing.Size(34, 23);
            this.cpArrowSign.TabIndex = 41;
            this.cpArrowSign.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // cbShowArrows
            //
            this.cbShowArrows.BackColor = Color.Transparent;
            this.cbShowArrows.Checked = true;
            this.cbShowArrows.CheckState = CheckState.Indeterminate;
            this.cbShowArrows.Location = new System.Drawing.Point(5, 2);
            this.cbShowArrows.Name = "cbShowArrows";
            this.cbShowArrows.Size = new System.Drawing.Size(16, 50);
            this.cbShowArrows.TabIndex = 42;
            this.cbShowArrows.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbShowArrows.ThreeState = true;
            this.cbShowArrows.UseVisualStyleBackColor = false;
            this.cbShowArrows.CheckStateChanged += new EventHandler(this.cbShowArrows_CheckStateChanged);
            //
            // cpSliderBorder
            //
            this.cpSliderBorder.AllowDrop = true;
            this.cpSliderBorder.Color = System.Drawing.SystemColors.ControlText;
            this.cpSliderBorder.Location = new System.Drawing.Point(256, 193);
            this.cpSliderBorder.Name = "cpSliderBorder";
            this.cpSliderBorder.Size = new System.Drawing.Size(34, 23);
            this.cpSliderBorder.TabIndex = 44;
            this.cpSliderBorder.Text = "cpBackColor";
            this.cpSliderBorder.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // labelBorder
            //
            this.labelBorder.Location = new System.Drawing.Point(254, 246);
            this.labelBorder.Name = "labelBorder";
            this.labelBorder.Size = new System.Drawing.Size(66, 17);
            this.labelBorder.TabIndex = 45;
            this.labelBorder.Text = "Border";
            //
            // cpArrowBackMO
            //
            this.cpArrowBackMO.AllowDrop = true;
            this.cpArrowBackMO.Color = System.Drawing.SystemColors.ControlText;
            this.cpArrowBackMO.Location = new System.Drawing.Point(216, 164);
            this.cpArrowBackMO.Name = "cpArrowBackMO";
            this.cpArrowBackMO.Size = new System.Drawing.Size(34, 23);
            this.cpArrowBackMO.TabIndex = 49;
            this.cpArrowBackMO.Text = "cpColumnBackColor";
            this.cpArrowBackMO.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // labelArrowButtonsMO
            //
            this.labelArrowButtonsMO.BackColor = System.Drawing.Color.Transparent;
            this.labelArrowButtonsMO.Location = new System.Drawing.Point(24, 28);
            this.labelArrowButtonsMO.Name = "labelArrowButtonsMO";
            this.labelArrowButtonsMO.Size = new System.Drawing.Size(140, 23);
            this.labelArrowButtonsMO.TabIndex = 47;
            this.labelArrowButtonsMO.Text = "Arrow buttons mouse over:";
            this.labelArrowButtonsMO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cpArrowSignMO
            //
            this.cpArrowSignMO.AllowDrop = true;
            this.cpArrowSignMO.Color = System.Drawing.SystemColors.ControlText;
            this.cpArrowSignMO.Location = new System.Drawing.Point(176, 164);
            this.cpArrowSignMO.Name = "cpArrowSignMO";
            this.cpArrowSignMO.Size = new System.Drawing.Size(34, 23);
            this.cpArrowSignMO.TabIndex = 48;
            this.cpArrowSignMO.Text = "cpColumnTextColor";
            this.cpArrowSignMO.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // cpArrowBorder
            //
            this.cpArrowBorder.AllowDrop = true;
            this.cpArrowBorder.Color = System.Drawing.SystemColors.ControlText;
            this.cpArrowBorder.Location = new System.Drawing.Point(256, 138);
            this.cpArrowBorder.Name = "cpArrowBorder";
            this.cpArrowBorder.Size = new System.Drawing.Size(34, 23);
            this.cpArrowBorder.TabIndex = 51;
            this.cpArrowBorder.Text = "cpHeaderBackColor";
            this.cpArrowBorder.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // cpArrowBorderMO
            //
            this.cpArrowBorderMO.AllowDrop = true;
            this.cpArrowBorderMO.Color = System.Drawing.SystemColors.ControlText;
            this.cpArrowBorderMO.Location = new System.Drawing.Point(256, 164);
            this.cpArrowBorderMO.Name = "cpArrowBorderMO";
            this.cpArrowBorderMO.Size = new System.Drawing.Size(34, 23);
            this.cpArrowBorderMO.TabIndex = 52;
            this.cpArrowBorderMO.Text = "cpHeaderBackColor";
            this.cpArrowBorderMO.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // cpSliderBorderMO
            //
            this.cpSliderBorderMO.AllowDrop = true;
            this.cpSliderBorderMO.Color = System.Drawing.SystemColors.ControlText;
            this.cpSliderBorderMO.Location = new System.Drawing.Point(256, 219);
            this.cpSliderBorderMO.Name = "cpSliderBorderMO";
            this.cpSliderBorderMO.Size = new System.Drawing.Size(34, 23);
            this.cpSliderBorderMO.TabIndex = 56;
            this.cpSliderBorderMO.Text = "cpBackColor";
            this.cpSliderBorderMO.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // cpSliderBackMO
            //
            this.cpSliderBackMO.AllowDrop = true;
            this.cpSliderBackMO.Color = System.Drawing.SystemColors.ControlText;
            this.cpSliderBackMO.Location = new System.Drawing.Point(216, 219);
            this.cpSliderBackMO.Name = "cpSliderBackMO";
            this.cpSliderBackMO.Size = new System.Drawing.Size(34, 23);
            this.cpSliderBackMO.TabIndex = 55;
            this.cpSliderBackMO.Text = "cpColumnBackColor";
            this.cpSliderBackMO.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // labelSliderMO
            //
            this.labelSliderMO.Location = new System.Drawing.Point(16, 219);
            this.labelSliderMO.Name = "labelSliderMO";
            this.labelSliderMO.Size = new System.Drawing.Size(154, 23);
            this.labelSliderMO.TabIndex = 53;
            this.labelSliderMO.Text = "Slider mouse over:";
            this.labelSliderMO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // labelProblematicItemMark
            //
            this.labelProblematicItemMark.Location = new System.Drawing.Point(16, 313);
            this.labelProblematicItemMark.Name = "labelProblematicItemMark";
            this.labelProblematicItemMark.Size = new System.Drawing.Size(154, 23);
            this.labelProblematicItemMark.TabIndex = 58;
            this.labelProblematicItemMark.Text = "Problematic item mark:";
            this.labelProblematicItemMark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cpProblematicItemMark
            //
            this.cpProblematicItemMark.AllowDrop = true;
            this.cpProblematicItemMark.Color = System.Drawing.SystemColors.ControlText;
            this.cpProblematicItemMark.Location = new System.Drawing.Point(176, 313);
            this.cpProblematicItemMark.Name = "cpProblematicItemMark";
            this.cpProblematicItemMark.Size = new System.Drawing.Size(34, 23);
            this.cpProblematicItemMark.TabIndex = 57;
            this.cpProblematicItemMark.Text = "cpBackColor";
            this.cpProblematicItemMark.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // cpBackMO
            //
            this.cpBackMO.AllowDrop = true;
            this.cpBackMO.Color = System.Drawing.SystemColors.ControlText;
            this.cpBackMO.Location = new System.Drawing.Point(216, 109);
            this.cpBackMO.Name = "cpBackMO";
            this.cpBackMO.Size = new System.Drawing.Size(34, 23);
            this.cpBackMO.TabIndex = 62;
            this.cpBackMO.Text = "cpColumnBackColor";
            this.cpBackMO.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // labelBGColorMO
            //
            this.labelBGColorMO.Location = new System.Drawing.Point(16, 109);
            this.labelBGColorMO.Name = "labelBGColorMO";
            this.labelBGColorMO.Size = new System.Drawing.Size(154, 23);
            this.labelBGColorMO.TabIndex = 61;
            this.labelBGColorMO.Text = "Color mouse over:";
            this.labelBGColorMO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cpBack
            //
            this.cpBack.AllowDrop = true;
            this.cpBack.Color = System.Drawing.SystemColors.ControlText;
            this.cpBack.Location = new System.Drawing.Point(216, 83);
            this.cpBack.Name = "cpBack";
            this.cpBack.Size = new System.Drawing.Size(34, 23);
            this.cpBack.TabIndex = 60;
            this.cpBack.Text = "cpColumnBackColor";
            this.cpBack.ColorChanged += new EventHandler<BelbeFen.ColorEventArgs>(colorPicker_ColorChanged);
            //
            // labelBGColor
            //
            this.labelBGColor.Location = new System.Drawing.Point(16, 83);
            this.labelBGColor.Name = "labelBGColor";
            this.labelBGColor.Size = new System.Drawing.Size(154, 23);
            this.labelBGColor.TabIndex = 59;
            this.labelBGColor.Text = "Color:";
            this.labelBGColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // labelArrowButtons
            //
            this.labelArrowButtons.BackColor = Color.Transparent;
            this.labelArrowButtons.Location = new System.Drawing.Point(28, 2);
            this.labelArrowButtons.Name = "labelArrowButtons";
            this.labelArrowButtons.Size = new System.Drawing.Size(136, 23);
            this.labelArrowButtons.TabIndex = 18;
            this.labelArrowButtons.Text = "Arrow buttons:";
            this.labelArrowButtons.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // panelArrowButtons
            //
            this.panelArrowButtons.Controls.Add(this.cbShowArrows);
            this.panelArrowButtons.Controls.Add(this.labelArrowButtonsMO);
            this.panelArrowButtons.Controls.Add(this.labelArrowButtons);
            this.panelArrowButtons.Location = new System.Drawing.Point(6, 136);
            this.panelArrowButtons.Name = "panelArrowButtons";
            this.panelArrowButtons.Size = new System.Drawing.Size(287, 54);
            this.panelArrowButtons.TabIndex = 63;
            //
            // labelStyle
            //
            this.labelStyle.Location = new System.Drawing.Point(16, 12);
            this.labelStyle.Name = "labelStyle";
            this.labelStyle.Size = new System.Drawing.Size(154, 23);
            this.labelStyle.TabIndex = 64;
            this.labelStyle.Text = "Style:";
            this.labelStyle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // comboBoxStyle
            //
            this.comboBoxStyle.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
             | AnchorStyles.Right);
            this.comboBoxStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStyle.EmptyText = null;
            this.comboBoxStyle.FormattingEnabled = true;
            this.comboBoxStyle.ImageWidth = 0;
            this.comboBoxStyle.Location = new System.Drawing.Point(176, 12);
            this.comboBoxStyle.Name = "comboBoxStyle";
            this.comboBoxStyle.SelectedItem = null;
            this.comboBoxStyle.Size = new System.Drawing.Size(117, 21);
            this.comboBoxStyle.TabIndex = 65;
            this.comboBoxStyle.SelectedIndexChanged += new EventHandler(this.comboBoxStyle_SelectedIndexChanged);
            //
            // groupLineMarkColors
            //
            this.groupLineMarkColors.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
             | AnchorStyles.Right);
            this.groupLineMarkColors.Location = new System.Drawing.Point(3, 266);
            this.groupLineMarkColors.Name = "groupLineMarkColors";
            this.groupLineMarkColors.Size = new System.Drawing.Size(344, 14);
            this.groupLineMarkColors.TabIndex = 68;
            this.groupLineMarkColors.Text = "Mark Colors";
            //
            // groupLineBodyColors
            //
            this.groupLineBodyColors.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
             | AnchorStyles.Right);
            this.groupLineBodyColors.Location = new System.Drawing.Point(3, 42);
            this.groupLineBodyColors.Name = "groupLineBodyColors";
            this.groupLineBodyColors.Size = new System.Drawing.Size(344, 14);
            this.groupLineBodyColors.TabIndex = 69;
            this.groupLineBodyColors.Text = "Colors";
            //
            // FLVScrollBarAppearanceConfigPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupLineBodyColors);
            this.Controls.Add(this.groupLineMarkColors);
            this.Controls.Add(this.comboBoxStyle);
            this.Controls.Add(this.labelStyle);
            this.Controls.Add(this.cpBackMO);
            this.Controls.Add(this.labelBGColorMO);
            this.Controls.Add(this.cpBack);
            this.Controls.Add(this.labelBGColor);
            this.Controls.Add(this.labelProblematicItemMark);
            this.Controls.Add(this.cpProblematicItemMark);
            this.Controls.Add(this.cpSliderBorderMO);
            this.Controls.Add(this.cpSliderBackMO);
            this.Controls.Add(this.labelSliderMO);
            this.Controls.Add(this.cpArrowBorderMO);
            this.Controls.Add(this.cpArrowBorder);
            this.Controls.Add(this.cpArrowBackMO);
            this.Controls.Add(this.cpArrowSignMO);
            this.Controls.Add(this.labelBorder);
            this.Controls.Add(this.cpSliderBorder);
            this.Controls.Add(this.cpArrowSign);
            this.Controls.Add(this.labelBackground);
            this.Controls.Add(this.labelArrowSign);
            this.Controls.Add(this.labelEvaluatedMark);
            this.Controls.Add(this.cpSliderBack);
            this.Controls.Add(this.labelSlider);
            this.Controls.Add(this.cpEvaluatedMark);
            this.Controls.Add(this.cpArrowBack);
            this.Controls.Add(this.panelColumnBackgroundColor);
            this.Controls.Add(this.panelArrowButtons);
            this.Name = "FLVScrollBarAppearanceConfigPanel";
            this.Size = new System.Drawing.Size(350, 350);
            this.panelArrowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        private IContainer components = null;
        #region Public members

        /// <summary>
        /// True while code rather than the user is setting control values; all three change
        /// handlers test it before setting IsChanged.
        /// </summary>
        private bool isFillData = false;
        
        public FLVScrollBarAppearanceConfigPanel() :
            base()
        {
            this.InitializeComponent();
            Label uTest = this.labelBackground;
            Panel uTest1 = panelColumnBackgroundColor;
            Color demiColor;
            // Black at alpha 20 of 255 gives a faint shade behind the background column and the
            // arrow button rows; the chained assignment applies one color to all three controls.
            uTest.BackColor = uTest1.BackColor =
             this.panelArrowButtons.BackColor = demiColor = Color.FromArgb(20, Color.Black);
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls already exist before ID is
        /// assigned.
        /// </summary>
        public FLVScrollBarAppearanceConfigPanel(string id) :
            this()
        {
            this.ID = id;
            return;
        }

        protected override bool ApplyCore()
        {
            // Each property is set on the object returned by Get, with no separate save call. The
            // method always reports success.
            var zScrollBarAppearance = ScrollBarAppearance.Get();
            zScrollBarAppearance.RendererID = comboBoxStyle.SelectedItem;
            zScrollBarAppearance.BackColor = cpBack.Color;
            zScrollBarAppearance.BackColorMO = cpBackMO.Color;
            // Maps the checkbox's three states through AutoBoolHelper rather than a plain bool, so
            // Indeterminate is stored as its own value.
            zScrollBarAppearance.DisplaySideButtons = AutoBoolHelper.ConvertFromCheckState(cbShowArrows.CheckState);
            zScrollBarAppearance.SideButtonForeColor = cpArrowSign.Color;
            zScrollBarAppearance.SideButtonMOForeColor = cpArrowSignMO.Color;
            zScrollBarAppearance.SideButtonBackColor = cpArrowBack.Color;
            zScrollBarAppearance.SideButtonMOBackColor = cpArrowBackMO.Color;
            zScrollBarAppearance.SideButtonBorderColor = cpArrowBorder.Color;
            zScrollBarAppearance.SideButtonMOBorderColor = cpArrowBorderMO.Color;
            zScrollBarAppearance.SliderBackColor = cpSliderBack.Color;
            zScrollBarAppearance.SliderMOBackColor = cpSliderBackMO.Color;
            zScrollBarAppearance.SliderBorderColor = cpSliderBorder.Color;
            zScrollBarAppearance.SliderMOBorderColor = cpSliderBorderMO.Color;
            zScrollBarAppearance.EvaluatedMarkColor = cpEvaluatedMark.Color;
            zScrollBarAppearance.ProblematicMarkColor = cpProblematicItemMark.Color;
            // Called only after every property has been assigned, so the notification follows the
            // full update.
            DoThemeChangedNotification(true, null);
            return true;
        }

        protected override void ResetCore()
        {
            // This mirrors ApplyCore field for field, but in the other direction.
            var zScrollBarAppearance = ScrollBarAppearance.Get();
            // Without the flag, each Color or CheckState setter that raises its change event would
            // set IsChanged during a plain reload.
            isFillData = true;
            comboBoxStyle.SelectedItem = zScrollBarAppearance.RendererID;
            cpBack.Color = zScrollBarAppearance.BackColor;
            cpBackMO.Color = zScrollBarAppearance.BackColorMO;
            // If this changes the state, CheckStateChanged also enables or disables the arrow
            // pickers to match the loaded value.
            cbShowArrows.CheckState = AutoBoolHelper.Convert2CheckState(zScrollBarAppearance.DisplaySideButtons);
            cpArrowSign.Color = zScrollBarAppearance.SideButtonForeColor;
            cpArrowSignMO.Color = zScrollBarAppearance.SideButtonMOForeColor;
            cpArrowBack.Color = zScrollBarAppearance.SideButtonBackColor;
            cpArrowBackMO.Color = zScrollBarAppearance.SideButtonMOBackColor;
            cpArrowBorder.Color = zScrollBarAppearance.SideButtonBorderColor;
            cpArrowBorderMO.Color = zScrollBarAppearance.SideButtonMOBorderColor;
            cpSliderBack.Color = zScrollBarAppearance.SliderBackColor;
            cpSliderBorder.Color = zScrollBarAppearance.SliderBorderColor;
            cpSliderBackMO.Color = zScrollBarAppearance.SliderMOBackColor;
            cpSliderBorderMO.Color = zScrollBarAppearance.SliderMOBorderColor;
            cpEvaluatedMark.Color = zScrollBarAppearance.EvaluatedMarkColor;
            cpProblematicItemMark.Color = zScrollBarAppearance.ProblematicMarkColor;
            isFillData = false;
            return;
        }

        public override void Translate()
        {
            // The flag covers comboBoxStyle.Translate, which clears and refills the items and can
            // fire SelectedIndexChanged while the selection is restored.
            isFillData = true;
            base.Translate();
            labelArrowSign.Text = Strings.FileListViewScrollBarAppearanceConfiguration.ArrowSign;
            labelBackground.Text = Strings.FileListViewScrollBarAppearanceConfiguration.Background;
            labelBorder.Text = Strings.FileListViewScrollBarAppearanceConfiguration.Border;
            groupLineBodyColors.Text = Strings.FileListViewScrollBarAppearanceConfiguration.ColorsGroup;
            labelBGColor.Text = Strings.FileListViewScrollBarAppearanceConfiguration.Color;
            labelBGColorMO.Text = Strings.FileListViewScrollBarAppearanceConfiguration.ColorMO;
            labelArrowButtons.Text = Strings.FileListViewScrollBarAppearanceConfiguration.ArrowButtons;
            labelArrowButtonsMO.Text = Strings.FileListViewScrollBarAppearanceConfiguration.ArrowButtonsMO;
            labelSlider.Text = Strings.FileListViewScrollBarAppearanceConfiguration.Slider;
            labelSliderMO.Text = Strings.FileListViewScrollBarAppearanceConfiguration.SliderMO;
            groupLineMarkColors.Text = Strings.FileListViewScrollBarAppearanceConfiguration.MarkColorsGroup;
            labelEvaluatedMark.Text = Strings.FileListViewScrollBarAppearanceConfiguration.EvaluatedMark;
            labelProblematicItemMark.Text = Strings.FileListViewScrollBarAppearanceConfiguration.ProblematicItemMark;
            comboBoxStyle.Translate();
            isFillData = false;
            return;
        }
        #endregion

        /// <summary>
        /// Marks the panel changed only for selections made outside ResetCore and Translate.
        /// </summary>
        private void comboBoxStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isFillData)
                IsChanged = true;
        }

        /// <summary>
        /// One handler serves every color picker; no picker is told apart from the others.
        /// </summary>
        private void colorPicker_ColorChanged(object sender, BelbeFen.ColorEventArgs e)
        {
            if (!isFillData)
                IsChanged = true;
        }

        private void cbShowArrows_CheckStateChanged(object sender, EventArgs e)
        {
            if (!isFillData)
                IsChanged = true;
            // Only Unchecked disables the arrow controls; Indeterminate counts as enabled, so a
            // new panel, whose checkbox starts as Indeterminate, opens with the arrow pickers
            // active.
            bool zEnabled = cbShowArrows.CheckState != CheckState.Unchecked;
            // The chained assignment gives the same value to all eight arrow labels and pickers;
            // the bool on the left only receives the result.
            bool riTest = labelArrowButtonsMO.Enabled = labelArrowButtons.Enabled =
             cpArrowSignMO.Enabled = cpArrowSign.Enabled =
             cpArrowBackMO.Enabled = cpArrowBack.Enabled =
             cpArrowBorderMO.Enabled = cpArrowBorder.Enabled = zEnabled;
        }
    }
}
