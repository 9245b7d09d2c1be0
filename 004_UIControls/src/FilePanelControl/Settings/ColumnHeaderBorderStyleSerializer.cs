using System;
using Engine.Configuration;

namespace UIControls.FilePanelControl.Settings
{
    #region internal class ColumnHeaderBorderStyleSerializer
    /// <summary>
    /// Serializer capable to serialize/deserialize a ColumnHeaderBorderStyle enum
    /// </summary>
    internal class ColumnHeaderBorderStyleSerializer : EnumSerializer<ColumnHeaderBorderStyle>
    {
        /// <summary>
        /// Serialization constant
        /// </summary>
        private const string CNone = "None";
        /// <summary>
        /// Serialization constant
        /// </summary>
        private const string CSolidLine = "SolidLine";
        /// <summary>
        /// Serialization constant
        /// </summary>
        private const string CRaised3D = "Raised3D";
        /// <summary>
        /// Serialization constant
        /// </summary>
        private const string CSunken3D = "Sunken3D";

        /// <summary>
        /// Serializes a ColumnHeaderBorderStyle value into text format
        /// </summary>
        /// <param name="data">The ColumnHeaderBorderStyle value to serialize</param>
        /// <param name="value">[out] The serialized form of value</param>
        /// <returns>True if the serialization succeeded, false otherwise</returns>
        public override bool Serialize(ColumnHeaderBorderStyle data, out string value)
        {
            value = null;

            switch (data)
            {
                case ColumnHeaderBorderStyle.None: value = CNone; return true;
                case ColumnHeaderBorderStyle.SolidLine: value = CSolidLine; return true;
                case ColumnHeaderBorderStyle.Raised3D: value = CRaised3D; return true;
                case ColumnHeaderBorderStyle.Sunken3D: value = CSunken3D; return true;

                default: return false;
            }
        }

        /// <summary>
        /// Deserializes a ColumnHeaderBorderStyle value
        /// </summary>
        /// <param name="data">The serialized form of the ColumnHeaderBorderStyle</param>
        /// <param name="value">[out] The deserialized data, which will be an boxed ColumnHeaderBorderStyle instance.</param>
        /// <returns>True if the deserialization succeeded, false otherwise</returns>
        public override bool Deserialize(string data, out object value)
        {
            value = null;

            if (string.IsNullOrEmpty(data)) return false;

            string simple = data.Trim();

            if (string.Compare(simple, CNone, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = ColumnHeaderBorderStyle.None;
                return true;
            }

            if (string.Compare(simple, CSolidLine, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = ColumnHeaderBorderStyle.SolidLine;
                return true;
            }

            if (string.Compare(simple, CRaised3D, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = ColumnHeaderBorderStyle.Raised3D;
                return true;
            }

            if (string.Compare(simple, CSunken3D, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = ColumnHeaderBorderStyle.Sunken3D;
                return true;
            }

            return false;
        }
    }
    #endregion
}
