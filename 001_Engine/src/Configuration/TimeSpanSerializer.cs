/*
 * Turns TimeSpan settings into text that doesn't depend on the culture, and back; Serialize writes
 * the text and Deserialize parses it again.
 */
using System;
using System.Globalization;

namespace Engine.Configuration
{
    /// <summary>
    /// Writes TimeSpan values in the invariant constant form [-][d.]hh:mm:ss[.fffffff], e.g.
    /// 1.02:00:00 for one day and two hours.
    /// </summary>
    internal class TimeSpanSerializer : SimpleTypeSerializer
    {
        public TimeSpanSerializer() : base(typeof(TimeSpan))
        {
        }

        public override bool Serialize(object data, out string value)
        {
            value = string.Empty;
            // A null or non-TimeSpan value is refused, leaving the text empty.
            if (!(data is TimeSpan)) return false;

            value = ((TimeSpan)data).ToString("c", CultureInfo.InvariantCulture);
            return true;
        }

        public override bool Deserialize(string data, out object value)
        {
            value = null;
            if (string.IsNullOrEmpty(data)) return false;

            TimeSpan result;
            // The text is trimmed first, so " 1.02:00:00 " reads as one day and two hours. Text
            // that can't be parsed leaves value null.
            if (!TimeSpan.TryParse(data.Trim(), CultureInfo.InvariantCulture, out result))
                return false;

            value = result;
            return true;
        }
    }
}
