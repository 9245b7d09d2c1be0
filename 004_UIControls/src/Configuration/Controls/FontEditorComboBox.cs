/*
 * Fills a combo box with the font editors from the registered font editor service, each shown by
 * its name. Translate rebuilds the whole list, while RefreshItemData only rewrites the captions of
 * the entries already there.
 */
using System.Windows.Forms;

namespace UIControls.Configuration.Controls
{
    using Resources;

    using Engine;
    using UIControls.Controls;

    public class FontEditorComboBox : AdvancedComboBox<FontEditorBase>
        , ITranslatable
    {
        public FontEditorComboBox()
        {
            Translate();
        }

        public void Translate()
        {
            if (ResourceHQ.DesignMode)
                return;


            IFontEditorSerice fontservice = Services.Get<IFontEditorSerice>();
            if (fontservice == null)
                return;

            // Saved before clearing so the same editor can be reselected after the rebuild,
            // matched through the base class CompareTo lookup; if no new entry matches, nothing is
            // selected.
            FontEditorBase item = SelectedItem;

            Items.Clear();

            Engine.IReadOnlyList<FontEditorBase> editors = fontservice.GetEditorsSorted();
            for (int i = 0; i < editors.Count; ++i)
            {
                FontEditorBase editor = editors[i];
                editor.Translate();
                Items.Add(new UIControls.Controls.AdvancedComboBox<FontEditorBase>.ComboBoxItem(editor.Name, editor));
            }

            SelectedItem = item;
        }

        public void RefreshItemData()
        {
            for (int i = 0; i < Items.Count; ++i)
            {
                UIControls.Controls.AdvancedComboBox<FontEditorBase>.ComboBoxItem text = Items[i] as UIControls.Controls.AdvancedComboBox<FontEditorBase>.ComboBoxItem;
                text.Text = text.Value.Name;
            }

            this.Invalidate();
        }
    }
}
