using System;
using System.Drawing;

namespace UIControls.Configuration.Controls {
    /// <summary>
    /// Contains a <see cref="System.Drawing.FontFamily"/>.
    /// </summary>
    /// <seealso cref="System.Drawing.FontFamily"/>
    public class FontFamilyAdvanced: IComparable {
        /// <summary>
        /// Private.
        /// Readonly.
        /// Contains the font family.
        /// </summary>
        readonly FontFamily family;
        /// <summary>
        /// Gets the stored <see cref="System.Drawing.FontFamily"/>.
        /// </summary>
        /// <value>
        /// The stored <c>FontFamily</c> instance.
        /// </value>
        public FontFamily FontFamily {
            get { return family; }
        }
        /// <summary>
        /// Initializes a new instance of the FontFamilyAdvanced class.
        /// </summary>
        /// <param name="family">The family to store.</param>
        /// <exception cref="System.ArgumentNullException">
        /// If the family is <b>NULL</b>.
        /// </exception>
        public FontFamilyAdvanced(FontFamily family) {
            // Null is refused so the comparison and lookup code can read the family without
            // checks.
            if (family == null) throw new ArgumentNullException("family", "The given family must be a valid FontFamily instance.");
            this.family = family;
        }

        /// <summary>
        /// Compares the instance with the given object.
        /// </summary>
        /// <remarks>
        /// Used to compare the font names as the text displayed in the controls <see cref="UIControls.Configuration.Controls.FontComboBox"/>.
        /// </remarks>
        /// <param name="obj">The object to compare.</param>
        /// <returns>A integer value indicates the state of comparision process.</returns>
        public int CompareTo(object obj) {
            FontFamilyAdvanced ffa = obj as FontFamilyAdvanced;
            // Any object that is not a FontFamilyAdvanced, including null, sorts before this
            // instance.
            if (ffa == null) return 1;
            // Font names compare using the current culture, matching the sort of the names shown
            // in the combo box.
            return String.Compare(family.Name, ffa.family.Name);
        }
    }
}
