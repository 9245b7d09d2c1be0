/*
 * Stores a Color as text of the form RGB(a;r;g;b) and parses it back, writing alpha first despite
 * the prefix. Deserialize trims the text and checks the prefix and closing parenthesis through
 * CanDeserialize. It then strips them with GetDataPart and expects exactly four
 * semicolon-separated integers.
 */
using System;
using System.Drawing;

namespace Engine.Configuration
{
    internal class ColorSerializer : SimpleTypeSerializer
    {
        private const string CStartNode = "RGB(";

        public ColorSerializer() : base(typeof(Color))
        {
        }

        public override bool Serialize(object data, out string value)
        {
            value = string.Empty;
            if (data == null) return false;

            if (data is Color)
            {
                Color simpleValue = (Color)data;
                // Opaque red, for example, is written as "RGB(255;255;0;0)".
                value = string.Format(CStartNode + "{0};{1};{2};{3}" + ")", simpleValue.A, simpleValue.R, simpleValue.G, simpleValue.B);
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

            // Cuts off the length of "RGB(" at the start and one closing character at the end,
            // leaving "255;255;0;0" for the example above.
            trimmedData = this.GetDataPart(trimmedData, CStartNode.Length, ")".Length);
            string[] elements = trimmedData.Split(';');
            if (elements.Length != 4) return false;

            // Non-numeric parts fail here. So do components outside 0 to 255, which Color.FromArgb
            // rejects with ArgumentException. Both end in the catch and return false.
            try
            {
                int alpha = Convert.ToInt32(elements[0]);
                int red = Convert.ToInt32(elements[1]);
                int green = Convert.ToInt32(elements[2]);
                int blue = Convert.ToInt32(elements[3]);

                Color c;
                // ARGB 0,255,255,255 is mapped to the named Color.Transparent. Color equality also
                // compares the name, so FromArgb with the same components would not compare equal
                // to Color.Transparent after a round trip.
                if (alpha == 0 && red == 255 && green == 255 && blue == 255)
                {
                    c = Color.Transparent;
                }
                else c = Color.FromArgb(alpha, red, green, blue);
                value = c;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        protected override bool CanDeserializeCore(string data)
        {
            // Both the prefix check and the closing-parenthesis check ignore case, so
            // "rgb(0;1;2;3)" is accepted too.
            return data.StartsWith(CStartNode, StringComparison.InvariantCultureIgnoreCase) &&
                data.EndsWith(")", StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
