/*
 * Stores a Rectangle as RECTANGLE(x;y;width;height) text and parses that shape back. Position
 * (1,2) with size 30 by 40, for example, becomes "RECTANGLE(1;2;30;40)". Parsing needs exactly
 * four integers between the prefix and the closing parenthesis.
 */
using System;
using System.Drawing;

namespace Engine.Configuration
{
    internal class RectangleSerializer : SimpleTypeSerializer
    {
        private const string CStartNode = "RECTANGLE(";

        public RectangleSerializer() : base(typeof(Rectangle))
        {
        }

        public override bool Serialize(object data, out string value)
        {
            value = string.Empty;
            if (data == null) return false;

            if (data is Rectangle)
            {
                Rectangle simpleValue = (Rectangle)data;
                value = string.Format(CStartNode + "{0};{1};{2};{3}" + ")", simpleValue.X, simpleValue.Y, simpleValue.Width, simpleValue.Height);
                return true;
            }
            else return false;
        }

        public override bool Deserialize(string data, out object value)
        {
            value = null;
            if (string.IsNullOrEmpty(data)) return false;

            // The whole text is upper-cased first, so the plain StartsWith check below matches
            // "Rectangle(" and "rectangle(" as well. The digits and separators are unaffected by
            // this.
            string trimmedData = data.Trim().ToUpperInvariant();
            // This repeats the CanDeserializeCore test directly on the upper-cased text instead of
            // calling CanDeserialize.
            if (!trimmedData.StartsWith(CStartNode) || !trimmedData.EndsWith(")")) return false;

            trimmedData = this.GetDataPart(trimmedData, CStartNode.Length, ")".Length);
            string[] elements = trimmedData.Split(';');
            if (elements.Length != 4) return false;

            try
            {
                // Negative width or height values are accepted as given. Non-numeric parts end in
                // the catch.
                value = new Rectangle(Convert.ToInt32(elements[0]), Convert.ToInt32(elements[1]), Convert.ToInt32(elements[2]), Convert.ToInt32(elements[3]));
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
