using System;
using UIControls.Controls;

using Resources;

namespace UIControls.Configuration.Controls {
    /// <summary>
    /// Represents a ComboBox designed to select a font.
    /// </summary>
    /// <seealso cref="UIControls.Controls.AdvancedComboBox{FontFamilyAdvanced}"/>
    /// <seealso cref="System.Windows.Forms.ComboBox"/>
    public class FontComboBox : AdvancedComboBox<FontFamilyAdvanced> {
        /// <summary>
        /// Initializes a new instance of the FontComboBox class.
        /// </summary>
        public FontComboBox() {
            FillFonts();
        }
        /// <summary>
        /// Private.
        /// Reads all font families from the system, creates new <see cref="FontFamilyAdvanced"/>
        /// instance for them, and put them to the internal items list.
        /// </summary>
        private void FillFonts() {
            // In design mode the system fonts are not enumerated, so the designer shows an empty
            // list.
            if (ResourceHQ.DesignMode) return;
            // The current selection is saved and restored so refilling does not lose the chosen
            // font.
            FontFamilyAdvanced tmp = SelectedItem;
            Items.Clear();
            foreach (System.Drawing.FontFamily ff in System.Drawing.FontFamily.Families) {
                Items.Add(new AdvancedComboBox<FontFamilyAdvanced>.ComboBoxItem(ff.Name, new FontFamilyAdvanced(ff)));            
            }
            SelectedItem = tmp;
        }
        /// <summary>
        /// Selects the <see cref="FontFamily"/> instance which stores the given <c>FontFamily</c> instance.
        /// Each font family stored as <see cref="FontFamilyAdvanced"/>. Since the class is <i>Advanced</i>,
        /// it contains a <see cref="FontFamilyAdvanced.FontFamily"/> property.
        /// This property is compared to the given <c>ff</c> parameter with <c>Equals</c>.
        /// If a match is found, the stored value will selected in the ComboBox <c>SelectedItem</c>.
        /// </summary>
        /// <param name="ff">The font family instance, which must be selected.</param>
        public void SelectFontFamily(System.Drawing.FontFamily ff) {
            if (ff == null) return;
            foreach (ComboBoxItem cbi in Items) {
                // Matching uses FontFamily.Equals, so a family created separately with the same
                // name is found; the first match wins.
                if (cbi.Value.FontFamily.Equals(ff)) {
                    SelectedItem = cbi.Value;
                    break;
                }
            }
        }
    }
}
