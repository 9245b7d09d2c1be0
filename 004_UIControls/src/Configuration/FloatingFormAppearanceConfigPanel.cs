/*
 * Lets the user edit the colors of a floating form's regions, plus two on/off options, and writes
 * them back to the shared appearance and settings objects. ResetCore copies values from
 * FloatingFormAppearance.Get() and FloatingFormSettings.Get() into the color pickers and
 * checkboxes. ApplyCore copies them back and then raises one theme-changed notification. The
 * private isFillingData flag is shared by ResetCore, Translate and the two change handlers, so
 * that values written by code do not mark the panel as changed. Only real edits by the user set
 * IsChanged. The constructor must build the controls before anything else touches them.
 */
using System.Windows.Forms;
using UIControls.FloatingForm;
using FloatingFormAppearanceConfigPanelStrings = Resources.Strings.FloatingFormAppearanceConfigPanel;

namespace UIControls.Configuration
{
    /// <summary>
    /// Appearance configuration of a floating form.
    /// </summary>
    public class FloatingFormAppearanceConfigPanel : ConfigPanelBase
    {
        #region Variables
        /// <summary>
        /// Set to true while ResetCore or Translate writes into controls. While it is true, the
        /// picker and checkbox handlers skip setting IsChanged, so filling the panel from stored
        /// values does not make it look edited.
        /// </summary>
        bool isFillingData = false;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public FloatingFormAppearanceConfigPanel()
        {
            // InitializeComponent has to run first, because the panels and labels tinted next are
            // created there. The tint is black with alpha 20 out of 255, which is about 8%
            // opacity. That gives each grouped column a faint gray backdrop instead of a solid
            // one.
            InitializeComponent();

            // Set corresponding color
            panelBG1.BackColor = panelBG2.BackColor = panelBG3.BackColor = 
                panelGroupABTNNormal.BackColor = panelGroupABTNMOSubBtn.BackColor =
                panelGroupABTNSubItemsArrowMO.BackColor =
                labelBackground11.BackColor = labelBackground12.BackColor =
                labelBackground13.BackColor = labelGroupABTNNomal.BackColor =
                labelGroupABTNMOSubBtn.BackColor = 
                labelGroupABTNSubItemsArrowMO.BackColor = System.Drawing.Color.FromArgb(20, System.Drawing.Color.Black);
        }

        /// <summary>
        /// Custom constructor that sets the object key of the appearance configuration panel.
        /// </summary>
        /// <param name="id">Object key for appearance.</param>
        public FloatingFormAppearanceConfigPanel(string id)
            : this()
        {
            // this() has already run by now, so the whole control tree exists before the base
            // class receives the key.
            ID = id;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Applies the user changed settings.
        /// </summary>
        /// <returns>True if appearance has changed, otherwize False.</returns>
        protected override bool ApplyCore()
        {
            // Both objects come from their static Get() calls, and every assignment below writes
            // straight onto them. Nothing here stages or validates the values first.
            FloatingFormAppearance rep = FloatingFormAppearance.Get();
            FloatingFormSettings set = FloatingFormSettings.Get();

            // Settings
            set.KeepWindowInsideDesktop = cbKeepWindowInside.Checked;

            // Main
            rep.MainTextColor = colorPickerMainText.Color;
            // Each main-area state has a text color and two back colors. The BG1 picker sits in
            // the panelBG1 column and the BG2 picker sits to its right.
            rep.MainBackColor1 = colorPickerMainBG1.Color; 
            rep.MainBackColor2 = colorPickerMainBG2.Color;
            rep.InactiveMainTextColor = colorPickerInactiveMainText.Color; 
            rep.InactiveMainBackColor1 = colorPickerInactiveMainBG1.Color;
            rep.InactiveMainBackColor2 = colorPickerInactiveMainBG2.Color; 

            // The same three-value pattern repeats for the minimized and the inactive minimized
            // states. ResetCore fills these pickers in the same order, so a new property needs a
            // matching line in both methods.
            rep.MinimizedTextColor = colorPickerMinimizedText.Color;
            rep.MinimizedBackColor1 = colorPickerMinimizedBG1.Color;
            rep.MinimizedBackColor2 = colorPickerMinimizedBG2.Color;
            rep.MinimizedInactiveTextColor = colorPickerInactiveMinimizedText.Color;
            rep.MinimizedInactiveBackColor1 = colorPickerInactiveMinimizedBG1.Color;
            rep.MinimizedInactiveBackColor2 = colorPickerInactiveMinimizedBG2.Color;

            // The alternative colors have their own active and inactive triples. They follow the
            // same picker-to-property pairing as the main colors above.
            rep.AlternativeMainTextColor = colorPickerAltMainText.Color; 
            rep.AlternativeMainBackColor1 = colorPickerAltMainBG1.Color;
            rep.AlternativeMainBackColor2 = colorPickerAltMainBG2.Color; 
            rep.AlternativeInactiveMainTextColor = colorPickerAltInactiveMainText.Color; 
            rep.AlternativeInactiveMainBackColor1 = colorPickerAltInactiveMainBG1.Color;
            rep.AlternativeInactiveMainBackColor2 = colorPickerAltInactiveMainBG2.Color;

            // Caption
            rep.CaptionTextColor = colorPickerCaptionText.Color;
            // The caption has a single back color per state, and it is read only from the BG1
            // picker.
            rep.CaptionBackColor = colorPickerCaptionBG1.Color;
            rep.InactiveCaptionTextColor = colorPickerInactiveCaptionText.Color;
            rep.InactiveCaptionBackColor = colorPickerInactiveCaptionBG1.Color;
            // The shadow option is a plain checkbox, not a color. It is stored on the appearance
            // object next to the caption colors.
            rep.CaptionCastShadow = checkBoxCaptionShadow.Checked;

            // Footer
            rep.FooterTextColor = colorPickerFooterText.Color;
            // The footer takes a text color, an active back color and an inactive back color, each
            // from its own picker.
            rep.FooterBackColor = colorPickerFooterBG1.Color;
            rep.InactiveFooterBackColor = colorPickerInactiveFooterBG1.Color;

            // Answer Buttons
            rep.AnswerButtonBorderColor = colorPickerABTNBorder.Color;
            // Border and text colors are shared by all answer-button states. The back colors below
            // come in pairs, ending in 1 and 2, for each state.
            rep.AnswerButtonTextColor = colorPickerABTNText.Color;
            rep.AnswerButtonBackColor1 = colorPickerABTNBack1.Color;
            rep.AnswerButtonBackColor2 = colorPickerABTNBack2.Color;

            // In the layout, the MO pickers sit under the label reading "Mouse over button". The
            // Pressed pickers sit in the column labelled "Pressed".
            rep.AnswerButtonMOBackColor1 = colorPickerABTNMOBack1.Color;
            rep.AnswerButtonMOBackColor2 = colorPickerABTNMOBack2.Color;
            rep.AnswerButtonPressedBackColor1 = colorPickerABTNPressedBack1.Color;
            rep.AnswerButtonPressedBackColor2 = colorPickerABTNPressedBack2.Color;

            // The picker names do not match the property names here. The SubItemsArrowBack pickers
            // feed the MOSubItemsMO properties. ResetCore uses the same pairing in reverse, so
            // both methods must change together.
            rep.AnswerButtonMOSubItemsMOBackColor1 = colorPickerABTNSubItemsArrowBack1.Color;
            rep.AnswerButtonMOSubItemsMOBackColor2 = colorPickerABTNSubItemsArrowBack2.Color;

            // Apply-all buttons carry their own set of back-color pairs for normal, mouse-over,
            // mouse-over-inside and pressed states. The naming differs again: the AAMOPressed
            // pickers map to the MOApplyAllPressed properties.
            rep.AnswerButtonApplyAllBackColor1 = colorPickerABTNAABack1.Color;
            rep.AnswerButtonApplyAllBackColor2 = colorPickerABTNAABack2.Color;
            rep.AnswerButtonMOApplyAllBackColor1 = colorPickerABTNMOAABack1.Color;
            rep.AnswerButtonMOApplyAllBackColor2 = colorPickerABTNMOAABack2.Color;
            rep.AnswerButtonMOApplyAllMOBackColor1 = colorPickerABTNMOAAMOBack1.Color;
            rep.AnswerButtonMOApplyAllMOBackColor2 = colorPickerABTNMOAAMOBack2.Color;
            rep.AnswerButtonMOApplyAllPressedBackColor1 = colorPickerABTNAAMOPressedBack1.Color;
            rep.AnswerButtonMOApplyAllPressedBackColor2 = colorPickerABTNAAMOPressedBack2.Color;

            // Progress bar
            rep.ProgressBarBorderColor = colorPickerProgressBarBorder.Color;
            // The progress bar has three single colors, with no pairs: border, background and fore
            // (bar) color.
            rep.ProgressBarBackColor = colorPickerProgressBarBackColor.Color;
            rep.ProgressBarForeColor = colorPickerProgressBarForeColor.Color;

            // The notification is raised only once, after every property has been written, so
            // anything it triggers reads a fully updated appearance rather than a partly updated
            // one.
            DoThemeChangedNotification(true, null);

            // Returns true on every call, whether or not any value actually differs from the one
            // stored before.
            return true;
        }

        /// <summary>
        /// Resets the configuration panel to default appearance.
        /// </summary>
        protected override void ResetCore()
        {
            // Get reference
            FloatingFormAppearance rep = FloatingFormAppearance.Get();
            // ResetCore mirrors ApplyCore field for field, but in the opposite direction: it
            // copies the stored values into the controls.
            FloatingFormSettings set = FloatingFormSettings.Get();

            // Raised before the first control write. Setting CheckBox.Checked to a different value
            // raises CheckedChanged, and the pickers' ColorChanged is wired to the same kind of
            // handler. Without this flag, each of those events would set IsChanged, and the panel
            // would show as edited right after a reset.
            isFillingData = true;

            // Settings
            cbKeepWindowInside.Checked = set.KeepWindowInsideDesktop;

            // Main
            colorPickerMainText.Color = rep.MainTextColor;
            // The stored back colors go back into the same BG1 and BG2 pickers that ApplyCore
            // reads them from.
            colorPickerMainBG1.Color = rep.MainBackColor1; 
            colorPickerMainBG2.Color = rep.MainBackColor2;
            colorPickerInactiveMainText.Color = rep.InactiveMainTextColor; 
            colorPickerInactiveMainBG1.Color = rep.InactiveMainBackColor1;
            colorPickerInactiveMainBG2.Color = rep.InactiveMainBackColor2; 

            colorPickerMinimizedText.Color = rep.MinimizedTextColor;
            colorPickerMinimizedBG1.Color = rep.MinimizedBackColor1;
            colorPickerMinimizedBG2.Color = rep.MinimizedBackColor2;
            colorPickerInactiveMinimizedText.Color = rep.MinimizedInactiveTextColor;
            colorPickerInactiveMinimizedBG1.Color = rep.MinimizedInactiveBackColor1;
            colorPickerInactiveMinimizedBG2.Color = rep.MinimizedInactiveBackColor2;

            colorPickerAltMainText.Color = rep.AlternativeMainTextColor; 
            colorPickerAltMainBG1.Color = rep.AlternativeMainBackColor1;
            colorPickerAltMainBG2.Color = rep.AlternativeMainBackColor2; 
            colorPickerAltInactiveMainText.Color = rep.AlternativeInactiveMainTextColor; 
            colorPickerAltInactiveMainBG1.Color = rep.AlternativeInactiveMainBackColor1;
            colorPickerAltInactiveMainBG2.Color = rep.AlternativeInactiveMainBackColor2;

            // Caption
            colorPickerCaptionText.Color = rep.CaptionTextColor;
            colorPickerCaptionBG1.Color = rep.CaptionBackColor;
            colorPickerInactiveCaptionText.Color = rep.InactiveCaptionTextColor;
            colorPickerInactiveCaptionBG1.Color = rep.InactiveCaptionBackColor;
            // This write can raise CheckedChanged, which the flag set above ignores.
            checkBoxCaptionShadow.Checked = rep.CaptionCastShadow;

            // Footer
            colorPickerFooterText.Color = rep.FooterTextColor;
            colorPickerFooterBG1.Color = rep.FooterBackColor;
            colorPickerInactiveFooterBG1.Color = rep.InactiveFooterBackColor;

            // Answer buttons
            colorPickerABTNBorder.Color = rep.AnswerButtonBorderColor;
            colorPickerABTNText.Color = rep.AnswerButtonTextColor;
            colorPickerABTNBack1.Color = rep.AnswerButtonBackColor1;
            colorPickerABTNBack2.Color = rep.AnswerButtonBackColor2;

            colorPickerABTNMOBack1.Color = rep.AnswerButtonMOBackColor1;
            colorPickerABTNMOBack2.Color = rep.AnswerButtonMOBackColor2;
            colorPickerABTNPressedBack1.Color = rep.AnswerButtonPressedBackColor1;
            colorPickerABTNPressedBack2.Color = rep.AnswerButtonPressedBackColor2;

            // This is the reverse of the name mismatch in ApplyCore: the MOSubItemsMO properties
            // fill the SubItemsArrowBack pickers.
            colorPickerABTNSubItemsArrowBack1.Color = rep.AnswerButtonMOSubItemsMOBackColor1;
            colorPickerABTNSubItemsArrowBack2.Color = rep.AnswerButtonMOSubItemsMOBackColor2;

            colorPickerABTNAABack1.Color = rep.AnswerButtonApplyAllBackColor1;
            colorPickerABTNAABack2.Color = rep.AnswerButtonApplyAllBackColor2;
            colorPickerABTNMOAABack1.Color = rep.AnswerButtonMOApplyAllBackColor1;
            colorPickerABTNMOAABack2.Color = rep.AnswerButtonMOApplyAllBackColor2;
            colorPickerABTNMOAAMOBack1.Color = rep.AnswerButtonMOApplyAllMOBackColor1;
            colorPickerABTNMOAAMOBack2.Color = rep.AnswerButtonMOApplyAllMOBackColor2;
            // The MOApplyAllPressed properties fill the AAMOPressed pickers, as the counterpart of
            // the mapping in ApplyCore.
            colorPickerABTNAAMOPressedBack1.Color = rep.AnswerButtonMOApplyAllPressedBackColor1;
            colorPickerABTNAAMOPressedBack2.Color = rep.AnswerButtonMOApplyAllPressedBackColor2;

            // Progress bar
            colorPickerProgressBarBorder.Color = rep.ProgressBarBorderColor;
            colorPickerProgressBarBackColor.Color = rep.ProgressBarBackColor;
            // These are the last control writes, so the flag can be cleared on the next line.
            colorPickerProgressBarForeColor.Color = rep.ProgressBarForeColor;

            // Clearing the flag here means the next user edit raises an event that does set
            // IsChanged.
            isFillingData = false;
        }

        /// <summary>
        /// Occurs when the panel is translated.
        /// </summary>
        public override void Translate()
        {
            // Fill data and avoid to mark the user form as unsaved
            isFillingData = true;

            // The base call runs while the flag is set, so any control event it causes is ignored
            // as well.
            base.Translate();

            // Settings
            groupLineChildFormSettings.Text = FloatingFormAppearanceConfigPanelStrings.ChildFormSettingsLabel;
            // Only label and caption text is replaced here. No color or checked value is touched,
            // so this method changes what the panel shows without changing any setting.
            cbKeepWindowInside.Text = FloatingFormAppearanceConfigPanelStrings.KeepWindowInside;

            // Appearance
            groupLineChildFromAppearance.Text = FloatingFormAppearanceConfigPanelStrings.FloatingFormAppearanceLabel;

            // Main
            tabPageMain.Text = FloatingFormAppearanceConfigPanelStrings.MainTabName;
            // The same ItemText and Background strings are used on three tabs. The labels numbered
            // 1, 2 and 3 belong to the main, caption and footer tabs. The labels ending in 2x get
            // the Background2 string.
            labelItemText1.Text = FloatingFormAppearanceConfigPanelStrings.ItemText;
            labelBackground11.Text = FloatingFormAppearanceConfigPanelStrings.Background;
            labelBackground21.Text = FloatingFormAppearanceConfigPanelStrings.Background2;
            labelMainColors.Text = FloatingFormAppearanceConfigPanelStrings.MainColor;
            labelMainInactiveColors.Text = FloatingFormAppearanceConfigPanelStrings.InactiveMainColor;
            labelMinimizedColors.Text = FloatingFormAppearanceConfigPanelStrings.MinimizedColor;
            labelMinimizedInactiveColors.Text = FloatingFormAppearanceConfigPanelStrings.InactiveMinimizedColor;
            labelAlternateMainColors.Text = FloatingFormAppearanceConfigPanelStrings.AlternateMainColor;
            labelAlternateInactiveMainColors.Text = FloatingFormAppearanceConfigPanelStrings.InactiveAlternateMainColor;

            // Caption
            tabPageCaption.Text = FloatingFormAppearanceConfigPanelStrings.CaptionTabName;
            labelItemText2.Text = FloatingFormAppearanceConfigPanelStrings.ItemText;
            labelBackground12.Text = FloatingFormAppearanceConfigPanelStrings.Background;
            labelBackground22.Text = FloatingFormAppearanceConfigPanelStrings.Background2;
            // The caption tab has one row label for the active state and one for the inactive
            // state, plus the text for the shadow checkbox.
            labelCaptionColor.Text = FloatingFormAppearanceConfigPanelStrings.CaptionColor;
            labelInactiveCaptionColor.Text = FloatingFormAppearanceConfigPanelStrings.InactiveCaptionColor;
            checkBoxCaptionShadow.Text = FloatingFormAppearanceConfigPanelStrings.CaptionTextShadow;

            // Footer
            tabPageFooter.Text = FloatingFormAppearanceConfigPanelStrings.FooterTabName;
            labelItemText3.Text = FloatingFormAppearanceConfigPanelStrings.ItemText;
            labelBackground13.Text = FloatingFormAppearanceConfigPanelStrings.Background;
            labelBackground23.Text = FloatingFormAppearanceConfigPanelStrings.Background2;
            // The footer tab follows the caption tab's layout. Only the resource strings differ.
            labelFooterColor.Text = FloatingFormAppearanceConfigPanelStrings.FooterColor;
            labelInactiveFooterColor.Text = FloatingFormAppearanceConfigPanelStrings.InactiveFooterColor;

            // Answer buttons
            tabPageAnswerButtons.Text = FloatingFormAppearanceConfigPanelStrings.AnswerButtonsTabName;
            // On the answer-buttons tab, the row labels name the color kinds. The labelGroup
            // labels name the state columns: normal, mouse over, mouse over sub button, pressed
            // and sub items arrow.
            labelABTNBorderColor.Text = FloatingFormAppearanceConfigPanelStrings.AnswerButtonsBorderColor;
            labelABTNTextColor.Text = FloatingFormAppearanceConfigPanelStrings.AnswerButtonsTextColor;
            labelABTNButtonBack.Text = FloatingFormAppearanceConfigPanelStrings.AnswerButtonsButtonBG;
            labelABTNApplyAll.Text = FloatingFormAppearanceConfigPanelStrings.AnswerButtonsApplyAllBG;
            labelGroupABTNNomal.Text = FloatingFormAppearanceConfigPanelStrings.AnswerButtonsGroupNormal;
            labelGroupABTNMOBtn.Text = FloatingFormAppearanceConfigPanelStrings.AnswerButtonsGroupMOBtn;
            labelGroupABTNMOSubBtn.Text = FloatingFormAppearanceConfigPanelStrings.AnswerButtonsGroupMOSubBtn;
            labelGroupABTNPressed.Text = FloatingFormAppearanceConfigPanelStrings.AnswerButtonsGroupPressed;
            labelGroupABTNSubItemsArrowMO.Text = FloatingFormAppearanceConfigPanelStrings.AnswerButtonsGroupSubItemsArrowMO;

            // Progress bar
            tabPageProgressBar.Text = FloatingFormAppearanceConfigPanelStrings.ProgressBarTabName;
            // The progress-bar labels match the three pickers that ApplyCore and ResetCore use for
            // that tab.
            labelProgressBarBackColor.Text = FloatingFormAppearanceConfigPanelStrings.ProgressBarBackColor;
            labelProgressBarBorder.Text = FloatingFormAppearanceConfigPanelStrings.ProgressBarBorderColor;
            labelProgressBarForeColor.Text = FloatingFormAppearanceConfigPanelStrings.ProgressBarForeColor;

            // Reend data
            isFillingData = false;
        }
        #endregion

        #region Events

        /// <summary>
        /// Occurs when a color has been changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorPicker_ColorChanged(object sender, BelbeFen.ColorEventArgs e)
        {
            // Every color picker is wired to this one handler, so neither the sender nor the event
            // data is inspected. Any color change outside a fill marks the panel as changed.
            if (!isFillingData) IsChanged = true;
        }

        /// <summary>
        /// Occurs when a checkbox has been checked or unchecked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both checkboxes, the keep-inside option and the caption shadow, share this handler.
            // It follows the same rule as the picker handler.
            if (!isFillingData) IsChanged = true;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, and only if it
            // exists. base.Dispose runs in every case, so the child controls are released with the
            // panel.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbKeepWindowInside = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.labelBackground21 = new System.Windows.Forms.Label();
            this.labelItemText1 = new System.Windows.Forms.Label();
            this.colorPickerAltInactiveMainText = new BelbeFen.ColorPicker();
            this.colorPickerAltInactiveMainBG2 = new BelbeFen.ColorPicker();
            this.labelAlternateInactiveMainColors = new System.Windows.Forms.Label();
            this.colorPickerInactiveMainText = new BelbeFen.ColorPicker();
            this.colorPickerAltMainText = new BelbeFen.ColorPicker();
            this.colorPickerInactiveMinimizedText = new BelbeFen.ColorPicker();
            this.colorPickerMinimizedText = new BelbeFen.ColorPicker();
            this.colorPickerMainText = new BelbeFen.ColorPicker();
            this.colorPickerInactiveMainBG2 = new BelbeFen.ColorPicker();
            this.colorPickerAltMainBG2 = new BelbeFen.ColorPicker();
            this.colorPickerInactiveMinimizedBG2 = new BelbeFen.ColorPicker();
            this.colorPickerMinimizedBG2 = new BelbeFen.ColorPicker();
            this.colorPickerMainBG2 = new BelbeFen.ColorPicker();
            this.labelMainInactiveColors = new System.Windows.Forms.Label();
            this.labelAlternateMainColors = new System.Windows.Forms.Label();
            this.labelMinimizedInactiveColors = new System.Windows.Forms.Label();
            this.labelMinimizedColors = new System.Windows.Forms.Label();
            this.labelMainColors = new System.Windows.Forms.Label();
            this.labelBackground11 = new System.Windows.Forms.Label();
            this.panelBG1 = new System.Windows.Forms.Panel();
            this.colorPickerAltInactiveMainBG1 = new BelbeFen.ColorPicker();
            this.colorPickerInactiveMainBG1 = new BelbeFen.ColorPicker();
            this.colorPickerMainBG1 = new BelbeFen.ColorPicker();
            this.colorPickerAltMainBG1 = new BelbeFen.ColorPicker();
            this.colorPickerMinimizedBG1 = new BelbeFen.ColorPicker();
            this.colorPickerInactiveMinimizedBG1 = new BelbeFen.ColorPicker();
            this.tabPageCaption = new System.Windows.Forms.TabPage();
            this.checkBoxCaptionShadow = new System.Windows.Forms.CheckBox();
            this.labelBackground22 = new System.Windows.Forms.Label();
            this.labelItemText2 = new System.Windows.Forms.Label();
            this.labelBackground12 = new System.Windows.Forms.Label();
            this.colorPickerInactiveCaptionText = new BelbeFen.ColorPicker();
            this.colorPickerCaptionBG1 = new BelbeFen.ColorPicker();
            this.colorPickerInactiveCaptionBG1 = new BelbeFen.ColorPicker();
            this.colorPickerInactiveCaptionBG2 = new BelbeFen.ColorPicker();
            this.labelInactiveCaptionColor = new System.Windows.Forms.Label();
            this.colorPickerCaptionText = new BelbeFen.ColorPicker();
            this.colorPickerCaptionBG2 = new BelbeFen.ColorPicker();
            this.labelCaptionColor = new System.Windows.Forms.Label();
            this.panelBG2 = new System.Windows.Forms.Panel();
            this.tabPageFooter = new System.Windows.Forms.TabPage();
            this.labelBackground23 = new System.Windows.Forms.Label();
            this.labelItemText3 = new System.Windows.Forms.Label();
            this.labelBackground13 = new System.Windows.Forms.Label();
            this.colorPickerInactiveFooterText = new BelbeFen.ColorPicker();
            this.colorPickerFooterBG1 = new BelbeFen.ColorPicker();
            this.colorPickerInactiveFooterBG1 = new BelbeFen.ColorPicker();
            this.colorPickerInactiveFooterBG2 = new BelbeFen.ColorPicker();
            this.labelInactiveFooterColor = new System.Windows.Forms.Label();
            this.colorPickerFooterText = new BelbeFen.ColorPicker();
            this.colorPickerFooterBG2 = new BelbeFen.ColorPicker();
            this.labelFooterColor = new System.Windows.Forms.Label();
            this.panelBG3 = new System.Windows.Forms.Panel();
            this.tabPageAnswerButtons = new System.Windows.Forms.TabPage();
            this.labelABTNTextColor = new System.Windows.Forms.Label();
            this.labelABTNBorderColor = new System.Windows.Forms.Label();
            this.colorPickerABTNText = new BelbeFen.ColorPicker();
            this.colorPickerABTNBorder = new BelbeFen.ColorPicker();
            this.colorPickerABTNMOBack2 = new BelbeFen.ColorPicker();
            this.labelGroupABTNMOSubBtn = new System.Windows.Forms.Label();
            this.colorPickerABTNMOBack1 = new BelbeFen.ColorPicker();
            this.colorPickerABTNMOAABack1 = new BelbeFen.ColorPicker();
            this.colorPickerABTNMOAAMOBack2 = new BelbeFen.ColorPicker();
            this.colorPickerABTNMOAABack2 = new BelbeFen.ColorPicker();
            this.colorPickerABTNMOAAMOBack1 = new BelbeFen.ColorPicker();
            this.labelGroupABTNPressed = new System.Windows.Forms.Label();
            this.labelGroupABTNNomal = new System.Windows.Forms.Label();
            this.colorPickerABTNSubItemsArrowBack2 = new BelbeFen.ColorPicker();
            this.colorPickerABTNBack2 = new BelbeFen.ColorPicker();
            this.colorPickerABTNSubItemsArrowBack1 = new BelbeFen.ColorPicker();
            this.colorPickerABTNAABack2 = new BelbeFen.ColorPicker();
            this.colorPickerABTNAABack1 = new BelbeFen.ColorPicker();
            this.colorPickerABTNBack1 = new BelbeFen.ColorPicker();
            this.colorPickerABTNPressedBack2 = new BelbeFen.ColorPicker();
            this.colorPickerABTNAAMOPressedBack2 = new BelbeFen.ColorPicker();
            this.colorPickerABTNAAMOPressedBack1 = new BelbeFen.ColorPicker();
            this.colorPickerABTNPressedBack1 = new BelbeFen.ColorPicker();
            this.labelGroupABTNSubItemsArrowMO = new System.Windows.Forms.Label();
            this.labelABTNApplyAll = new System.Windows.Forms.Label();
            this.labelABTNButtonBack = new System.Windows.Forms.Label();
            this.labelGroupABTNMOBtn = new System.Windows.Forms.Label();
            this.panelGroupABTNNormal = new System.Windows.Forms.Panel();
            this.panelGroupABTNMOSubBtn = new System.Windows.Forms.Panel();
            this.panelGroupABTNSubItemsArrowMO = new System.Windows.Forms.Panel();
            this.tabPageProgressBar = new System.Windows.Forms.TabPage();
            this.labelProgressBarForeColor = new System.Windows.Forms.Label();
            this.labelProgressBarBackColor = new System.Windows.Forms.Label();
            this.labelProgressBarBorder = new System.Windows.Forms.Label();
            this.colorPickerProgressBarForeColor = new BelbeFen.ColorPicker();
            this.colorPickerProgressBarBackColor = new BelbeFen.ColorPicker();
            this.colorPickerProgressBarBorder = new BelbeFen.ColorPicker();
            this.groupLineChildFormSettings = new UIControls.Controls.GroupLine();
            this.groupLineChildFromAppearance = new UIControls.Controls.GroupLine();
            this.tabControl1.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            this.panelBG1.SuspendLayout();
            this.tabPageCaption.SuspendLayout();
            this.tabPageFooter.SuspendLayout();
            this.tabPageAnswerButtons.SuspendLayout();
            this.tabPageProgressBar.SuspendLayout();
            this.SuspendLayout();
            // cbKeepWindowInside
            this.cbKeepWindowInside.AutoSize = true;
            this.cbKeepWindowInside.Location = new System.Drawing.Point(70, 39);
            this.cbKeepWindowInside.Name = "cbKeepWindowInside";
            this.cbKeepWindowInside.Size = new System.Drawing.Size(193, 17);
            this.cbKeepWindowInside.TabIndex = 4;
            this.cbKeepWindowInside.Text = "Keep child-forms inside the desktop";
            this.cbKeepWindowInside.UseVisualStyleBackColor = true;
            this.cbKeepWindowInside.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // tabControl1
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageMain);
            this.tabControl1.Controls.Add(this.tabPageCaption);
            this.tabControl1.Controls.Add(this.tabPageFooter);
            this.tabControl1.Controls.Add(this.tabPageAnswerButtons);
            this.tabControl1.Controls.Add(this.tabPageProgressBar);
            this.tabControl1.Location = new System.Drawing.Point(6, 100);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(467, 217);
            this.tabControl1.TabIndex = 8;
            // tabPageMain
            this.tabPageMain.Controls.Add(this.labelBackground21);
            this.tabPageMain.Controls.Add(this.labelItemText1);
            this.tabPageMain.Controls.Add(this.colorPickerAltInactiveMainText);
            this.tabPageMain.Controls.Add(this.colorPickerAltInactiveMainBG2);
            this.tabPageMain.Controls.Add(this.labelAlternateInactiveMainColors);
            this.tabPageMain.Controls.Add(this.colorPickerInactiveMainText);
            this.tabPageMain.Controls.Add(this.colorPickerAltMainText);
            this.tabPageMain.Controls.Add(this.colorPickerInactiveMinimizedText);
            this.tabPageMain.Controls.Add(this.colorPickerMinimizedText);
            this.tabPageMain.Controls.Add(this.colorPickerMainText);
            this.tabPageMain.Controls.Add(this.colorPickerInactiveMainBG2);
            this.tabPageMain.Controls.Add(this.colorPickerAltMainBG2);
            this.tabPageMain.Controls.Add(this.colorPickerInactiveMinimizedBG2);
            this.tabPageMain.Controls.Add(this.colorPickerMinimizedBG2);
            this.tabPageMain.Controls.Add(this.colorPickerMainBG2);
            this.tabPageMain.Controls.Add(this.labelMainInactiveColors);
            this.tabPageMain.Controls.Add(this.labelAlternateMainColors);
            this.tabPageMain.Controls.Add(this.labelMinimizedInactiveColors);
            this.tabPageMain.Controls.Add(this.labelMinimizedColors);
            this.tabPageMain.Controls.Add(this.labelMainColors);
            this.tabPageMain.Controls.Add(this.labelBackground11);
            this.tabPageMain.Controls.Add(this.panelBG1);
            this.tabPageMain.Location = new System.Drawing.Point(4, 22);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMain.Size = new System.Drawing.Size(459, 191);
            this.tabPageMain.TabIndex = 0;
            this.tabPageMain.Text = "Main area";
            this.tabPageMain.UseVisualStyleBackColor = true;
            // labelBackground21
            this.labelBackground21.Location = new System.Drawing.Point(257, 167);
            this.labelBackground21.Name = "labelBackground21";
            this.labelBackground21.Size = new System.Drawing.Size(101, 17);
            this.labelBackground21.TabIndex = 78;
            this.labelBackground21.Text = "Background";
            this.labelBackground21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // labelItemText1
            this.labelItemText1.Location = new System.Drawing.Point(110, 5);
            this.labelItemText1.Name = "labelItemText1";
            this.labelItemText1.Size = new System.Drawing.Size(101, 17);
            this.labelItemText1.TabIndex = 77;
            this.labelItemText1.Text = "Item Text";
            this.labelItemText1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // colorPickerAltInactiveMainText
            this.colorPickerAltInactiveMainText.AllowDrop = true;
            this.colorPickerAltInactiveMainText.Color = System.Drawing.Color.Transparent;
            this.colorPickerAltInactiveMainText.Location = new System.Drawing.Point(178, 143);
            this.colorPickerAltInactiveMainText.Name = "colorPickerAltInactiveMainText";
            this.colorPickerAltInactiveMainText.Size = new System.Drawing.Size(34, 23);
            this.colorPickerAltInactiveMainText.TabIndex = 76;
            this.colorPickerAltInactiveMainText.Text = "cpBackColor";
            this.colorPickerAltInactiveMainText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerAltInactiveMainBG2
            this.colorPickerAltInactiveMainBG2.AllowDrop = true;
            this.colorPickerAltInactiveMainBG2.Color = System.Drawing.Color.Transparent;
            this.colorPickerAltInactiveMainBG2.Location = new System.Drawing.Point(258, 143);
            this.colorPickerAltInactiveMainBG2.Name = "colorPickerAltInactiveMainBG2";
            this.colorPickerAltInactiveMainBG2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerAltInactiveMainBG2.TabIndex = 75;
            this.colorPickerAltInactiveMainBG2.Text = "cpBackColor";
            this.colorPickerAltInactiveMainBG2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // labelAlternateInactiveMainColors
            this.labelAlternateInactiveMainColors.Location = new System.Drawing.Point(8, 143);
            this.labelAlternateInactiveMainColors.Name = "labelAlternateInactiveMainColors";
            this.labelAlternateInactiveMainColors.Size = new System.Drawing.Size(164, 23);
            this.labelAlternateInactiveMainColors.TabIndex = 74;
            this.labelAlternateInactiveMainColors.Text = "Alternate inactive main colors:";
            this.labelAlternateInactiveMainColors.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // colorPickerInactiveMainText
            this.colorPickerInactiveMainText.AllowDrop = true;
            this.colorPickerInactiveMainText.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerInactiveMainText.Location = new System.Drawing.Point(178, 45);
            this.colorPickerInactiveMainText.Name = "colorPickerInactiveMainText";
            this.colorPickerInactiveMainText.Size = new System.Drawing.Size(34, 23);
            this.colorPickerInactiveMainText.TabIndex = 70;
            this.colorPickerInactiveMainText.Text = "cpBackColor";
            this.colorPickerInactiveMainText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerAltMainText
            this.colorPickerAltMainText.AllowDrop = true;
            this.colorPickerAltMainText.Color = System.Drawing.Color.Transparent;
            this.colorPickerAltMainText.Location = new System.Drawing.Point(178, 121);
            this.colorPickerAltMainText.Name = "colorPickerAltMainText";
            this.colorPickerAltMainText.Size = new System.Drawing.Size(34, 23);
            this.colorPickerAltMainText.TabIndex = 73;
            this.colorPickerAltMainText.Text = "cpBackColor";
            this.colorPickerAltMainText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerInactiveMinimizedText
            this.colorPickerInactiveMinimizedText.AllowDrop = true;
            this.colorPickerInactiveMinimizedText.Color = System.Drawing.Color.Transparent;
            this.colorPickerInactiveMinimizedText.Location = new System.Drawing.Point(178, 94);
            this.colorPickerInactiveMinimizedText.Name = "colorPickerInactiveMinimizedText";
            this.colorPickerInactiveMinimizedText.Size = new System.Drawing.Size(34, 23);
            this.colorPickerInactiveMinimizedText.TabIndex = 72;
            this.colorPickerInactiveMinimizedText.Text = "cpBackColor";
            this.colorPickerInactiveMinimizedText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerMinimizedText
            this.colorPickerMinimizedText.AllowDrop = true;
            this.colorPickerMinimizedText.Color = System.Drawing.Color.Transparent;
            this.colorPickerMinimizedText.Location = new System.Drawing.Point(178, 72);
            this.colorPickerMinimizedText.Name = "colorPickerMinimizedText";
            this.colorPickerMinimizedText.Size = new System.Drawing.Size(34, 23);
            this.colorPickerMinimizedText.TabIndex = 71;
            this.colorPickerMinimizedText.Text = "cpBackColor";
            this.colorPickerMinimizedText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerMainText
            this.colorPickerMainText.AllowDrop = true;
            this.colorPickerMainText.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerMainText.Location = new System.Drawing.Point(178, 23);
            this.colorPickerMainText.Name = "colorPickerMainText";
            this.colorPickerMainText.Size = new System.Drawing.Size(34, 23);
            this.colorPickerMainText.TabIndex = 69;
            this.colorPickerMainText.Text = "cpBackColor";
            this.colorPickerMainText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerInactiveMainBG2
            this.colorPickerInactiveMainBG2.AllowDrop = true;
            this.colorPickerInactiveMainBG2.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerInactiveMainBG2.Location = new System.Drawing.Point(258, 45);
            this.colorPickerInactiveMainBG2.Name = "colorPickerInactiveMainBG2";
            this.colorPickerInactiveMainBG2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerInactiveMainBG2.TabIndex = 65;
            this.colorPickerInactiveMainBG2.Text = "cpBackColor";
            this.colorPickerInactiveMainBG2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerAltMainBG2
            this.colorPickerAltMainBG2.AllowDrop = true;
            this.colorPickerAltMainBG2.Color = System.Drawing.Color.Transparent;
            this.colorPickerAltMainBG2.Location = new System.Drawing.Point(258, 121);
            this.colorPickerAltMainBG2.Name = "colorPickerAltMainBG2";
            this.colorPickerAltMainBG2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerAltMainBG2.TabIndex = 68;
            this.colorPickerAltMainBG2.Text = "cpBackColor";
            this.colorPickerAltMainBG2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerInactiveMinimizedBG2
            this.colorPickerInactiveMinimizedBG2.AllowDrop = true;
            this.colorPickerInactiveMinimizedBG2.Color = System.Drawing.Color.Transparent;
            this.colorPickerInactiveMinimizedBG2.Location = new System.Drawing.Point(258, 94);
            this.colorPickerInactiveMinimizedBG2.Name = "colorPickerInactiveMinimizedBG2";
            this.colorPickerInactiveMinimizedBG2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerInactiveMinimizedBG2.TabIndex = 67;
            this.colorPickerInactiveMinimizedBG2.Text = "cpBackColor";
            this.colorPickerInactiveMinimizedBG2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerMinimizedBG2
            this.colorPickerMinimizedBG2.AllowDrop = true;
            this.colorPickerMinimizedBG2.Color = System.Drawing.Color.Transparent;
            this.colorPickerMinimizedBG2.Location = new System.Drawing.Point(258, 72);
            this.colorPickerMinimizedBG2.Name = "colorPickerMinimizedBG2";
            this.colorPickerMinimizedBG2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerMinimizedBG2.TabIndex = 66;
            this.colorPickerMinimizedBG2.Text = "cpBackColor";
            this.colorPickerMinimizedBG2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerMainBG2
            this.colorPickerMainBG2.AllowDrop = true;
            this.colorPickerMainBG2.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerMainBG2.Location = new System.Drawing.Point(258, 23);
            this.colorPickerMainBG2.Name = "colorPickerMainBG2";
            this.colorPickerMainBG2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerMainBG2.TabIndex = 64;
            this.colorPickerMainBG2.Text = "cpBackColor";
            this.colorPickerMainBG2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // labelMainInactiveColors
            this.labelMainInactiveColors.Location = new System.Drawing.Point(6, 45);
            this.labelMainInactiveColors.Name = "labelMainInactiveColors";
            this.labelMainInactiveColors.Size = new System.Drawing.Size(166, 23);
            this.labelMainInactiveColors.TabIndex = 60;
            this.labelMainInactiveColors.Text = "Main inactive colors:";
            this.labelMainInactiveColors.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // labelAlternateMainColors
            this.labelAlternateMainColors.Location = new System.Drawing.Point(8, 121);
            this.labelAlternateMainColors.Name = "labelAlternateMainColors";
            this.labelAlternateMainColors.Size = new System.Drawing.Size(164, 23);
            this.labelAlternateMainColors.TabIndex = 63;
            this.labelAlternateMainColors.Text = "Alternate main colors:";
            this.labelAlternateMainColors.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // labelMinimizedInactiveColors
            this.labelMinimizedInactiveColors.Location = new System.Drawing.Point(6, 94);
            this.labelMinimizedInactiveColors.Name = "labelMinimizedInactiveColors";
            this.labelMinimizedInactiveColors.Size = new System.Drawing.Size(166, 23);
            this.labelMinimizedInactiveColors.TabIndex = 62;
            this.labelMinimizedInactiveColors.Text = "Minimized inactive colors:";
            this.labelMinimizedInactiveColors.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // labelMinimizedColors
            this.labelMinimizedColors.Location = new System.Drawing.Point(6, 72);
            this.labelMinimizedColors.Name = "labelMinimizedColors";
            this.labelMinimizedColors.Size = new System.Drawing.Size(166, 23);
            this.labelMinimizedColors.TabIndex = 61;
            this.labelMinimizedColors.Text = "Minimized colors:";
            this.labelMinimizedColors.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // labelMainColors
            this.labelMainColors.Location = new System.Drawing.Point(6, 23);
            this.labelMainColors.Name = "labelMainColors";
            this.labelMainColors.Size = new System.Drawing.Size(166, 23);
            this.labelMainColors.TabIndex = 59;
            this.labelMainColors.Text = "Main colors:";
            this.labelMainColors.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // labelBackground11
            this.labelBackground11.Location = new System.Drawing.Point(216, 5);
            this.labelBackground11.Name = "labelBackground11";
            this.labelBackground11.Size = new System.Drawing.Size(101, 17);
            this.labelBackground11.TabIndex = 58;
            this.labelBackground11.Text = "Background";
            this.labelBackground11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // panelBG1
            this.panelBG1.Controls.Add(this.colorPickerAltInactiveMainBG1);
            this.panelBG1.Controls.Add(this.colorPickerInactiveMainBG1);
            this.panelBG1.Controls.Add(this.colorPickerMainBG1);
            this.panelBG1.Controls.Add(this.colorPickerAltMainBG1);
            this.panelBG1.Controls.Add(this.colorPickerMinimizedBG1);
            this.panelBG1.Controls.Add(this.colorPickerInactiveMinimizedBG1);
            this.panelBG1.Location = new System.Drawing.Point(216, 22);
            this.panelBG1.Name = "panelBG1";
            this.panelBG1.Size = new System.Drawing.Size(38, 151);
            this.panelBG1.TabIndex = 57;
            // colorPickerAltInactiveMainBG1
            this.colorPickerAltInactiveMainBG1.AllowDrop = true;
            this.colorPickerAltInactiveMainBG1.Color = System.Drawing.Color.Transparent;
            this.colorPickerAltInactiveMainBG1.Location = new System.Drawing.Point(2, 121);
            this.colorPickerAltInactiveMainBG1.Name = "colorPickerAltInactiveMainBG1";
            this.colorPickerAltInactiveMainBG1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerAltInactiveMainBG1.TabIndex = 47;
            this.colorPickerAltInactiveMainBG1.Text = "cpBackColor";
            this.colorPickerAltInactiveMainBG1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerInactiveMainBG1
            this.colorPickerInactiveMainBG1.AllowDrop = true;
            this.colorPickerInactiveMainBG1.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerInactiveMainBG1.Location = new System.Drawing.Point(2, 23);
            this.colorPickerInactiveMainBG1.Name = "colorPickerInactiveMainBG1";
            this.colorPickerInactiveMainBG1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerInactiveMainBG1.TabIndex = 36;
            this.colorPickerInactiveMainBG1.Text = "cpBackColor";
            this.colorPickerInactiveMainBG1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerMainBG1
            this.colorPickerMainBG1.AllowDrop = true;
            this.colorPickerMainBG1.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerMainBG1.Location = new System.Drawing.Point(2, 1);
            this.colorPickerMainBG1.Name = "colorPickerMainBG1";
            this.colorPickerMainBG1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerMainBG1.TabIndex = 35;
            this.colorPickerMainBG1.Text = "cpBackColor";
            this.colorPickerMainBG1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerAltMainBG1
            this.colorPickerAltMainBG1.AllowDrop = true;
            this.colorPickerAltMainBG1.Color = System.Drawing.Color.Transparent;
            this.colorPickerAltMainBG1.Location = new System.Drawing.Point(2, 99);
            this.colorPickerAltMainBG1.Name = "colorPickerAltMainBG1";
            this.colorPickerAltMainBG1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerAltMainBG1.TabIndex = 39;
            this.colorPickerAltMainBG1.Text = "cpBackColor";
            this.colorPickerAltMainBG1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerMinimizedBG1
            this.colorPickerMinimizedBG1.AllowDrop = true;
            this.colorPickerMinimizedBG1.Color = System.Drawing.Color.Transparent;
            this.colorPickerMinimizedBG1.Location = new System.Drawing.Point(2, 50);
            this.colorPickerMinimizedBG1.Name = "colorPickerMinimizedBG1";
            this.colorPickerMinimizedBG1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerMinimizedBG1.TabIndex = 37;
            this.colorPickerMinimizedBG1.Text = "cpBackColor";
            this.colorPickerMinimizedBG1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerInactiveMinimizedBG1
            this.colorPickerInactiveMinimizedBG1.AllowDrop = true;
            this.colorPickerInactiveMinimizedBG1.Color = System.Drawing.Color.Transparent;
            this.colorPickerInactiveMinimizedBG1.Location = new System.Drawing.Point(2, 72);
            this.colorPickerInactiveMinimizedBG1.Name = "colorPickerInactiveMinimizedBG1";
            this.colorPickerInactiveMinimizedBG1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerInactiveMinimizedBG1.TabIndex = 38;
            this.colorPickerInactiveMinimizedBG1.Text = "cpBackColor";
            this.colorPickerInactiveMinimizedBG1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // tabPageCaption
            this.tabPageCaption.Controls.Add(this.checkBoxCaptionShadow);
            this.tabPageCaption.Controls.Add(this.labelBackground22);
            this.tabPageCaption.Controls.Add(this.labelItemText2);
            this.tabPageCaption.Controls.Add(this.labelBackground12);
            this.tabPageCaption.Controls.Add(this.colorPickerInactiveCaptionText);
            this.tabPageCaption.Controls.Add(this.colorPickerCaptionBG1);
            this.tabPageCaption.Controls.Add(this.colorPickerInactiveCaptionBG1);
            this.tabPageCaption.Controls.Add(this.colorPickerInactiveCaptionBG2);
            this.tabPageCaption.Controls.Add(this.labelInactiveCaptionColor);
            this.tabPageCaption.Controls.Add(this.colorPickerCaptionText);
            this.tabPageCaption.Controls.Add(this.colorPickerCaptionBG2);
            this.tabPageCaption.Controls.Add(this.labelCaptionColor);
            this.tabPageCaption.Controls.Add(this.panelBG2);
            this.tabPageCaption.Location = new System.Drawing.Point(4, 22);
            this.tabPageCaption.Name = "tabPageCaption";
            this.tabPageCaption.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCaption.Size = new System.Drawing.Size(459, 191);
            this.tabPageCaption.TabIndex = 1;
            this.tabPageCaption.Text = "Caption area";
            this.tabPageCaption.UseVisualStyleBackColor = true;
            // checkBoxCaptionShadow
            this.checkBoxCaptionShadow.AutoSize = true;
            this.checkBoxCaptionShadow.Location = new System.Drawing.Point(176, 116);
            this.checkBoxCaptionShadow.Name = "checkBoxCaptionShadow";
            this.checkBoxCaptionShadow.Size = new System.Drawing.Size(65, 17);
            this.checkBoxCaptionShadow.TabIndex = 95;
            this.checkBoxCaptionShadow.Text = "Shadow";
            this.checkBoxCaptionShadow.UseVisualStyleBackColor = true;
            this.checkBoxCaptionShadow.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // labelBackground22
            this.labelBackground22.Location = new System.Drawing.Point(256, 84);
            this.labelBackground22.Name = "labelBackground22";
            this.labelBackground22.Size = new System.Drawing.Size(101, 17);
            this.labelBackground22.TabIndex = 93;
            this.labelBackground22.Text = "Background";
            this.labelBackground22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBackground22.Visible = false;
            // labelItemText2
            this.labelItemText2.Location = new System.Drawing.Point(105, 15);
            this.labelItemText2.Name = "labelItemText2";
            this.labelItemText2.Size = new System.Drawing.Size(101, 17);
            this.labelItemText2.TabIndex = 92;
            this.labelItemText2.Text = "Item Text";
            this.labelItemText2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // labelBackground12
            this.labelBackground12.Location = new System.Drawing.Point(214, 15);
            this.labelBackground12.Name = "labelBackground12";
            this.labelBackground12.Size = new System.Drawing.Size(101, 17);
            this.labelBackground12.TabIndex = 91;
            this.labelBackground12.Text = "Background";
            this.labelBackground12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // colorPickerInactiveCaptionText
            this.colorPickerInactiveCaptionText.AllowDrop = true;
            this.colorPickerInactiveCaptionText.Color = System.Drawing.Color.Transparent;
            this.colorPickerInactiveCaptionText.Location = new System.Drawing.Point(176, 59);
            this.colorPickerInactiveCaptionText.Name = "colorPickerInactiveCaptionText";
            this.colorPickerInactiveCaptionText.Size = new System.Drawing.Size(34, 23);
            this.colorPickerInactiveCaptionText.TabIndex = 90;
            this.colorPickerInactiveCaptionText.Text = "cpBackColor";
            this.colorPickerInactiveCaptionText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerCaptionBG1
            this.colorPickerCaptionBG1.AllowDrop = true;
            this.colorPickerCaptionBG1.Color = System.Drawing.Color.Transparent;
            this.colorPickerCaptionBG1.Location = new System.Drawing.Point(216, 37);
            this.colorPickerCaptionBG1.Name = "colorPickerCaptionBG1";
            this.colorPickerCaptionBG1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerCaptionBG1.TabIndex = 83;
            this.colorPickerCaptionBG1.Text = "cpBackColor";
            this.colorPickerCaptionBG1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerInactiveCaptionBG1
            this.colorPickerInactiveCaptionBG1.AllowDrop = true;
            this.colorPickerInactiveCaptionBG1.Color = System.Drawing.Color.Transparent;
            this.colorPickerInactiveCaptionBG1.Location = new System.Drawing.Point(216, 59);
            this.colorPickerInactiveCaptionBG1.Name = "colorPickerInactiveCaptionBG1";
            this.colorPickerInactiveCaptionBG1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerInactiveCaptionBG1.TabIndex = 84;
            this.colorPickerInactiveCaptionBG1.Text = "cpBackColor";
            this.colorPickerInactiveCaptionBG1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerInactiveCaptionBG2
            this.colorPickerInactiveCaptionBG2.AllowDrop = true;
            this.colorPickerInactiveCaptionBG2.Color = System.Drawing.Color.Transparent;
            this.colorPickerInactiveCaptionBG2.Location = new System.Drawing.Point(256, 59);
            this.colorPickerInactiveCaptionBG2.Name = "colorPickerInactiveCaptionBG2";
            this.colorPickerInactiveCaptionBG2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerInactiveCaptionBG2.TabIndex = 89;
            this.colorPickerInactiveCaptionBG2.Text = "cpBackColor";
            this.colorPickerInactiveCaptionBG2.Visible = false;
            this.colorPickerInactiveCaptionBG2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // labelInactiveCaptionColor
            this.labelInactiveCaptionColor.Location = new System.Drawing.Point(6, 59);
            this.labelInactiveCaptionColor.Name = "labelInactiveCaptionColor";
            this.labelInactiveCaptionColor.Size = new System.Drawing.Size(164, 23);
            this.labelInactiveCaptionColor.TabIndex = 88;
            this.labelInactiveCaptionColor.Text = "Inactive caption colors:";
            this.labelInactiveCaptionColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // colorPickerCaptionText
            this.colorPickerCaptionText.AllowDrop = true;
            this.colorPickerCaptionText.Color = System.Drawing.Color.Transparent;
            this.colorPickerCaptionText.Location = new System.Drawing.Point(176, 37);
            this.colorPickerCaptionText.Name = "colorPickerCaptionText";
            this.colorPickerCaptionText.Size = new System.Drawing.Size(34, 23);
            this.colorPickerCaptionText.TabIndex = 87;
            this.colorPickerCaptionText.Text = "cpBackColor";
            this.colorPickerCaptionText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerCaptionBG2
            this.colorPickerCaptionBG2.AllowDrop = true;
            this.colorPickerCaptionBG2.Color = System.Drawing.Color.Transparent;
            this.colorPickerCaptionBG2.Location = new System.Drawing.Point(256, 37);
            this.colorPickerCaptionBG2.Name = "colorPickerCaptionBG2";
            this.colorPickerCaptionBG2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerCaptionBG2.TabIndex = 86;
            this.colorPickerCaptionBG2.Text = "cpBackColor";
            this.colorPickerCaptionBG2.Visible = false;
            this.colorPickerCaptionBG2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // labelCaptionColor
            this.labelCaptionColor.Location = new System.Drawing.Point(6, 37);
            this.labelCaptionColor.Name = "labelCaptionColor";
            this.labelCaptionColor.Size = new System.Drawing.Size(164, 23);
            this.labelCaptionColor.TabIndex = 85;
            this.labelCaptionColor.Text = "Caption colors:";
            this.labelCaptionColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // panelBG2
            this.panelBG2.Location = new System.Drawing.Point(214, 32);
            this.panelBG2.Name = "panelBG2";
            this.panelBG2.Size = new System.Drawing.Size(38, 54);
            this.panelBG2.TabIndex = 94;
            // tabPageFooter
            this.tabPageFooter.Controls.Add(this.labelBackground23);
            this.tabPageFooter.Controls.Add(this.labelItemText3);
            this.tabPageFooter.Controls.Add(this.labelBackground13);
            this.tabPageFooter.Controls.Add(this.colorPickerInactiveFooterText);
            this.tabPageFooter.Controls.Add(this.colorPickerFooterBG1);
            this.tabPageFooter.Controls.Add(this.colorPickerInactiveFooterBG1);
            this.tabPageFooter.Controls.Add(this.colorPickerInactiveFooterBG2);
            this.tabPageFooter.Controls.Add(this.labelInactiveFooterColor);
            this.tabPageFooter.Controls.Add(this.colorPickerFooterText);
            this.tabPageFooter.Controls.Add(this.colorPickerFooterBG2);
            this.tabPageFooter.Controls.Add(this.labelFooterColor);
            this.tabPageFooter.Controls.Add(this.panelBG3);
            this.tabPageFooter.Location = new System.Drawing.Point(4, 22);
            this.tabPageFooter.Name = "tabPageFooter";
            this.tabPageFooter.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFooter.Size = new System.Drawing.Size(459, 191);
            this.tabPageFooter.TabIndex = 2;
            this.tabPageFooter.Text = "Footer area";
            this.tabPageFooter.UseVisualStyleBackColor = true;
            // labelBackground23
            this.labelBackground23.Location = new System.Drawing.Point(256, 84);
            this.labelBackground23.Name = "labelBackground23";
            this.labelBackground23.Size = new System.Drawing.Size(101, 17);
            this.labelBackground23.TabIndex = 101;
            this.labelBackground23.Text = "Background";
            this.labelBackground23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBackground23.Visible = false;
            // labelItemText3
            this.labelItemText3.Location = new System.Drawing.Point(105, 15);
            this.labelItemText3.Name = "labelItemText3";
            this.labelItemText3.Size = new System.Drawing.Size(101, 17);
            this.labelItemText3.TabIndex = 100;
            this.labelItemText3.Text = "Item Text";
            this.labelItemText3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // labelBackground13
            this.labelBackground13.Location = new System.Drawing.Point(214, 15);
            this.labelBackground13.Name = "labelBackground13";
            this.labelBackground13.Size = new System.Drawing.Size(101, 17);
            this.labelBackground13.TabIndex = 99;
            this.labelBackground13.Text = "Background";
            this.labelBackground13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // colorPickerInactiveFooterText
            this.colorPickerInactiveFooterText.AllowDrop = true;
            this.colorPickerInactiveFooterText.Color = System.Drawing.Color.Transparent;
            this.colorPickerInactiveFooterText.Location = new System.Drawing.Point(176, 59);
            this.colorPickerInactiveFooterText.Name = "colorPickerInactiveFooterText";
            this.colorPickerInactiveFooterText.Size = new System.Drawing.Size(34, 23);
            this.colorPickerInactiveFooterText.TabIndex = 98;
            this.colorPickerInactiveFooterText.Text = "cpBackColor";
            this.colorPickerInactiveFooterText.Visible = false;
            this.colorPickerInactiveFooterText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerFooterBG1
            this.colorPickerFooterBG1.AllowDrop = true;
            this.colorPickerFooterBG1.Color = System.Drawing.Color.Transparent;
            this.colorPickerFooterBG1.Location = new System.Drawing.Point(216, 37);
            this.colorPickerFooterBG1.Name = "colorPickerFooterBG1";
            this.colorPickerFooterBG1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerFooterBG1.TabIndex = 91;
            this.colorPickerFooterBG1.Text = "cpBackColor";
            this.colorPickerFooterBG1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerInactiveFooterBG1
            this.colorPickerInactiveFooterBG1.AllowDrop = true;
            this.colorPickerInactiveFooterBG1.Color = System.Drawing.Color.Transparent;
            this.colorPickerInactiveFooterBG1.Location = new System.Drawing.Point(216, 59);
            this.colorPickerInactiveFooterBG1.Name = "colorPickerInactiveFooterBG1";
            this.colorPickerInactiveFooterBG1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerInactiveFooterBG1.TabIndex = 92;
            this.colorPickerInactiveFooterBG1.Text = "cpBackColor";
            this.colorPickerInactiveFooterBG1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerInactiveFooterBG2
            this.colorPickerInactiveFooterBG2.AllowDrop = true;
            this.colorPickerInactiveFooterBG2.Color = System.Drawing.Color.Transparent;
            this.colorPickerInactiveFooterBG2.Location = new System.Drawing.Point(256, 59);
            this.colorPickerInactiveFooterBG2.Name = "colorPickerInactiveFooterBG2";
            this.colorPickerInactiveFooterBG2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerInactiveFooterBG2.TabIndex = 97;
            this.colorPickerInactiveFooterBG2.Text = "cpBackColor";
            this.colorPickerInactiveFooterBG2.Visible = false;
            this.colorPickerInactiveFooterBG2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // labelInactiveFooterColor
            this.labelInactiveFooterColor.Location = new System.Drawing.Point(6, 59);
            this.labelInactiveFooterColor.Name = "labelInactiveFooterColor";
            this.labelInactiveFooterColor.Size = new System.Drawing.Size(164, 23);
            this.labelInactiveFooterColor.TabIndex = 96;
            this.labelInactiveFooterColor.Text = "Inactive footer colors:";
            this.labelInactiveFooterColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // colorPickerFooterText
            this.colorPickerFooterText.AllowDrop = true;
            this.colorPickerFooterText.Color = System.Drawing.Color.Transparent;
            this.colorPickerFooterText.Location = new System.Drawing.Point(176, 37);
            this.colorPickerFooterText.Name = "colorPickerFooterText";
            this.colorPickerFooterText.Size = new System.Drawing.Size(34, 23);
            this.colorPickerFooterText.TabIndex = 95;
            this.colorPickerFooterText.Text = "cpBackColor";
            this.colorPickerFooterText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerFooterBG2
            this.colorPickerFooterBG2.AllowDrop = true;
            this.colorPickerFooterBG2.Color = System.Drawing.Color.Transparent;
            this.colorPickerFooterBG2.Location = new System.Drawing.Point(256, 37);
            this.colorPickerFooterBG2.Name = "colorPickerFooterBG2";
            this.colorPickerFooterBG2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerFooterBG2.TabIndex = 94;
            this.colorPickerFooterBG2.Text = "cpBackColor";
            this.colorPickerFooterBG2.Visible = false;
            this.colorPickerFooterBG2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // labelFooterColor
            this.labelFooterColor.Location = new System.Drawing.Point(6, 37);
            this.labelFooterColor.Name = "labelFooterColor";
            this.labelFooterColor.Size = new System.Drawing.Size(164, 23);
            this.labelFooterColor.TabIndex = 93;
            this.labelFooterColor.Text = "Footer colors:";
            this.labelFooterColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // panelBG3
            this.panelBG3.Location = new System.Drawing.Point(214, 32);
            this.panelBG3.Name = "panelBG3";
            this.panelBG3.Size = new System.Drawing.Size(38, 54);
            this.panelBG3.TabIndex = 102;
            // tabPageAnswerButtons
            this.tabPageAnswerButtons.Controls.Add(this.labelABTNTextColor);
            this.tabPageAnswerButtons.Controls.Add(this.labelABTNBorderColor);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNText);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNBorder);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNMOBack2);
            this.tabPageAnswerButtons.Controls.Add(this.labelGroupABTNMOSubBtn);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNMOBack1);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNMOAABack1);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNMOAAMOBack2);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNMOAABack2);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNMOAAMOBack1);
            this.tabPageAnswerButtons.Controls.Add(this.labelGroupABTNPressed);
            this.tabPageAnswerButtons.Controls.Add(this.labelGroupABTNNomal);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNSubItemsArrowBack2);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNBack2);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNSubItemsArrowBack1);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNAABack2);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNAABack1);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNBack1);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNPressedBack2);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNAAMOPressedBack2);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNAAMOPressedBack1);
            this.tabPageAnswerButtons.Controls.Add(this.colorPickerABTNPressedBack1);
            this.tabPageAnswerButtons.Controls.Add(this.labelGroupABTNSubItemsArrowMO);
            this.tabPageAnswerButtons.Controls.Add(this.labelABTNApplyAll);
            this.tabPageAnswerButtons.Controls.Add(this.labelABTNButtonBack);
            this.tabPageAnswerButtons.Controls.Add(this.labelGroupABTNMOBtn);
            this.tabPageAnswerButtons.Controls.Add(this.panelGroupABTNNormal);
            this.tabPageAnswerButtons.Controls.Add(this.panelGroupABTNMOSubBtn);
            this.tabPageAnswerButtons.Controls.Add(this.panelGroupABTNSubItemsArrowMO);
            this.tabPageAnswerButtons.Location = new System.Drawing.Point(4, 22);
            this.tabPageAnswerButtons.Name = "tabPageAnswerButtons";
            this.tabPageAnswerButtons.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAnswerButtons.Size = new System.Drawing.Size(459, 191);
            this.tabPageAnswerButtons.TabIndex = 3;
            this.tabPageAnswerButtons.Text = "Answer buttons";
            this.tabPageAnswerButtons.UseVisualStyleBackColor = true;
            // labelABTNTextColor
            this.labelABTNTextColor.Location = new System.Drawing.Point(219, 13);
            this.labelABTNTextColor.Name = "labelABTNTextColor";
            this.labelABTNTextColor.Size = new System.Drawing.Size(113, 23);
            this.labelABTNTextColor.TabIndex = 107;
            this.labelABTNTextColor.Text = "Text color:";
            this.labelABTNTextColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // labelABTNBorderColor
            this.labelABTNBorderColor.Location = new System.Drawing.Point(6, 13);
            this.labelABTNBorderColor.Name = "labelABTNBorderColor";
            this.labelABTNBorderColor.Size = new System.Drawing.Size(166, 23);
            this.labelABTNBorderColor.TabIndex = 106;
            this.labelABTNBorderColor.Text = "Border color:";
            this.labelABTNBorderColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // colorPickerABTNText
            this.colorPickerABTNText.AllowDrop = true;
            this.colorPickerABTNText.Color = System.Drawing.Color.Transparent;
            this.colorPickerABTNText.Location = new System.Drawing.Point(338, 13);
            this.colorPickerABTNText.Name = "colorPickerABTNText";
            this.colorPickerABTNText.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNText.TabIndex = 105;
            this.colorPickerABTNText.Text = "cpBackColor";
            this.colorPickerABTNText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNBorder
            this.colorPickerABTNBorder.AllowDrop = true;
            this.colorPickerABTNBorder.Color = System.Drawing.Color.Transparent;
            this.colorPickerABTNBorder.Location = new System.Drawing.Point(178, 13);
            this.colorPickerABTNBorder.Name = "colorPickerABTNBorder";
            this.colorPickerABTNBorder.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNBorder.TabIndex = 104;
            this.colorPickerABTNBorder.Text = "cpBackColor";
            this.colorPickerABTNBorder.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNMOBack2
            this.colorPickerABTNMOBack2.AllowDrop = true;
            this.colorPickerABTNMOBack2.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerABTNMOBack2.Location = new System.Drawing.Point(219, 88);
            this.colorPickerABTNMOBack2.Name = "colorPickerABTNMOBack2";
            this.colorPickerABTNMOBack2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNMOBack2.TabIndex = 36;
            this.colorPickerABTNMOBack2.Text = "cpBackColor";
            this.colorPickerABTNMOBack2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // labelGroupABTNMOSubBtn
            this.labelGroupABTNMOSubBtn.Location = new System.Drawing.Point(128, 166);
            this.labelGroupABTNMOSubBtn.Name = "labelGroupABTNMOSubBtn";
            this.labelGroupABTNMOSubBtn.Size = new System.Drawing.Size(166, 17);
            this.labelGroupABTNMOSubBtn.TabIndex = 103;
            this.labelGroupABTNMOSubBtn.Text = "Mouse over sub button";
            this.labelGroupABTNMOSubBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // colorPickerABTNMOBack1
            this.colorPickerABTNMOBack1.AllowDrop = true;
            this.colorPickerABTNMOBack1.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerABTNMOBack1.Location = new System.Drawing.Point(219, 66);
            this.colorPickerABTNMOBack1.Name = "colorPickerABTNMOBack1";
            this.colorPickerABTNMOBack1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNMOBack1.TabIndex = 35;
            this.colorPickerABTNMOBack1.Text = "cpBackColor";
            this.colorPickerABTNMOBack1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNMOAABack1
            this.colorPickerABTNMOAABack1.AllowDrop = true;
            this.colorPickerABTNMOAABack1.Color = System.Drawing.Color.Transparent;
            this.colorPickerABTNMOAABack1.Location = new System.Drawing.Point(219, 115);
            this.colorPickerABTNMOAABack1.Name = "colorPickerABTNMOAABack1";
            this.colorPickerABTNMOAABack1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNMOAABack1.TabIndex = 37;
            this.colorPickerABTNMOAABack1.Text = "cpBackColor";
            this.colorPickerABTNMOAABack1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNMOAAMOBack2
            this.colorPickerABTNMOAAMOBack2.AllowDrop = true;
            this.colorPickerABTNMOAAMOBack2.Color = System.Drawing.Color.Transparent;
            this.colorPickerABTNMOAAMOBack2.Location = new System.Drawing.Point(258, 137);
            this.colorPickerABTNMOAAMOBack2.Name = "colorPickerABTNMOAAMOBack2";
            this.colorPickerABTNMOAAMOBack2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNMOAAMOBack2.TabIndex = 102;
            this.colorPickerABTNMOAAMOBack2.Text = "cpBackColor";
            this.colorPickerABTNMOAAMOBack2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNMOAABack2
            this.colorPickerABTNMOAABack2.AllowDrop = true;
            this.colorPickerABTNMOAABack2.Color = System.Drawing.Color.Transparent;
            this.colorPickerABTNMOAABack2.Location = new System.Drawing.Point(219, 137);
            this.colorPickerABTNMOAABack2.Name = "colorPickerABTNMOAABack2";
            this.colorPickerABTNMOAABack2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNMOAABack2.TabIndex = 38;
            this.colorPickerABTNMOAABack2.Text = "cpBackColor";
            this.colorPickerABTNMOAABack2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNMOAAMOBack1
            this.colorPickerABTNMOAAMOBack1.AllowDrop = true;
            this.colorPickerABTNMOAAMOBack1.Color = System.Drawing.Color.Transparent;
            this.colorPickerABTNMOAAMOBack1.Location = new System.Drawing.Point(258, 115);
            this.colorPickerABTNMOAAMOBack1.Name = "colorPickerABTNMOAAMOBack1";
            this.colorPickerABTNMOAAMOBack1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNMOAAMOBack1.TabIndex = 101;
            this.colorPickerABTNMOAAMOBack1.Text = "cpBackColor";
            this.colorPickerABTNMOAAMOBack1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // labelGroupABTNPressed
            this.labelGroupABTNPressed.Location = new System.Drawing.Point(300, 163);
            this.labelGroupABTNPressed.Name = "labelGroupABTNPressed";
            this.labelGroupABTNPressed.Size = new System.Drawing.Size(101, 17);
            this.labelGroupABTNPressed.TabIndex = 100;
            this.labelGroupABTNPressed.Text = "Pressed";
            this.labelGroupABTNPressed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // labelGroupABTNNomal
            this.labelGroupABTNNomal.Location = new System.Drawing.Point(113, 48);
            this.labelGroupABTNNomal.Name = "labelGroupABTNNomal";
            this.labelGroupABTNNomal.Size = new System.Drawing.Size(101, 17);
            this.labelGroupABTNNomal.TabIndex = 99;
            this.labelGroupABTNNomal.Text = "Normal";
            this.labelGroupABTNNomal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // colorPickerABTNSubItemsArrowBack2
            this.colorPickerABTNSubItemsArrowBack2.AllowDrop = true;
            this.colorPickerABTNSubItemsArrowBack2.Color = System.Drawing.Color.Transparent;
            this.colorPickerABTNSubItemsArrowBack2.Location = new System.Drawing.Point(338, 88);
            this.colorPickerABTNSubItemsArrowBack2.Name = "colorPickerABTNSubItemsArrowBack2";
            this.colorPickerABTNSubItemsArrowBack2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNSubItemsArrowBack2.TabIndex = 98;
            this.colorPickerABTNSubItemsArrowBack2.Text = "cpBackColor";
            this.colorPickerABTNSubItemsArrowBack2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNBack2
            this.colorPickerABTNBack2.AllowDrop = true;
            this.colorPickerABTNBack2.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerABTNBack2.Location = new System.Drawing.Point(178, 88);
            this.colorPickerABTNBack2.Name = "colorPickerABTNBack2";
            this.colorPickerABTNBack2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNBack2.TabIndex = 92;
            this.colorPickerABTNBack2.Text = "cpBackColor";
            this.colorPickerABTNBack2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNSubItemsArrowBack1
            this.colorPickerABTNSubItemsArrowBack1.AllowDrop = true;
            this.colorPickerABTNSubItemsArrowBack1.Color = System.Drawing.Color.Transparent;
            this.colorPickerABTNSubItemsArrowBack1.Location = new System.Drawing.Point(338, 66);
            this.colorPickerABTNSubItemsArrowBack1.Name = "colorPickerABTNSubItemsArrowBack1";
            this.colorPickerABTNSubItemsArrowBack1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNSubItemsArrowBack1.TabIndex = 95;
            this.colorPickerABTNSubItemsArrowBack1.Text = "cpBackColor";
            this.colorPickerABTNSubItemsArrowBack1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNAABack2
            this.colorPickerABTNAABack2.AllowDrop = true;
            this.colorPickerABTNAABack2.Color = System.Drawing.Color.Transparent;
            this.colorPickerABTNAABack2.Location = new System.Drawing.Point(178, 137);
            this.colorPickerABTNAABack2.Name = "colorPickerABTNAABack2";
            this.colorPickerABTNAABack2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNAABack2.TabIndex = 94;
            this.colorPickerABTNAABack2.Text = "cpBackColor";
            this.colorPickerABTNAABack2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNAABack1
            this.colorPickerABTNAABack1.AllowDrop = true;
            this.colorPickerABTNAABack1.Color = System.Drawing.Color.Transparent;
            this.colorPickerABTNAABack1.Location = new System.Drawing.Point(178, 115);
            this.colorPickerABTNAABack1.Name = "colorPickerABTNAABack1";
            this.colorPickerABTNAABack1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNAABack1.TabIndex = 93;
            this.colorPickerABTNAABack1.Text = "cpBackColor";
            this.colorPickerABTNAABack1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNBack1
            this.colorPickerABTNBack1.AllowDrop = true;
            this.colorPickerABTNBack1.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerABTNBack1.Location = new System.Drawing.Point(178, 66);
            this.colorPickerABTNBack1.Name = "colorPickerABTNBack1";
            this.colorPickerABTNBack1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNBack1.TabIndex = 91;
            this.colorPickerABTNBack1.Text = "cpBackColor";
            this.colorPickerABTNBack1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNPressedBack2
            this.colorPickerABTNPressedBack2.AllowDrop = true;
            this.colorPickerABTNPressedBack2.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerABTNPressedBack2.Location = new System.Drawing.Point(298, 88);
            this.colorPickerABTNPressedBack2.Name = "colorPickerABTNPressedBack2";
            this.colorPickerABTNPressedBack2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNPressedBack2.TabIndex = 87;
            this.colorPickerABTNPressedBack2.Text = "cpBackColor";
            this.colorPickerABTNPressedBack2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNAAMOPressedBack2
            this.colorPickerABTNAAMOPressedBack2.AllowDrop = true;
            this.colorPickerABTNAAMOPressedBack2.Color = System.Drawing.Color.Transparent;
            this.colorPickerABTNAAMOPressedBack2.Location = new System.Drawing.Point(298, 137);
            this.colorPickerABTNAAMOPressedBack2.Name = "colorPickerABTNAAMOPressedBack2";
            this.colorPickerABTNAAMOPressedBack2.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNAAMOPressedBack2.TabIndex = 89;
            this.colorPickerABTNAAMOPressedBack2.Text = "cpBackColor";
            this.colorPickerABTNAAMOPressedBack2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNAAMOPressedBack1
            this.colorPickerABTNAAMOPressedBack1.AllowDrop = true;
            this.colorPickerABTNAAMOPressedBack1.Color = System.Drawing.Color.Transparent;
            this.colorPickerABTNAAMOPressedBack1.Location = new System.Drawing.Point(298, 115);
            this.colorPickerABTNAAMOPressedBack1.Name = "colorPickerABTNAAMOPressedBack1";
            this.colorPickerABTNAAMOPressedBack1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNAAMOPressedBack1.TabIndex = 88;
            this.colorPickerABTNAAMOPressedBack1.Text = "cpBackColor";
            this.colorPickerABTNAAMOPressedBack1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerABTNPressedBack1
            this.colorPickerABTNPressedBack1.AllowDrop = true;
            this.colorPickerABTNPressedBack1.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerABTNPressedBack1.Location = new System.Drawing.Point(298, 66);
            this.colorPickerABTNPressedBack1.Name = "colorPickerABTNPressedBack1";
            this.colorPickerABTNPressedBack1.Size = new System.Drawing.Size(34, 23);
            this.colorPickerABTNPressedBack1.TabIndex = 86;
            this.colorPickerABTNPressedBack1.Text = "cpBackColor";
            this.colorPickerABTNPressedBack1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // labelGroupABTNSubItemsArrowMO
            this.labelGroupABTNSubItemsArrowMO.Location = new System.Drawing.Point(336, 113);
            this.labelGroupABTNSubItemsArrowMO.Name = "labelGroupABTNSubItemsArrowMO";
            this.labelGroupABTNSubItemsArrowMO.Size = new System.Drawing.Size(117, 27);
            this.labelGroupABTNSubItemsArrowMO.TabIndex = 85;
            this.labelGroupABTNSubItemsArrowMO.Text = "Sub items arrow mouse over";
            this.labelGroupABTNSubItemsArrowMO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // labelABTNApplyAll
            this.labelABTNApplyAll.Location = new System.Drawing.Point(6, 126);
            this.labelABTNApplyAll.Name = "labelABTNApplyAll";
            this.labelABTNApplyAll.Size = new System.Drawing.Size(166, 23);
            this.labelABTNApplyAll.TabIndex = 83;
            this.labelABTNApplyAll.Text = "Apply all background:";
            this.labelABTNApplyAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // labelABTNButtonBack
            this.labelABTNButtonBack.Location = new System.Drawing.Point(6, 77);
            this.labelABTNButtonBack.Name = "labelABTNButtonBack";
            this.labelABTNButtonBack.Size = new System.Drawing.Size(166, 23);
            this.labelABTNButtonBack.TabIndex = 81;
            this.labelABTNButtonBack.Text = "Button background:";
            this.labelABTNButtonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // labelGroupABTNMOBtn
            this.labelGroupABTNMOBtn.Location = new System.Drawing.Point(218, 48);
            this.labelGroupABTNMOBtn.Name = "labelGroupABTNMOBtn";
            this.labelGroupABTNMOBtn.Size = new System.Drawing.Size(101, 17);
            this.labelGroupABTNMOBtn.TabIndex = 80;
            this.labelGroupABTNMOBtn.Text = "Mouse over button";
            this.labelGroupABTNMOBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // panelGroupABTNNormal
            this.panelGroupABTNNormal.Location = new System.Drawing.Point(176, 65);
            this.panelGroupABTNNormal.Name = "panelGroupABTNNormal";
            this.panelGroupABTNNormal.Size = new System.Drawing.Size(38, 96);
            this.panelGroupABTNNormal.TabIndex = 79;
            // panelGroupABTNMOSubBtn
            this.panelGroupABTNMOSubBtn.Location = new System.Drawing.Point(256, 114);
            this.panelGroupABTNMOSubBtn.Name = "panelGroupABTNMOSubBtn";
            this.panelGroupABTNMOSubBtn.Size = new System.Drawing.Size(38, 56);
            this.panelGroupABTNMOSubBtn.TabIndex = 80;
            // panelGroupABTNSubItemsArrowMO
            this.panelGroupABTNSubItemsArrowMO.Location = new System.Drawing.Point(336, 65);
            this.panelGroupABTNSubItemsArrowMO.Name = "panelGroupABTNSubItemsArrowMO";
            this.panelGroupABTNSubItemsArrowMO.Size = new System.Drawing.Size(38, 50);
            this.panelGroupABTNSubItemsArrowMO.TabIndex = 81;
            // tabPageProgressBar
            this.tabPageProgressBar.Controls.Add(this.labelProgressBarForeColor);
            this.tabPageProgressBar.Controls.Add(this.labelProgressBarBackColor);
            this.tabPageProgressBar.Controls.Add(this.labelProgressBarBorder);
            this.tabPageProgressBar.Controls.Add(this.colorPickerProgressBarForeColor);
            this.tabPageProgressBar.Controls.Add(this.colorPickerProgressBarBackColor);
            this.tabPageProgressBar.Controls.Add(this.colorPickerProgressBarBorder);
            this.tabPageProgressBar.Location = new System.Drawing.Point(4, 22);
            this.tabPageProgressBar.Name = "tabPageProgressBar";
            this.tabPageProgressBar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProgressBar.Size = new System.Drawing.Size(459, 191);
            this.tabPageProgressBar.TabIndex = 4;
            this.tabPageProgressBar.Text = "Progressbar";
            this.tabPageProgressBar.UseVisualStyleBackColor = true;
            // labelProgressBarForeColor
            this.labelProgressBarForeColor.Location = new System.Drawing.Point(26, 52);
            this.labelProgressBarForeColor.Name = "labelProgressBarForeColor";
            this.labelProgressBarForeColor.Size = new System.Drawing.Size(166, 23);
            this.labelProgressBarForeColor.TabIndex = 71;
            this.labelProgressBarForeColor.Text = "Bar color:";
            this.labelProgressBarForeColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // labelProgressBarBackColor
            this.labelProgressBarBackColor.Location = new System.Drawing.Point(26, 79);
            this.labelProgressBarBackColor.Name = "labelProgressBarBackColor";
            this.labelProgressBarBackColor.Size = new System.Drawing.Size(166, 23);
            this.labelProgressBarBackColor.TabIndex = 72;
            this.labelProgressBarBackColor.Text = "Background color:";
            this.labelProgressBarBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // labelProgressBarBorder
            this.labelProgressBarBorder.Location = new System.Drawing.Point(26, 25);
            this.labelProgressBarBorder.Name = "labelProgressBarBorder";
            this.labelProgressBarBorder.Size = new System.Drawing.Size(166, 23);
            this.labelProgressBarBorder.TabIndex = 70;
            this.labelProgressBarBorder.Text = "Border color:";
            this.labelProgressBarBorder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // colorPickerProgressBarForeColor
            this.colorPickerProgressBarForeColor.AllowDrop = true;
            this.colorPickerProgressBarForeColor.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerProgressBarForeColor.Location = new System.Drawing.Point(198, 52);
            this.colorPickerProgressBarForeColor.Name = "colorPickerProgressBarForeColor";
            this.colorPickerProgressBarForeColor.Size = new System.Drawing.Size(34, 23);
            this.colorPickerProgressBarForeColor.TabIndex = 68;
            this.colorPickerProgressBarForeColor.Text = "cpBackColor";
            this.colorPickerProgressBarForeColor.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerProgressBarBackColor
            this.colorPickerProgressBarBackColor.AllowDrop = true;
            this.colorPickerProgressBarBackColor.Color = System.Drawing.Color.Transparent;
            this.colorPickerProgressBarBackColor.Location = new System.Drawing.Point(198, 79);
            this.colorPickerProgressBarBackColor.Name = "colorPickerProgressBarBackColor";
            this.colorPickerProgressBarBackColor.Size = new System.Drawing.Size(34, 23);
            this.colorPickerProgressBarBackColor.TabIndex = 69;
            this.colorPickerProgressBarBackColor.Text = "cpBackColor";
            this.colorPickerProgressBarBackColor.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // colorPickerProgressBarBorder
            this.colorPickerProgressBarBorder.AllowDrop = true;
            this.colorPickerProgressBarBorder.Color = System.Drawing.SystemColors.ControlText;
            this.colorPickerProgressBarBorder.Location = new System.Drawing.Point(198, 25);
            this.colorPickerProgressBarBorder.Name = "colorPickerProgressBarBorder";
            this.colorPickerProgressBarBorder.Size = new System.Drawing.Size(34, 23);
            this.colorPickerProgressBarBorder.TabIndex = 67;
            this.colorPickerProgressBarBorder.Text = "cpBackColor";
            this.colorPickerProgressBarBorder.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // groupLineChildFormSettings
            this.groupLineChildFormSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLineChildFormSettings.Location = new System.Drawing.Point(3, 13);
            this.groupLineChildFormSettings.Name = "groupLineChildFormSettings";
            this.groupLineChildFormSettings.Size = new System.Drawing.Size(466, 14);
            this.groupLineChildFormSettings.TabIndex = 31;
            this.groupLineChildFormSettings.Text = "Child-form Settings";
            // groupLineChildFromAppearance
            this.groupLineChildFromAppearance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLineChildFromAppearance.Location = new System.Drawing.Point(3, 75);
            this.groupLineChildFromAppearance.Name = "groupLineChildFromAppearance";
            this.groupLineChildFromAppearance.Size = new System.Drawing.Size(466, 14);
            this.groupLineChildFromAppearance.TabIndex = 32;
            this.groupLineChildFromAppearance.Text = "Child-form Appearance";
            // FloatingFormAppearanceConfigPanel
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupLineChildFromAppearance);
            this.Controls.Add(this.groupLineChildFormSettings);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.cbKeepWindowInside);
            this.Name = "FloatingFormAppearanceConfigPanel";
            this.Size = new System.Drawing.Size(473, 323);
            this.tabControl1.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.panelBG1.ResumeLayout(false);
            this.tabPageCaption.ResumeLayout(false);
            this.tabPageCaption.PerformLayout();
            this.tabPageFooter.ResumeLayout(false);
            this.tabPageAnswerButtons.ResumeLayout(false);
            this.tabPageProgressBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Control fields that InitializeComponent creates and lays out. Each picker is tied to one
        /// FloatingFormAppearance property only through the assignments in ApplyCore and ResetCore.
        /// </summary>
        private System.Windows.Forms.CheckBox cbKeepWindowInside;
        /// <summary>
        /// Holds five tab pages, added in this order: main, caption, footer, answer buttons and
        /// progress bar.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageMain;
        private BelbeFen.ColorPicker colorPickerAltInactiveMainText;
        private BelbeFen.ColorPicker colorPickerAltInactiveMainBG2;
        private System.Windows.Forms.Label labelAlternateInactiveMainColors;
        private BelbeFen.ColorPicker colorPickerInactiveMainText;
        private BelbeFen.ColorPicker colorPickerAltMainText;
        private BelbeFen.ColorPicker colorPickerInactiveMinimizedText;
        private BelbeFen.ColorPicker colorPickerMinimizedText;
        private BelbeFen.ColorPicker colorPickerMainText;
        private BelbeFen.ColorPicker colorPickerInactiveMainBG2;
        private BelbeFen.ColorPicker colorPickerAltMainBG2;
        private BelbeFen.ColorPicker colorPickerInactiveMinimizedBG2;
        private BelbeFen.ColorPicker colorPickerMinimizedBG2;
        private BelbeFen.ColorPicker colorPickerMainBG2;
        private System.Windows.Forms.Label labelMainInactiveColors;
        private System.Windows.Forms.Label labelAlternateMainColors;
        private System.Windows.Forms.Label labelMinimizedInactiveColors;
        private System.Windows.Forms.Label labelMinimizedColors;
        private System.Windows.Forms.Label labelMainColors;
        private System.Windows.Forms.Label labelBackground11;
        /// <summary>
        /// Holds the six BG1 pickers of the main tab. The constructor gives it, panelBG2, panelBG3
        /// and the answer-button group panels the translucent tint.
        /// </summary>
        private System.Windows.Forms.Panel panelBG1;
        private BelbeFen.ColorPicker colorPickerAltInactiveMainBG1;
        private BelbeFen.ColorPicker colorPickerInactiveMainBG1;
        private BelbeFen.ColorPicker colorPickerMainBG1;
        private BelbeFen.ColorPicker colorPickerAltMainBG1;
        private BelbeFen.ColorPicker colorPickerMinimizedBG1;
        private BelbeFen.ColorPicker colorPickerInactiveMinimizedBG1;
        private System.Windows.Forms.TabPage tabPageCaption;
        private BelbeFen.ColorPicker colorPickerInactiveCaptionText;
        private BelbeFen.ColorPicker colorPickerCaptionBG1;
        private BelbeFen.ColorPicker colorPickerInactiveCaptionBG1;
        private BelbeFen.ColorPicker colorPickerInactiveCaptionBG2;
        private System.Windows.Forms.Label labelInactiveCaptionColor;
        private BelbeFen.ColorPicker colorPickerCaptionText;
        private BelbeFen.ColorPicker colorPickerCaptionBG2;
        private System.Windows.Forms.Label labelCaptionColor;
        private System.Windows.Forms.TabPage tabPageFooter;
        private BelbeFen.ColorPicker colorPickerInactiveFooterText;
        private BelbeFen.ColorPicker colorPickerFooterBG1;
        private BelbeFen.ColorPicker colorPickerInactiveFooterBG1;
        private BelbeFen.ColorPicker colorPickerInactiveFooterBG2;
        private System.Windows.Forms.Label labelInactiveFooterColor;
        private BelbeFen.ColorPicker colorPickerFooterText;
        private BelbeFen.ColorPicker colorPickerFooterBG2;
        private System.Windows.Forms.Label labelFooterColor;
        private System.Windows.Forms.Label labelBackground21;
        private System.Windows.Forms.Label labelItemText1;
        private System.Windows.Forms.Label labelBackground22;
        private System.Windows.Forms.Label labelItemText2;
        private System.Windows.Forms.Label labelBackground12;
        private System.Windows.Forms.Panel panelBG2;
        private System.Windows.Forms.Label labelBackground23;
        private System.Windows.Forms.Label labelItemText3;
        private System.Windows.Forms.Label labelBackground13;
        private System.Windows.Forms.Panel panelBG3;
        private System.Windows.Forms.CheckBox checkBoxCaptionShadow;
        /// <summary>
        /// Heading lines above the settings section and the appearance section. Translate replaces
        /// their text.
        /// </summary>
        private UIControls.Controls.GroupLine groupLineChildFormSettings;
        private UIControls.Controls.GroupLine groupLineChildFromAppearance;
        private System.Windows.Forms.TabPage tabPageAnswerButtons;
        private System.Windows.Forms.TabPage tabPageProgressBar;
        private System.Windows.Forms.Label labelProgressBarForeColor;
        private System.Windows.Forms.Label labelProgressBarBackColor;
        private System.Windows.Forms.Label labelProgressBarBorder;
        private BelbeFen.ColorPicker colorPickerProgressBarForeColor;
        private BelbeFen.ColorPicker colorPickerProgressBarBackColor;
        private BelbeFen.ColorPicker colorPickerProgressBarBorder;
        private BelbeFen.ColorPicker colorPickerABTNMOAAMOBack2;
        private BelbeFen.ColorPicker colorPickerABTNMOAAMOBack1;
        private System.Windows.Forms.Label labelGroupABTNPressed;
        private System.Windows.Forms.Label labelGroupABTNNomal;
        private BelbeFen.ColorPicker colorPickerABTNSubItemsArrowBack2;
        private BelbeFen.ColorPicker colorPickerABTNBack2;
        private BelbeFen.ColorPicker colorPickerABTNSubItemsArrowBack1;
        private BelbeFen.ColorPicker colorPickerABTNAABack2;
        private BelbeFen.ColorPicker colorPickerABTNAABack1;
        private BelbeFen.ColorPicker colorPickerABTNBack1;
        private BelbeFen.ColorPicker colorPickerABTNPressedBack2;
        private BelbeFen.ColorPicker colorPickerABTNAAMOPressedBack2;
        private BelbeFen.ColorPicker colorPickerABTNAAMOPressedBack1;
        private BelbeFen.ColorPicker colorPickerABTNPressedBack1;
        private System.Windows.Forms.Label labelGroupABTNSubItemsArrowMO;
        private System.Windows.Forms.Label labelABTNApplyAll;
        private System.Windows.Forms.Label labelABTNButtonBack;
        private System.Windows.Forms.Label labelGroupABTNMOBtn;
        private System.Windows.Forms.Panel panelGroupABTNNormal;
        private BelbeFen.ColorPicker colorPickerABTNMOBack2;
        private BelbeFen.ColorPicker colorPickerABTNMOBack1;
        private BelbeFen.ColorPicker colorPickerABTNMOAABack1;
        private BelbeFen.ColorPicker colorPickerABTNMOAABack2;
        private System.Windows.Forms.Label labelGroupABTNMOSubBtn;
        private System.Windows.Forms.Panel panelGroupABTNMOSubBtn;
        private System.Windows.Forms.Panel panelGroupABTNSubItemsArrowMO;
        private System.Windows.Forms.Label labelABTNTextColor;
        private System.Windows.Forms.Label labelABTNBorderColor;
        /// <summary>
        /// The answer-button text and border pickers sit above the state columns, because they
        /// apply to every state.
        /// </summary>
        private BelbeFen.ColorPicker colorPickerABTNText;
        private BelbeFen.ColorPicker colorPickerABTNBorder;

        #endregion
    }
}
