using System.Windows.Forms;
using UIControls.Controls;
using Resources;
using Engine.DataItems;

namespace UIControls.Configuration.Controls
{
	/// <summary>
	/// Control to select available font size.
	/// </summary>
    public class FontSizeComboBox : AdvancedComboBox<float>
    {
		/// <summary>
		/// Constructs new <see cref="FontSizeComboBox"/> instance.
		/// </summary>
        public FontSizeComboBox()
        { 
            FillSizes();
        }

		/// <summary>
		/// Fills the control with available font sizes.
		/// </summary>
        void FillSizes()
        {
            // In the designer the list stays empty.
            if (ResourceHQ.DesignMode)
                return;
            // The selected size is kept across the refill, so a size such as 12 stays selected.
            var ss = SelectedItem;
            Items.Clear();
            float size;
            foreach (var f in new float[] { 4, 5, 6, 7, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 32, 34, 36, 40, 48, 56 })
            {
                size = (float)f;
                Items.Add(new ComboBoxItem(size.ToString(), size));
            }
            SelectedItem = ss;
        }
    }
}
