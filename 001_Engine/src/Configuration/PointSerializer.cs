/*
 * Stores a Point as Point(x;y) text and parses it back, so (3,-4) becomes "Point(3;-4)". Parsing
 * trims the text, checks the prefix and closing parenthesis without regard to case, cuts them off
 * and needs exactly two integers.
 */
using System;
using System.Drawing;

namespace Engine.Configuration
{
    internal class PointSerializer : SimpleTypeSerializer
    {
        private const string CStartNode = "Point(";

        public PointSerializer() : base(typeof(Point))
        {
        }

        public override bool Serialize(object data, out string value)
        {
            value = string.Empty;
            if (data == null) return false;

            if (data is Point)
            {
                Point simpleValue = (Point)data;
                value = string.Format(CStartNode + "{0};{1}" + ")", simpleValue.X, simpleValue.Y);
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

            // Cuts off the length of "Point(" and one closing character, leaving "3;-4" in the
            // example.
            trimmedData = this.GetDataPart(trimmedData, CStartNode.Length, ")".Length);
            string[] elements = trimmedData.Split(';');
            // "Point(1;2;3)" splits into three parts and is rejected. So is an empty body, which
            // splits into one part.
            if (elements.Length != 2) return false;

            try
            {
                // A non-integer part makes Convert.ToInt32 throw, and the catch returns false.
                value = new Point(Convert.ToInt32(elements[0]), Convert.ToInt32(elements[1]));
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        protected override bool CanDeserializeCore(string data)
        {
            // The check ignores case, so "POINT(1;2)" also passes.
            return data.StartsWith(CStartNode, StringComparison.InvariantCultureIgnoreCase) &&
                data.EndsWith(")", StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
