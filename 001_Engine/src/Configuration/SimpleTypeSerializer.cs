using System;
using System.Xml;

namespace Engine.Configuration
{
    /// <summary>
    /// Specialized <see cref="ConfigTypeSerializer"/> for types whose value fits into a single
    /// string (an XML attribute or the text of an element).
    /// </summary>
    public abstract class SimpleTypeSerializer : ConfigTypeSerializer
    {
        #region Constructor

        /// <summary>
        /// Initializes the serializer for the values of <paramref name="type"/>.
        /// </summary>
        public SimpleTypeSerializer(Type type)
            : base(type)
        {
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Turns <paramref name="data"/> into its text form.
        /// </summary>
        /// <param name="data">The value to write.</param>
        /// <param name="value">The text form of the value.</param>
        /// <returns>True: the value could be written.</returns>
        public abstract bool Serialize(object data, out string value);

        /// <summary>
        /// Turns a text form written by <see cref="Serialize(object, out string)"/> back into the value.
        /// </summary>
        /// <param name="data">The text form.</param>
        /// <param name="value">The read value.</param>
        /// <returns>True: the text could be read.</returns>
        public abstract bool Deserialize(string data, out object value);

        #endregion

        #region Tests

        /// <summary>
        /// Tells whether <paramref name="data"/> looks like a text form of this serializer.
        /// </summary>
        public bool CanDeserialize(string data)
        {
            if (data == null) return false;
            return CanDeserializeCore(data);
        }

        /// <summary>
        /// Simple values are read from an attribute or a text node.
        /// </summary>
        public override bool CanDeserialize(XmlNode node)
        {
            if (!(node is XmlAttribute) && !(node is XmlText)) return false;
            return CanDeserialize(node.Value);
        }

        /// <summary>
        /// Derived serializers with a marked text form (e.g. "Point(") check it here; by default
        /// every text is accepted and <see cref="Deserialize"/> decides.
        /// </summary>
        protected virtual bool CanDeserializeCore(string data)
        {
            return true;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Cuts the marks off a text form: "Point(10;-4)" with 6 and 1 gives "10;-4".
        /// </summary>
        /// <param name="data">The text form.</param>
        /// <param name="startLength">Length of the leading mark.</param>
        /// <param name="endLength">Length of the closing mark.</param>
        protected string GetDataPart(string data, int startLength, int endLength)
        {
            return data.Substring(startLength, data.Length - startLength - endLength);
        }

        #endregion
    }
}
