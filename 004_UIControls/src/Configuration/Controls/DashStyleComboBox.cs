/*
 * Offers the five line dash styles in a typed combo box, each with a small image and a translated
 * name. The constructor fills the list through Translate, which rebuilds it whenever the language
 * changes.
 */
using System.Drawing.Drawing2D;
using Resources;
using static Resources.Strings;
using UIControls.Controls;

namespace UIControls.Configuration.Controls
{
	/// <summary>
	/// ComboBox with a list of the dash styles of a border line.
	/// </summary>
	public class DashStyleComboBox : AdvancedComboBox<DashStyle>, ITranslatable
	{
		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public DashStyleComboBox( )
		{
			Translate( );
		}
		#endregion

		#region ITranslatable implementation
		/// <summary>
		/// Translates the form.
		/// </summary>
		public void Translate( )
		{
			// In design mode nothing is built and the list stays empty.
			if( ResourceHQ.DesignMode )
				return;

			// The selection is saved as a DashStyle value rather than as an item, because the
			// items are replaced, and it is set back after the rebuild.
			DashStyle lastSelectedStyle = SelectedItem;

			Items.Clear( );

			Items.Add( new ComboBoxItem( Images.DashStyles_Solid_16, Enums.DashStyle_Solid, DashStyle.Solid ) );
			Items.Add( new ComboBoxItem( Images.DashStyles_Dot_16, Enums.DashStyle_Dot, DashStyle.Dot ) );
			Items.Add( new ComboBoxItem( Images.DashStyles_Dash_16, Enums.DashStyle_Dash, DashStyle.Dash ) );
			Items.Add( new ComboBoxItem( Images.DashStyles_DashDot_16, Enums.DashStyle_DashDot, DashStyle.DashDot ) );
			Items.Add( new ComboBoxItem( Images.DashStyles_DashDotDot_16, Enums.DashStyle_DashDotDot, DashStyle.DashDotDot ) );

			SelectedItem = lastSelectedStyle;
		}
		#endregion
	}
}
