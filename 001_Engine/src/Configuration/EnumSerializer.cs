using System;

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
    }
}
