using System;
using System.Globalization;

namespace Engine.Configuration
{
    /// <summary>
    /// Writes DateTime values in the invariant round-trip form, e.g. 2010-03-01T14:05:00.0000000,
    /// so a file written under one culture or time zone reads back the same value.
    /// </summary>
    internal class DateTimeSerializer : SimpleTypeSerializer
    {
        public DateTimeSerializer() : base(typeof(DateTime))
        {
        }

        public override bool Serialize(object data, out string value)
        {
            value = string.Empty;
            if (!(data is DateTime)) return false;

            value = ((DateTime)data).ToString("o", CultureInfo.InvariantCulture);
            return true;
        }

        public override bool Deserialize(string data, out object value)
        {
            value = null;
            if (string.IsNullOrEmpty(data)) return false;

            DateTime result;
            if (!DateTime.TryParse(data.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out result))
                return false;

            value = result;
            return true;
        }
    }
}
