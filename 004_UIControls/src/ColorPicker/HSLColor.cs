/*
 * Holds a colour as hue, saturation and lightness plus alpha, converting from RGB in the
 * constructor and back to RGB in Color. Saturation and lightness are clamped to 0–1 when set. Hue
 * is stored as given and reduced modulo 360 only when converting, so 420 acts as 60.
 */
using System;
using System.Drawing;

namespace ColorPicker
{
  /// <summary>
  /// A colour given by hue (0–360 degrees), saturation and lightness (both 0–1), with an alpha
  /// value. Color converts it back to RGB.
  /// </summary>
  public class HSLColor
  {
    #region construction

    /// <summary>
    /// Opaque red at full saturation and lightness 0.5.
    /// </summary>
    public HSLColor() : this(Color.Red) {}

    public HSLColor(Color color)
    {
      m_alpha = color.A;
      // GetHue gives degrees from 0 to 360, and GetBrightness gives the HSL lightness, (max + min)
      // / 2 of the RGB parts.
      m_hue = color.GetHue();
      m_saturation = color.GetSaturation();
      m_lightness = color.GetBrightness();
    }

    #endregion
    ////////////////////////////////////////////////////////////////////////////

    #region properties

    public double Hue
    {
      get { return m_hue; }
      set { m_hue = value; }
    }

    public double Saturation
    {
      get { return m_saturation; }
      set { m_saturation = Clamp(value); }
    }

    /// <summary>
    /// 0 is black, 1 is white and 0.5 the pure colour.
    /// </summary>
    public double Lightness
    {
      get { return m_lightness; }
      set { m_lightness = Clamp(value); }
    }

    public Color Color
    {
      get
      {
        // With saturation 0 all three parts equal the lightness, which is a grey.
        double r = m_lightness, g = m_lightness, b = m_lightness;
        if (m_saturation > 0)
        {
          // Worked example: hue 120, saturation 1 and lightness 0.5 give q 1, p 0 and h 1/3. Red
          // reads t 2/3 and gets 0, green reads t 1/3 and gets 1, blue reads t 0 and gets 0, so
          // the result is (0, 255, 0).
          double q = m_lightness < 0.5 ? m_lightness * (1 + m_saturation)
                                       : m_lightness + m_saturation - m_lightness * m_saturation;
          double p = 2 * m_lightness - q;
          double h = (m_hue % 360) / 360.0;
          r = HueToRGB(p, q, h + 1.0 / 3);
          g = HueToRGB(p, q, h);
          b = HueToRGB(p, q, h - 1.0 / 3);
        }
        return Color.FromArgb(m_alpha, ToByte(r), ToByte(g), ToByte(b));
      }
    }

    #endregion
    ////////////////////////////////////////////////////////////////////////////

    #region private

    private static double HueToRGB(double p, double q, double t)
    {
      // Wraps t by one turn, which covers h shifted by a third either way.
      if (t < 0) t += 1;
      if (t > 1) t -= 1;
      if (t < 1.0 / 6) return p + (q - p) * 6 * t;
      if (t < 0.5) return q;
      if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
      return p;
    }

    private static int ToByte(double value)
    {
      // Clamping comes first, so results slightly outside 0–1 still map into 0–255.
      return (int)Math.Round(Clamp(value) * 255);
    }

    private static double Clamp(double value)
    {
      return Math.Max(0, Math.Min(1, value));
    }

    private int m_alpha;
    private double m_hue;
    private double m_saturation;
    private double m_lightness;

    #endregion
  }
}
