/*
 * Stores a Size as Size(width;height) text and parses it back, so 640 by 480 becomes
 * "Size(640;480)". Parsing trims the text and checks the prefix and closing parenthesis through
 * CanDeserialize, ignoring case. It then cuts them off and needs exactly two integers.
 */
using System;
using System.Drawing;

namespace Engine.Configuration
{
    internal class SizeSerializer : SimpleTypeSerializer
    {
        private const string CStartNode = "Size(";

        public SizeSerializer() : base(typeof(Size))
        {
        }

        public override bool Serialize(object data, out string value)
        {
            value = string.Empty;
            if (data == null) return false;

            if (data is Size)
            {
                Size simpleValue = (Size)data;
                value = string.Format(CStartNode + "{0};{1}" + ")", simpleValue.Width, simpleValue.Height);
                return true;
            }
            else return false;
        }

        public override bool Deserialize(string data, out object value)
        {
            value = null;
            if (string.IsNullOrEmpty(data)) return false;

            string trimmedData = data.Trim();
            if (!CanDeserialize(trimmedData)) return false;

            // Cuts off the length of "Size(" and one closing character, leaving "640;480" for the
            // example.
            trimmedData = this.GetDataPart(trimmedData, CStartNode.Length, ")".Length);
            string[] elements = trimmedData.Split(';');
            // Any other part count returns false; "Size(640)", for example, yields one part.
            if (elements.Length != 2) return false;

            try
            {
                // Non-integer parts make Convert.ToInt32 throw, which the catch turns into false.
                value = new Size(Convert.ToInt32(elements[0]), Convert.ToInt32(elements[1]));
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        protected override bool CanDeserializeCore(string data)
        {
            return data.StartsWith(CStartNode, StringComparison.InvariantCultureIgnoreCase) &&
                data.EndsWith(")", StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
