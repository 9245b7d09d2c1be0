using System;
using System.Collections.Generic;

namespace Engine.Configuration
{
    /// <summary>
    /// Base of the serializers that write the members of an enum <typeparamref name="T"/> under
    /// fixed texts, so that renaming a member keeps the saved settings readable.
    /// </summary>
    /// <typeparam name="T">The enum type.</typeparam>
    public abstract class EnumSerializer<T> : SimpleTypeSerializer
        where T : struct
    {
        /// <summary>
        /// Initializes the serializer for the enum <typeparamref name="T"/>.
        /// </summary>
        public EnumSerializer()
            : base(typeof(T))
        {
        }

        /// <summary>
        /// Gets the config text of an enum value.
        /// </summary>
        /// <param name="data">The value to write.</param>
        /// <param name="value">The config text.</param>
        /// <returns>True if handled.</returns>
        public abstract bool Serialize(T data, out string value);

        /// <summary>
        /// Values of another type are not written.
        /// </summary>
        public override bool Serialize(object data, out string value)
        {
            value = string.Empty;
            if (!(data is T)) return false;
            return Serialize((T)data, out value);
        }

        /// <summary>
        /// Gets the config text of an enum value from the table of fixed texts.
        /// </summary>
        /// <param name="data">The value to write.</param>
        /// <param name="texts">The config text of each member written.</param>
        /// <param name="value">The config text, null for a member the table lacks.</param>
        /// <returns>True if handled.</returns>
        protected static bool Serialize(T data, IDictionary<T, string> texts, out string value)
        {
            return texts.TryGetValue(data, out value);
        }

        /// <summary>
        /// Gets the enum value of a config text from the table of fixed texts; surrounding white
        /// space and letter case are ignored.
        /// </summary>
        /// <param name="data">The config text.</param>
        /// <param name="texts">The config text of each member read.</param>
        /// <param name="value">The enum value, null for a text the table lacks.</param>
        /// <returns>True if handled.</returns>
        protected static bool Deserialize(string data, IDictionary<T, string> texts, out object value)
        {
            value = null;
            if (string.IsNullOrEmpty(data)) return false;

            string input = data.Trim();
            foreach (KeyValuePair<T, string> pair in texts)
            {
                if (string.Compare(input, pair.Value, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    value = pair.Key;
                    return true;
                }
            }
            return false;
        }
    }
}
