/*
 * Converts WinForms BorderStyle values to and from the config strings "None", "Solid" and "3D".
 * FixedSingle maps to "Solid" and Fixed3D maps to "3D".
 */
using System;
using System.Windows.Forms;
using Engine.Configuration;

namespace UIControls.Configuration
{
  internal class BorderStyleSerializer : EnumSerializer<BorderStyle>
  {
    #region constants

    private const string CBorderStyle_None = "None";
    private const string CBorderStyle_Solid = "Solid";
    private const string CBorderStyle_3D = "3D";
    
    #endregion

    #region public methods

    /// <summary>
    /// Any value outside the three known members leaves the output string null and returns false.
    /// </summary>
    public override bool Serialize(BorderStyle data, out string value)
    {
      value = null;
      switch (data)
      {
        case BorderStyle.None:
          value = CBorderStyle_None;
          return true;
        case BorderStyle.FixedSingle:
          value = CBorderStyle_Solid;
          return true;
        case BorderStyle.Fixed3D:
          value = CBorderStyle_3D;
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Null or empty input fails at once. Other input is trimmed and compared with invariant
    /// culture, ignoring case, so " solid " reads as FixedSingle. Unmatched text returns false with
    /// a null value.
    /// </summary>
    public override bool Deserialize(string data, out object value)
    {
      value = null;
      if (string.IsNullOrEmpty(data))
        return false;

      var strValue = data.Trim();
      if (string.Compare(strValue, CBorderStyle_None, StringComparison.InvariantCultureIgnoreCase) == 0)
      {
        value = BorderStyle.None;
        return true;
      }
      if (string.Compare(strValue, CBorderStyle_Solid, StringComparison.InvariantCultureIgnoreCase) == 0)
      {
        value = BorderStyle.FixedSingle;
        return true;
      }
      if (string.Compare(strValue, CBorderStyle_3D, StringComparison.InvariantCultureIgnoreCase) == 0)
      {
        value = BorderStyle.Fixed3D;
        return true;
      }

      return false;
    }
    
    #endregion
  }
}
