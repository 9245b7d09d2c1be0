/*
 * Converts a char to a one-character string and back. Only boxed char values serialize, and parse
 * failures return false instead of throwing.
 */
using System;

namespace Engine.Configuration
{
    internal class CharSerializer : SimpleTypeSerializer
    {
        public CharSerializer() : base(typeof(Char))
        {
        }

        public override bool Serialize(object data, out string value)
        {
            value = string.Empty;
            if (data == null) return false;

            if (data is char)
            {
                char simpleValue = (char)data;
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
                // Convert.ToChar(string) accepts only a string of exactly one character, so "ab"
                // throws and the catch returns false.
                value = Convert.ToChar(data);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
