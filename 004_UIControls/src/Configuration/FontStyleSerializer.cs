using System;
using Engine.Configuration;
using System.Drawing;

namespace UIControls.Configuration
{
	/// <summary>
	/// Class for serializing and deserializing FontStyle values to and from string.
	/// </summary>
	internal class FontStyleSerializer : EnumSerializer<FontStyle>
	{
		private const string CFontStyle_Regular = "Regular";
		private const string CFontStyle_Bold = "Bold";
		private const string CFontStyle_Italic = "Italic";
		private const string CFontStyle_Underline = "Underline";
		private const string CFontStyle_Strikeout = "Strikeout";

		/// <summary>
		/// Joins flag names in the fixed order Bold, Italic, Underline, Strikeout; Bold | Underline
		/// becomes "Bold+Underline".
		/// </summary>
		private const string CFlagSeparator = "+";
		
		
		/// <summary>
		/// Serializes the specified data to their string representation.
		/// </summary>
		/// <param name="data">Input data to be serialized.</param>
		/// <param name="value">Output string with serialized data.</param>
		/// <returns>true if the serialization succeeds, false if fails.</returns>
		public override bool Serialize(FontStyle data, out string value)
		{
			value = string.Empty;
			
			// Regular is zero, so it has no flag bit and must be named explicitly rather than
			// built from the checks below.
			if (data == FontStyle.Regular)
			{
				value = CFontStyle_Regular;
				return true;
			}

			if ((data & FontStyle.Bold) == FontStyle.Bold)
				value += string.IsNullOrEmpty(value) ? CFontStyle_Bold : CFlagSeparator + CFontStyle_Bold;

			if ((data & FontStyle.Italic) == FontStyle.Italic)
				value += string.IsNullOrEmpty(value) ? CFontStyle_Italic : CFlagSeparator + CFontStyle_Italic;

			if ((data & FontStyle.Underline) == FontStyle.Underline)
				value += string.IsNullOrEmpty(value) ? CFontStyle_Underline : CFlagSeparator + CFontStyle_Underline;

			if ((data & FontStyle.Strikeout) == FontStyle.Strikeout)
				value += string.IsNullOrEmpty(value) ? CFontStyle_Strikeout : CFlagSeparator + CFontStyle_Strikeout;

			// Only reachable when the value holds bits outside the four known flags, since every
			// known bit adds a name.
			if (string.IsNullOrEmpty(value))
				return false;

			return true;
		}

		/// <summary>
		/// Deserializes the specified data to enum value.
		/// </summary>
		/// <param name="data">Input data string representation of enum value (or <strong>null</strong>).</param>
		/// <param name="value">Output parsed data.</param>
		/// <returns>true if the deserialization succeeds, false if fails.</returns>
		public override bool Deserialize(string data, out object value)
		{
			value = null;
			
			if (string.IsNullOrEmpty(data))
				return false;

			string normalized = data.Trim();
			if (string.IsNullOrEmpty(normalized))
				return false;

			// Matching ignores case, so "regular" or "REGULAR" is accepted.
			if (string.Compare(normalized, CFontStyle_Regular, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = FontStyle.Regular;
				return true;
			}

			// Any text shorter than three characters cannot hold a known style name and is
			// rejected.
			if (normalized.Length < 3)
				return false;

			FontStyle flags = FontStyle.Regular;
			
			// Empty parts are dropped, so "Bold++Italic" or a trailing "+" still parses to Bold
			// and Italic.
			string[] strings = normalized.Split(new string[] { CFlagSeparator }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < strings.Length; i++)
			{
				string str = strings[i];

				if (string.Compare(str, CFontStyle_Bold, StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					flags |= FontStyle.Bold;
					continue;
				}
				if (string.Compare(str, CFontStyle_Italic, StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					flags |= FontStyle.Italic;
					continue;
				}
				if (string.Compare(str, CFontStyle_Underline, StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					flags |= FontStyle.Underline;
					continue;
				}
				if (string.Compare(str, CFontStyle_Strikeout, StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					flags |= FontStyle.Strikeout;
					continue;
				}
			}
			
			value = flags;
			
			return true;
		}
	}
}
