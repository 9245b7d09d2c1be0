using System;
using BelbeFen;
using System.Windows.Forms;
using UIControls.Controls;
using Resources;
using static Resources.Strings;

namespace UIControls.Configuration.Controls {
    /// <summary>
    /// A combobox that supports times
    /// </summary>
    public class SelectionCacheComboBox : AdvancedComboBox<TimeSpan>, ITranslatable {
        
        /// <summary>
        /// Creates a new instance of the SelectionCacheComboBox
        /// </summary>
        public SelectionCacheComboBox() {
            // In design mode Translate returns at once, so the list stays empty in the designer.
            Translate();
        }
        
        /// <summary>
        /// Returns a value that indicates whether or not this combobox contains an item whose value
        /// exactly matches the specifed timespan value
        /// </summary>
        public bool ContainsItem(TimeSpan time) {
            // A match needs equal ticks, so 60 minutes matches the one-hour preset.
            for (int n = 0; n < this.Items.Count; n++) { 
                ComboBoxItem item = this.Items[n] as ComboBoxItem;
                if (item == null)
                    continue;

                if (item.Value.Equals(time))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Adds a <see cref="TimeSpan"/> to the the list of items
        /// </summary>
        public void AddCustomItem(TimeSpan timeSpan) {
            // Indexes 0 to 3 are the fixed presets from Translate, and at most one custom item
            // follows them, so any earlier custom item is dropped before the new one is added.
            while (this.Items.Count > 4)
                this.Items.RemoveAt(4);

            this.Items.Add(new ComboBoxItem(
                string.Format(Resources.Strings.BookmarksConfigPanel.TimeSpanCombo_CustomItemFormat, timeSpan.ToString()),
                timeSpan));
        }

        /// <summary>
        /// Translates the contents of this combobox
        /// </summary>
        public void Translate() {
            if (ResourceHQ.DesignMode)
                return;

            BeginUpdate();

            // The selection is kept before Clear and restored after rebuilding, so changing the
            // language keeps the user's choice.
            TimeSpan curSel = this.SelectedItem;
            TimeSpan customSpan = TimeSpan.Zero;
            // The custom item is read back from index 4 before Clear so it survives retranslation.
            if (this.Items.Count > 4) {
                ComboBoxItem csci = this.Items[4] as ComboBoxItem;
                if (csci != null) customSpan = csci.Value;
            }

            this.Items.Clear();
            this.Items.Add(new ComboBoxItem(Resources.Strings.BookmarksConfigPanel.TimeSpanCombo_10Min, new TimeSpan(0, 10, 0)));
            this.Items.Add(new ComboBoxItem(Resources.Strings.BookmarksConfigPanel.TimeSpanCombo_1Hour, new TimeSpan(1, 0, 0)));
            this.Items.Add(new ComboBoxItem(Resources.Strings.BookmarksConfigPanel.TimeSpanCombo_1Day, new TimeSpan(1, 0, 0, 0)));
            this.Items.Add(new ComboBoxItem(Resources.Strings.BookmarksConfigPanel.TimeSpanCombo_NoCleanup, TimeSpan.Zero));
                       
            // Zero is the no-cleanup preset and also marks "no custom item", so a custom span of
            // zero is never re-added.
            if (customSpan != TimeSpan.Zero)
                AddCustomItem(customSpan);

            this.SelectedItem = curSel;
            EndUpdate();
        }
    }
}
