using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorPicker
{
  /// <summary>
  /// Vertical gradient bar from black through Color2 to white, with a marker at Percent (0–1,
  /// 0 at the bottom). Clicking or dragging moves the marker.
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

    /// <summary>
    /// The middle colour, between black and white.
    /// </summary>
    public Color Color2
    {
      get { return m_color2; }
      set { m_color2 = value; Invalidate(); }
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
      Percent = bar.Height > 0 ? (bar.Bottom - mousepoint.Y) / bar.Height : 0;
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
      Util.Draw3ColorBar(e.Graphics, bar, Orientation.Vertical, Color.Black, m_color2, Color.White);
      e.Graphics.DrawRectangle(SystemPens.ControlDark, Util.Rect(bar));

      // The marker is a line across the bar with a small triangle outside it.
      float y = bar.Bottom - m_percent * bar.Height;
      e.Graphics.DrawLine(Pens.Black, bar.Left, y, bar.Right, y);
      e.Graphics.FillPolygon(Brushes.Black, new PointF[] {
        new PointF(bar.Right + 1, y), new PointF(Width - 1, y - 4), new PointF(Width - 1, y + 4) });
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
    /// The bar leaves a margin for the marker on the right.
    /// </summary>
    private RectangleF BarRectangle
    {
      get
      {
        RectangleF r = Util.Rect(ClientRectangle);
        r.Inflate(-2, -2);
        r.Width -= 6;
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

    private Color m_color2 = Color.Red;
    private float m_percent;

    #endregion
  }
}
