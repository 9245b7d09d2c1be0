using UIControls.Controls;
using Engine.Operations;
using Engine;

namespace UIControls.Operation
{
	/// <summary>
	/// ComboBox with available file convert processors.
	/// </summary>
    public class ConvertProcessUIComboBox : AdvancedComboBox<ConvertProcessUIInfoBase>, Resources.ITranslatable
    {
		/// <summary>
		/// Constructs new <see cref="ConvertProcessUIComboBox"/> instance..
		/// </summary>
        public ConvertProcessUIComboBox()
        {
            // Fills the list at construction so the drop-down offers every processor before any
            // language change triggers Translate again.
            Translate();
        }

		/// <summary>
		/// Translates the control.
		/// </summary>
        public void Translate()
        {
            BeginUpdate();
            // The selection is saved before clearing so the same processor stays chosen after the
            // items are rebuilt with new text.
            var selected = SelectedItem;
            Items.Clear();
            var service = Services.Get<IConvertProcessUIService>();
            foreach (var type in ConvertOperation.GetProcessors())
            {
                var info = service.GetInfo(type);
                // A processor with no registered info gets a dummy one, which is registered so
                // later lookups return the same object.
                if (info == null)
                    service.RegisterInfo(info = new DummyConvertProcessUIInfo(type));
                info.Translate();
                Items.Add(new ComboBoxItem(info.Image, info.Text, info));
            }
            SelectedItem = selected;
            EndUpdate();
        }

		/// <summary>
		/// Selects the item with specified ID.
		/// </summary>
		/// <param name="id">ID of the item to select.</param>
        public void SelectItemByID(string id)
        {
            ConvertProcessUIInfoBase selected = null;
            for (int i = 0; i < Items.Count; i++)
            {
                // Each entry is a ComboBoxItem that holds the processor's info as its value.
                var item = ((ComboBoxItem)Items[i]).Value;
                if (item.ID == id)
                {
                    selected = item;
                    break;
                }
            }
            // An unknown ID leaves the current selection unchanged.
            if (selected != null)
                this.SelectedItem = selected;
        }
    }
}
