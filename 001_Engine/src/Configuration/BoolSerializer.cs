/*
 * Converts bool values to and from the lowercase strings "true" and "false". Both methods report
 * success through their return value and leave the out value empty or null on failure.
 */
namespace Engine.Configuration
{
    internal class BoolSerializer : SimpleTypeSerializer
    {
        public BoolSerializer() : base(typeof(bool))
        {
        }

        public override bool Serialize(object data, out string value)
        {
            value = string.Empty;
            if (data == null) return false;

            if (data is bool)
            {
                bool simpleValue = (bool)data;
                value = simpleValue ? "true" : "false";
                return true;
            }
            else return false;
        }

        public override bool Deserialize(string data, out object value)
        {
            value = null;
            if (string.IsNullOrEmpty(data)) return false;

            // Matching ignores case through ToUpperInvariant, so "True", "TRUE" and "true" all
            // parse. Any other text returns false, including " true" with a leading space, because
            // nothing trims it.
            if (data.ToUpperInvariant() == "TRUE")
            {
                value = true;
                return true;
            }
            else if (data.ToUpperInvariant() == "FALSE")
            {
                value = false;
                return true;
            }
            else return false;
        }
    }
}
