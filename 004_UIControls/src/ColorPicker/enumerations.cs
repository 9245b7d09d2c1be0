namespace ColorPicker
{
  /// <summary>
  /// Determines if 2 or 3 colors are used
  /// </summary>
  public enum NumberOfColors
  {
    /// <summary>
    /// Use3Colors adds a middle colour to the two end colours.
    /// </summary>
    Use2Colors,
    Use3Colors,
    }

  /// <summary>
  /// Determines the orientation of the values
  /// </summary>
  public enum ValueOrientation
  {
    /// <summary>
    /// MinToMax puts the lowest value first; MaxToMin reverses it.
    /// </summary>
    MinToMax,
    MaxToMin,
    }

  }
