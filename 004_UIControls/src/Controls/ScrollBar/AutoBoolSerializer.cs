/*
 * Converts AutoBool to and from the text names "Auto", "No" and "Yes" for the configuration
 * engine. Writing yields those exact spellings. Reading trims whitespace and ignores case. Both
 * directions report failure by returning false rather than by throwing.
 */
using Engine.Configuration;


// ReSharper disable CheckNamespace
namespace UIControls.Controls.ScrollBar
// ReSharper restore CheckNamespace
{
    internal class AutoBoolSerializer : EnumSerializer<AutoBool>
    {
        private const string CAutoBool_Auto = "Auto";
        private const string CAutoBool_No = "No";
        private const string CAutoBool_Yes = "Yes";

        public override bool Serialize(AutoBool data, out string value)
        {
            // value starts as null so that a failed conversion leaves no stale text in the out
            // parameter.
            value = null;
            switch (data)
            {
                case AutoBool.Auto:
                    value = CAutoBool_Auto;
                    return true;
                case AutoBool.No:
                    value = CAutoBool_No;
                    return true;
                case AutoBool.Yes:
                    value = CAutoBool_Yes;
                    return true;
                // A numeric value outside the three named members, such as a cast integer, has no
                // text form and returns false.
                default:
                    return false;
            }
        }

        public override bool Deserialize(string data, out object value)
        {
            value = null;
            // Null or empty text is rejected here, before Trim, which would throw on null.
            if (string.IsNullOrEmpty(data))
                return false;

            // After trimming, " yes " and "YES" both read as AutoBool.Yes. Whitespace-only text
            // trims to empty, matches none of the names and falls through to false.
            string val = data.Trim();
            if (string.Compare(val, CAutoBool_Auto, System.StringComparison.InvariantCultureIgnoreCase)
                == 0)
            {
                value = AutoBool.Auto;
                return true;
            }
            if (string.Compare(val, CAutoBool_No, System.StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = AutoBool.No;
                return true;
            }
            if (string.Compare(val, CAutoBool_Yes, System.StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                value = AutoBool.Yes;
                return true;
            }

            return false;
        }
    }
}
