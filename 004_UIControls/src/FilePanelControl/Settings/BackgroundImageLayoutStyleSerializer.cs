using System;
using Engine.Configuration;

namespace UIControls.FilePanelControl.Settings
{
    #region internal class BackgroundImageLayoutStyleSerializer
    /// <summary>
    /// Serializer capable to serialize/deserialize a BackgroundImageLayoutStyle enum
    /// </summary>
    internal class BackgroundImageLayoutStyleSerializer : EnumSerializer<BackgroundImageLayoutStyle>
    {
        /// <summary>
        /// Serialization constant
        /// </summary>
        private const string CControlFixed = "Control";
        /// <summary>
        /// Serialization constant
        /// </summary>
        private const string CFormFixed = "Form";
        /// <summary>
        /// Serialization constant
        /// </summary>
        private const string CScreenFixed = "Screen";
        /// <summary>
        /// Serialization constant
        /// </summary>
        private const string CCenter = "Center";
        /// <summary>
        /// Serialization constant
        /// </summary>
        private const string CScretch = "Scretch";
        /// <summary>
        /// Serialization constant
        /// </summary>
        private const string CScretchFull = "ScretchFull";
        /// <summary>
        /// Serialization constant
        /// </summary>
        private const string CScretchFill = "ScretchFill";
        /// <summary>
        /// Serialization constant
        /// </summary>
        private const string CTile = "Tile";

        /// <summary>
        /// Serializes a BackgroundImageLayoutStyle value into text format
        /// </summary>
        /// <param name="data">The BackgroundImageLayoutStyle value to serialize</param>
        /// <param name="value">[out] The serialized form of value</param>
        /// <returns>True if the serialization succeeded, false otherwise</returns>
        public override bool Serialize(BackgroundImageLayoutStyle data, out string value)
        {
            // value stays null for any enum value not listed, including undefined numeric values,
            // and false is returned.
            value = null;

            switch (data)
            {
                case BackgroundImageLayoutStyle.ControlFixed: value = CControlFixed; return true;
                case BackgroundImageLayoutStyle.FormFixed: value = CFormFixed; return true;
                case BackgroundImageLayoutStyle.ScreenFixed: value = CScreenFixed; return true;
                case BackgroundImageLayoutStyle.Center: value = CCenter; return true;
                // The stored text uses the spelling "Scretch". Changing these constants would make
                // existing config files fail to deserialize.
                case BackgroundImageLayoutStyle.Scretch: value = CScretch; return true;
                // The two keep-aspect styles are stored under the shorter names "ScretchFull" and
                // "ScretchFill", not under their enum names.
                case BackgroundImageLayoutStyle.ScretchKeepAspectFull: value = CScretchFull; return true;
                case BackgroundImageLayoutStyle.ScretchKeepAspectFill: value = CScretchFill; return true;
                case BackgroundImageLayoutStyle.Tile: value = CTile; return true;
                
                default: return false;
            }
        }

        /// <summary>
        /// Deserializes a BackgroundImageLayoutStyle value
        /// </summary>
        /// <param name="data">The serialized form of the BackgroundImageLayoutStyle</param>
        /// <param name="value">[out] The deserialized data, which will be an boxed BackgroundImageLayoutStyle instance.</param>
        /// <returns>True if the deserialization succeeded, false otherwise</returns>
        public override bool Deserialize(string data, out object value)
        {
            value = null;

            // Null, empty and unknown text all return false with value null, so the caller decides
            // what the fallback is.
            if (string.IsNullOrEmpty(data)) return false;

            // Surrounding whitespace is ignored, and the names are matched case-insensitively with
            // the invariant culture, so "  tile " reads as Tile.
            string simple = data.Trim();

            if (string.Compare(simple, CControlFixed, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = BackgroundImageLayoutStyle.ControlFixed;
                return true;
            }

            if (string.Compare(simple, CFormFixed, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = BackgroundImageLayoutStyle.FormFixed;
                return true;
            }

            if (string.Compare(simple, CScreenFixed, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = BackgroundImageLayoutStyle.ScreenFixed;
                return true;
            }

            if (string.Compare(simple, CCenter, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = BackgroundImageLayoutStyle.Center;
                return true;
            }

            if (string.Compare(simple, CScretch, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = BackgroundImageLayoutStyle.Scretch;
                return true;
            }

            if (string.Compare(simple, CScretchFull, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = BackgroundImageLayoutStyle.ScretchKeepAspectFull;
                return true;
            }

            if (string.Compare(simple, CScretchFill, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = BackgroundImageLayoutStyle.ScretchKeepAspectFill;
                return true;
            }

            if (string.Compare(simple, CTile, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = BackgroundImageLayoutStyle.Tile;
                return true;
            }

            return false;
        }
    }
    #endregion
}
