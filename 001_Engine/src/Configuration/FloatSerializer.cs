/*
 * Converts float values to and from text with invariant number formatting, so a dot is the decimal
 * separator in every culture. Empty or unparsable text returns false.
 */
using System;
using System.Globalization;

namespace Engine.Configuration
{
    internal class FloatSerializer : SimpleTypeSerializer
    {
        public FloatSerializer() : base(typeof(float))
        {
        }

        public override bool Serialize(object data, out string value)
        {
            value = string.Empty;
            if (data == null) return false;

            if (data is Single)
            {
                Single simpleValue = (Single)data;
                // 0.25f is written as "0.25" here, with no culture-dependent separator.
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
                // Text is read with the same invariant format it was written with, so a
                // comma-separator culture on the reading machine does not matter.
                value = Convert.ToSingle(data, NumberFormatInfo.InvariantInfo);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
