/*
 * Converts int values to decimal text and back. Empty, non-numeric or out-of-range text returns
 * false instead of throwing.
 */
using System;

namespace Engine.Configuration
{
    internal class IntSerializer : SimpleTypeSerializer
    {
        public IntSerializer() : base(typeof(int))
        {
        }

        public override bool Serialize(object data, out string value)
        {
            value = string.Empty;
            if (data == null) return false;

            if (data is Int32)
            {
                Int32 simpleValue = (Int32)data;
                value = simpleValue.ToString();
                return true;
            }
            else return false;
        }

        public override bool Deserialize(string data, out object value)
        {
            value = null;
            if (string.IsNullOrEmpty(data)) return false;

            try
            {
                // Convert.ToInt32 throws FormatException for non-digits and OverflowException for
                // values such as "2147483648". Both are caught.
                value = Convert.ToInt32(data);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
