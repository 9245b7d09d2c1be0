/*
 * Lists the three WinForms border styles as combo box items, each pairing localized text (an icon
 * for the solid style) with a BorderStyle value. The constructor calls Translate, which rebuilds
 * the list in the current language.
 */
using System.Windows.Forms;
using Resources;
using static Resources.Strings;
using UIControls.Controls;

namespace UIControls.Configuration.Controls
{
	/// <summary>
	/// ComboBox with a list of the border styles.
	/// </summary>
	public class BorderStyleComboBox : AdvancedComboBox<BorderStyle>, ITranslatable
	{
		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public BorderStyleComboBox( )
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
			// When ResourceHQ.DesignMode is set, the list is left untouched, so items are built
			// only at run time.
			if( ResourceHQ.DesignMode )
				return;

			// The selection is read before the list is cleared and reassigned after the rebuild,
			// so retranslating keeps the chosen style.
			BorderStyle lastSelectedStyle = SelectedItem;

			Items.Clear( );

			ComboBoxItem item1 = new ComboBoxItem( Enums.BorderStyle_None, BorderStyle.None );
			Items.Add( item1 );

			ComboBoxItem item2 = new ComboBoxItem( Images.DashStyles_Solid_16, Enums.BorderStyle_Solid, BorderStyle.FixedSingle );
			Items.Add( item2 );

			ComboBoxItem item3 = new ComboBoxItem( Enums.BorderStyle_3D, BorderStyle.Fixed3D );
			Items.Add( item3 );

			SelectedItem = lastSelectedStyle;
		}
		#endregion
	}
}
