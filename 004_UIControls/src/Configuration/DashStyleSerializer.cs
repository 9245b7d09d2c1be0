using System;
using System.Drawing.Drawing2D;

using Engine.Configuration;

namespace UIControls.Configuration {
	/// <summary>
	/// Defines serializer for <see cref="DashStyle"/> type.
	/// </summary>
	internal class DashStyleSerializer : EnumSerializer<DashStyle> {
		private const string CDashStyle_Dash = "Dash";
		private const string CDashStyle_DashDot = "DashDot";
		private const string CDashStyle_DashDotDot = "DashDotDot";
		private const string CDashStyle_Dot = "Dot";
		private const string CDashStyle_Solid = "Solid";

		/// <summary>
		/// Overrides <see cref="EnumSerializer{T}.Serialize"/>, and us to serialize a <see cref="DashStyle"/> value.
		/// </summary>
		/// <param name="data">The instance which must be serialized.</param>
		/// <param name="value">The output, which contains the serialized data.</param>
		/// <returns>A boolean value indicates whether the operation has been completed successfully.</returns>
		public override bool Serialize(DashStyle data, out string value) {
            // Only the five named styles are written; Custom and any other value return false with
            // a null value.
            value = null;
            switch (data) {
				case DashStyle.Dash: value = CDashStyle_Dash; break;
				case DashStyle.DashDot: value = CDashStyle_DashDot; break;
				case DashStyle.DashDotDot: value = CDashStyle_DashDotDot; break;
				case DashStyle.Dot: value = CDashStyle_Dot; break;
				case DashStyle.Solid: value = CDashStyle_Solid; break;
                default:
                    return false;
            }
            return true;
        }
		/// <summary>
		/// Overrides <see cref="EnumSerializer{T}.Deserialize"/>, and uses to restore
		/// the <see cref="DashStyle"/> from the source string.
		/// </summary>
		/// <param name="data">The string value which contains the data to restore.</param>
		/// <param name="value">The result of the operation.</param>
		/// <returns>A boolean value indicates whether the desirialization completed successfully.</returns>
		public override bool Deserialize(string data, out object value) {
            value = null;
            if (String.IsNullOrEmpty(data)) return false;
            // Surrounding whitespace is trimmed and case is ignored, so " dashdot " reads as
            // DashDot.
            string s = data.Trim();
			// Whole-string comparison means the order of these checks does not matter even though
			// Dash is a prefix of DashDot.
			if (String.Compare(s, CDashStyle_Dash, StringComparison.InvariantCultureIgnoreCase) == 0) {
				value = DashStyle.Dash;
                return true;
            } else if (String.Compare(s, CDashStyle_DashDot, StringComparison.InvariantCultureIgnoreCase) == 0) {
				value = DashStyle.DashDot;
                return true;
            } else if (String.Compare(s, CDashStyle_DashDotDot, StringComparison.InvariantCultureIgnoreCase) == 0) {
				value = DashStyle.DashDotDot;
                return true;
            } else if (String.Compare(s, CDashStyle_Dot, StringComparison.InvariantCultureIgnoreCase) == 0) {
				value = DashStyle.Dot;
                return true;
            } else if (String.Compare(s, CDashStyle_Solid, StringComparison.InvariantCultureIgnoreCase) == 0) {
				value = DashStyle.Solid;
                return true;
            } else
                return false;
        }
    }
}
