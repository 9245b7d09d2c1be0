using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorPicker
{
  /// <summary>
  /// Gradient bar of two or three colours with a marker at Percent (0–1). Clicking or dragging
  /// moves the marker.
  /// </summary>
  internal class ColorSlider : Control
  {
    #region construction

    public ColorSlider()
    {
      DoubleBuffered = true;
      SetStyle(ControlStyles.ResizeRedraw, true);
    }

    #endregion
    ////////////////////////////////////////////////////////////////////////////

    #region properties

    public Orientation Orientation
    {
      get { return m_orientation; }
      set { m_orientation = value; Invalidate(); }
    }

    public NumberOfColors NumberOfColors
    {
      get { return m_numberOfColors; }
      set { m_numberOfColors = value; Invalidate(); }
    }

    /// <summary>
    /// MinToMax puts Percent 0 at the bottom (vertical) or at the left (horizontal).
    /// </summary>
    public ValueOrientation ValueOrientation
    {
      get { return m_valueOrientation; }
      set { m_valueOrientation = value; Invalidate(); }
    }

    public Color Color1
    {
      get { return m_color1; }
      set { m_color1 = value; Invalidate(); }
    }

    /// <summary>
    /// The end colour with two colours, the middle one with three.
    /// </summary>
    public Color Color2
    {
      get { return m_color2; }
      set { m_color2 = value; Invalidate(); }
    }

    public Color Color3
    {
      get { return m_color3; }
      set { m_color3 = value; Invalidate(); }
    }

    public float Percent
    {
      get { return m_percent; }
      set
      {
        m_percent = Math.Max(0F, Math.Min(1F, value));
        Invalidate();
      }
    }

    #endregion
    ////////////////////////////////////////////////////////////////////////////

    #region events

    /// <summary>
    /// Raised when the user moves the marker.
    /// </summary>
    public event EventHandler SelectedValueChanged;

    #endregion
    ////////////////////////////////////////////////////////////////////////////

    #region methods

    /// <summary>
    /// Moves the marker to the position of the mouse (client coordinates).
    /// </summary>
    protected virtual void SetPercent(PointF mousepoint)
    {
      RectangleF bar = BarRectangle;
      float percent;
      if (m_orientation == Orientation.Vertical)
        percent = bar.Height > 0 ? (bar.Bottom - mousepoint.Y) / bar.Height : 0;
      else
        percent = bar.Width > 0 ? (mousepoint.X - bar.Left) / bar.Width : 0;
      if (m_valueOrientation == ValueOrientation.MaxToMin)
        percent = 1 - percent;
      Percent = percent;
    }

    /// <summary>
    /// Moves the marker to the given value on a 0–100 scale.
    /// </summary>
    protected virtual void SetPercent(float percent)
    {
      Percent = percent / 100F;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      RectangleF bar = BarRectangle;
      Color c1 = m_color1, c2 = m_color2, c3 = m_color3;
      if (m_valueOrientation == ValueOrientation.MaxToMin)
      {
        if (m_numberOfColors == NumberOfColors.Use3Colors) { c1 = m_color3; c3 = m_color1; }
        else { c1 = m_color2; c2 = m_color1; }
      }
      if (m_numberOfColors == NumberOfColors.Use3Colors)
        Util.Draw3ColorBar(e.Graphics, bar, m_orientation, c1, c2, c3);
      else
        Util.Draw2ColorBar(e.Graphics, bar, m_orientation, c1, c2);
      e.Graphics.DrawRectangle(SystemPens.ControlDark, Util.Rect(bar));

      // The marker is a line across the bar with a small triangle outside it.
      float pos = m_valueOrientation == ValueOrientation.MaxToMin ? 1 - m_percent : m_percent;
      if (m_orientation == Orientation.Vertical)
      {
        float y = bar.Bottom - pos * bar.Height;
        e.Graphics.DrawLine(Pens.Black, bar.Left, y, bar.Right, y);
        e.Graphics.FillPolygon(Brushes.Black, new PointF[] {
          new PointF(bar.Right + 1, y), new PointF(Width - 1, y - 4), new PointF(Width - 1, y + 4) });
      }
      else
      {
        float x = bar.Left + pos * bar.Width;
        e.Graphics.DrawLine(Pens.Black, x, bar.Top, x, bar.Bottom);
        e.Graphics.FillPolygon(Brushes.Black, new PointF[] {
          new PointF(x, bar.Bottom + 1), new PointF(x - 4, Height - 1), new PointF(x + 4, Height - 1) });
      }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      Focus();
      if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
        MoveMarker(new PointF(e.X, e.Y));
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
        MoveMarker(new PointF(e.X, e.Y));
    }

    #endregion
    ////////////////////////////////////////////////////////////////////////////

    #region private

    /// <summary>
    /// The bar leaves a margin for the marker on the right (vertical) or at the bottom.
    /// </summary>
    private RectangleF BarRectangle
    {
      get
      {
        RectangleF r = Util.Rect(ClientRectangle);
        r.Inflate(-2, -2);
        if (m_orientation == Orientation.Vertical)
          r.Width -= 6;
        else
          r.Height -= 6;
        return r;
      }
    }

    /// <summary>
    /// The event is raised after SetPercent has returned, so handlers also see what an override
    /// of SetPercent changes.
    /// </summary>
    private void MoveMarker(PointF mousepoint)
    {
      SetPercent(mousepoint);
      if (SelectedValueChanged != null)
        SelectedValueChanged(this, EventArgs.Empty);
    }

    private Orientation m_orientation = Orientation.Vertical;
    private NumberOfColors m_numberOfColors = NumberOfColors.Use3Colors;
    private ValueOrientation m_valueOrientation = ValueOrientation.MinToMax;
    private Color m_color1 = Color.Black;
    private Color m_color2 = Color.Red;
    private Color m_color3 = Color.White;
    private float m_percent;

    #endregion
  }
}
