/*
 * Combo box that lists plugin update frequencies with localized captions, each paired with its
 * UpdateFrequency value. Translate also runs from the constructor. It rebuilds the list between
 * BeginUpdate and EndUpdate and restores the previous selection.
 */
using Engine.ApplicationUpdate;

using Resources;

namespace UIControls.Configuration.Controls
{
    public class PluginUpdateFrequencyComboBox : UIControls.Controls.AdvancedComboBox<UpdateFrequency>, ITranslatable
    {
        public PluginUpdateFrequencyComboBox ()
            : base ()
        {
            Translate();
        }

        #region ITranslatable Members

        public void Translate()
        {
            // In design mode the list stays empty.
            if (Resources.ResourceHQ.DesignMode)
                return;
            BeginUpdate();
            // The selection is captured before Items.Clear so that the chosen frequency survives a
            // language change.
            UpdateFrequency etc = SelectedItem;
            Items.Clear();
            Items.Add(new ComboBoxItem (Strings.Enums.PluginUpdateFrequency_EveryHour, UpdateFrequency.EveryHour));
            Items.Add(new ComboBoxItem (Strings.Enums.PluginUpdateFrequency_Every6Hours, UpdateFrequency.Every6Hours));
            Items.Add(new ComboBoxItem (Strings.Enums.PluginUpdateFrequency_OnceADay, UpdateFrequency.OnceADay));
            Items.Add(new ComboBoxItem (Strings.Enums.PluginUpdateFrequency_OnceAWeek, UpdateFrequency.OnceAWeek));
            Items.Add(new ComboBoxItem (Strings.Enums.PluginUpdateFrequency_OnlyApplicationStartup, UpdateFrequency.OnlyApplicationStartup));
            SelectedItem = etc;
            EndUpdate();
        }

        #endregion
    }
}
