namespace BelbeFen
{
	// A color palette
	public enum Palette
	{
		/// <summary>
		/// Choosing None shows no palette.
		/// </summary>
		None,		// No palette
		Basic,
		Extended,
		Extended2,
		Extended3,
	}

	// Defines modes for the color picker
	public enum PickerModes
	{
		/// <summary>
		/// How the picker opens: as a plain button, a drop-down, or a split of the two.
		/// </summary>
		ButtonOnly,
		DropDown,
		Split,
	}

	// Defines delegate for ColorChanged event
	public delegate void ColorChangedEventHandler(object sender, ColorEventArgs e);
}
