using System;

namespace Engine.Configuration {
    /// <summary>
    /// Provides serialization for string objects
    /// </summary>
    internal class StringSerializer : SimpleTypeSerializer {
        public StringSerializer()
            : base(typeof(string)) { }


        /// <summary>
        /// serializes config data
        /// </summary>
        public override bool Serialize(object data, out string value) {
            // init
            value = String.Empty;

            // null?
            if (data == null)
                return false;

            // check
            if (data is string) {
                // Only string instances are accepted. Null or any other type returns false with
                // value left as String.Empty.
                value = (string)data;
                return true;
            } else
                // cannot serialize
                return false;
        }

        /// <summary>
        /// deserializes config data
        /// </summary>
        public override bool Deserialize(string data, out object value) {
            value = null;
            if (data == null)
                return false;

            try {
                // Returns the input string unchanged. Only null fails, and an empty string
                // deserializes to an empty string.
                value = data;
            } catch (Exception) {
                return false;
            }

            return true;
        }
    }
}
