/*
 * Converts BorderSides flags to and from compact configuration text: empty for none, "All" for
 * BorderSides.All, otherwise one letter per side, read back in any order.
 */
using System;
using UIControls.Controls;

namespace UIControls.Configuration {
	internal class BorderSidesSerializer : Engine.Configuration.EnumSerializer<BorderSides> {
		private const string CNone = "";
		private const string CAll = "All";
		private const char CTop = 'T';
		private const char CBottom = 'B';
		private const char CLeft = 'L';
		private const char CRight = 'R';

		public override bool Serialize(BorderSides data, out string value) {
			value = CNone;

			if (data == BorderSides.None)
				return true;

			if (data == BorderSides.All) {
				value = CAll;
				return true;
			}

			// Letters are appended in Top, Right, Bottom, Left order, so Top|Left gives "TL".
			if ((data & BorderSides.Top) == BorderSides.Top)
				value += CTop;
			if ((data & BorderSides.Right) == BorderSides.Right)
				value += CRight;
			if ((data & BorderSides.Bottom) == BorderSides.Bottom)
				value += CBottom;
			if ((data & BorderSides.Left) == BorderSides.Left)
				value += CLeft;

			// Reached only when none of the four side flags is set, so no text can represent the
			// value.
			if (string.IsNullOrEmpty(value))
				return false;

			return true;
		}

		public override bool Deserialize(string data, out object value) {
			value = BorderSides.None;

			string upper = data.Trim();
			if (string.IsNullOrEmpty(upper))
				return true;

			// "All" matches in any letter case, while the side letters below must match exactly.
			if (string.Compare(upper, CAll, StringComparison.InvariantCultureIgnoreCase) == 0) {
				value = BorderSides.All;
				return true;
			}

			BorderSides sides = BorderSides.None;

			// Other characters are ignored, so "T-L" parses as Top|Left.
			if (upper.IndexOf(CTop) >= 0) sides |= BorderSides.Top;
			if (upper.IndexOf(CBottom) >= 0) sides |= BorderSides.Bottom;
			if (upper.IndexOf(CLeft) >= 0) sides |= BorderSides.Left;
			if (upper.IndexOf(CRight) >= 0) sides |= BorderSides.Right;
			if (sides == BorderSides.None)
				return false;

			value = sides;
			return true;
		} //Deserialize
	} //class BorderSidesSerializer
} //ns UIControls.Configuration
