/*
 * Offers the four border sides in a multi-select combo box and converts between its list of
 * selected sides and one combined BorderSides flags value. Translate rebuilds the localized items
 * and keeps the current selection.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using UIControls.Controls;
using Resources;

namespace UIControls.Configuration.Controls
{
	public class ColumnHeaderBorderSidesComboBox : MultiSelectComboBox<BorderSides>
	{
		#region class aux

		public new BorderSides Selection1
		{
			get
			{
				// ORs every selected side together, starting from None, so an empty selection
				// gives None, and Top and Left selected give Top | Left.
				var ret = BorderSides.None;
				foreach(var c in this.Selection)
					ret |= c;

				return ret;
			}
			set
			{
				// Tests each of the four side flags on its own and selects the ones that are set,
				// so None yields an empty selection and any other bits are ignored.
				var sel = new List<BorderSides>();
				if((value & BorderSides.Bottom) == BorderSides.Bottom)	sel.Add(BorderSides.Bottom);
				if((value & BorderSides.Right) == BorderSides.Right)		sel.Add(BorderSides.Right);
				if((value & BorderSides.Top) == BorderSides.Top)				sel.Add(BorderSides.Top);
				if((value & BorderSides.Left) == BorderSides.Left)			sel.Add(BorderSides.Left);

				this.Selection = sel.ToArray();
			}
		}

		#endregion


		public ColumnHeaderBorderSidesComboBox()
		{
			Translate();
		}

		public override void Translate()
		{
			// Returns before base.Translate in design mode, so no items are built there.
			if(ResourceHQ.DesignMode) return;
			base.Translate();

			var oldSelection = Selection;
			Items.Clear();
			Items.Add(new ComboBoxItem(Strings.Enums.BorderSides_Top, BorderSides.Top));
			Items.Add(new ComboBoxItem(Strings.Enums.BorderSides_Bottom, BorderSides.Bottom));
			Items.Add(new ComboBoxItem(Strings.Enums.BorderSides_Left, BorderSides.Left));
			Items.Add(new ComboBoxItem(Strings.Enums.BorderSides_Right, BorderSides.Right));

			Selection = oldSelection;
		}
	}
}
