/*
 * Converts double values to and from text using invariant number formatting, so the decimal
 * separator is a dot whatever the current culture. Empty or unparsable text returns false.
 */
using System;
using System.Globalization;

namespace Engine.Configuration
{
    internal class DoubleSerializer : SimpleTypeSerializer
    {
        public DoubleSerializer() : base(typeof(double))
        {
        }

        public override bool Serialize(object data, out string value)
        {
            value = string.Empty;
            if (data == null) return false;

            if (data is Double)
            {
                Double simpleValue = (Double)data;
                // With InvariantInfo, 1.5 is written as "1.5" and not "1,5".
                value = simpleValue.ToString(NumberFormatInfo.InvariantInfo);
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
                value = Convert.ToDouble(data, NumberFormatInfo.InvariantInfo);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
