/*
 * Slider that edits the lightness of an HSLColor. Setting the selected color rebuilds the gradient
 * end color and repaints, and slider input writes the new percent back into the color's lightness.
 */
using System.Drawing;

namespace ColorPicker
{
  internal class HSLColorSlider : ColorSlider
  {
    #region construction

    public HSLColorSlider() {}

    #endregion
    ////////////////////////////////////////////////////////////////////////////

    #region properties

    public HSLColor SelectedHSLColor
    {
      get { return m_selectedColor; }
      set
      {
        // An equal value returns early, so no repaint happens.
        if (m_selectedColor == value)
          return;
        m_selectedColor = value;
        // Color2, the gradient end color, is built from the value with lightness 0.5 and full
        // alpha.
        value.Lightness = 0.5;
        Color2 = Color.FromArgb(255, value.Color);
        Percent = (float)m_selectedColor.Lightness;
        Refresh();
      }
    }

    #endregion

    ////////////////////////////////////////////////////////////////////////////

    #region methods

    protected override void SetPercent(PointF mousepoint)
    {
      base.SetPercent(mousepoint);
      m_selectedColor.Lightness = Percent;
      Refresh();
    }

    protected override void SetPercent(float percent)
    {
      base.SetPercent(percent);
      // This percent is on a 0 to 100 scale, so 75 becomes lightness 0.75.
      m_selectedColor.Lightness = percent / 100F;
      SelectedHSLColor = m_selectedColor;
    }
    
    #endregion

    ////////////////////////////////////////////////////////////////////////////

    #region private

    private HSLColor m_selectedColor = new HSLColor ();
    
    #endregion
  }
}
