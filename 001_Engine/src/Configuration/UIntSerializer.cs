/*
 * Converts UInt32 values to decimal text and back. Only a boxed UInt32 serializes, so an int with
 * the same value is refused.
 */
using System;

namespace Engine.Configuration
{
    internal class UIntSerializer : SimpleTypeSerializer
    {
        public UIntSerializer() : base(typeof(UInt32))
        {
        }

        public override bool Serialize(object data, out string value)
        {
            value = string.Empty;
            if (data == null) return false;

            if (data is UInt32)
            {
                UInt32 simpleValue = (UInt32)data;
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
                // Convert.ToUInt32 throws for "-1" and for values above 4294967295. Both are
                // caught and return false.
                value = Convert.ToUInt32(data);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
