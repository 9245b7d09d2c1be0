/*
 * Draggable splitter bar hosted by a MultiPanel. A left-button press starts a drag. Each mouse
 * move during the drag hands the position to the parent's DragSeparator and shows Percent in the
 * parent's shared tooltip. A left-button release ends the drag. ResetStyle sizes the bar from the
 * parent's orientation and SeparatorWidth. The bar does nothing when its parent is not a
 * MultiPanel.
 */
using System;
using System.Windows.Forms;

namespace UIControls.Controls
{
  public class SeparatorPanel : Panel
  {
    #region construction

    public SeparatorPanel()
    {
      Margin = new Padding(0);
      Cursor = Cursors.VSplit;
      Width = 3;
      Height = 100;
    }

    #endregion

    #region properties

    /// <summary>
    /// The value is a fraction of the whole, not a percent: 0.255 is shown as "25.5%".
    /// </summary>
    public double Percent { get { return percent; } set { percent = value; } }

    #endregion

    #region methods

    /// <summary>
    /// In Horizontal orientation the bar spans the parent's width, is SeparatorWidth tall and uses
    /// the HSplit cursor. In any other orientation it spans the height, is SeparatorWidth wide and
    /// uses VSplit.
    /// </summary>
    public void ResetStyle()
    {
      var parent = Parent as MultiPanel;
      if (parent == null)
        return;

      if (parent.Orientation == Orientation.Horizontal)
      {
        Width = parent.Width;
        Cursor = Cursors.HSplit;
        Height = parent.SeparatorWidth;
      }
      else
      {
        Height = parent.Height;
        Cursor = Cursors.VSplit;
        Width = parent.SeparatorWidth;
      }
    }

    #endregion

    #region event handlers

    protected override void OnMouseDown(MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
        inMove = true;
    }

    /// <summary>
    /// Only the left button ends the drag, which mirrors OnMouseDown.
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
        inMove = false;
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      if (!inMove)
        return;

      var parent = Parent as MultiPanel;
      if (parent == null)
        return;

      // The drag is delegated to the parent before the tooltip is built from percent.
      parent.DragSeparator(this, e.Location);

      var pos = PointToClient(MousePosition);
      // The tooltip sits 10 px below the cursor.
      pos.Y += 10;
      var s = string.Format("{0:##.#}%", percent * 100);
      // Show runs only when the tooltip is inactive or its text has changed.
      if (!parent.PercentToolTip.Active || parent.PercentToolTip.GetToolTip(this) != s)
        parent.PercentToolTip.Show(s, this, pos);
    }

    protected override void OnMouseHover(EventArgs e)
    {
      base.OnMouseHover(e);
      var parent = Parent as MultiPanel;
      if (parent == null)
        return;
      var pos = PointToClient(MousePosition);
      pos.Y += 10;
      parent.PercentToolTip.Show(string.Format("{0:##.#}%", percent * 100), this, pos);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      var parent = Parent as MultiPanel;
      if (parent == null)
        return;
      parent.PercentToolTip.Hide(this);
    }

    #endregion

    #region private

    /// <summary>
    /// This field is true between a left-button press and its release.
    /// </summary>
    private bool inMove = false;
    private double percent = 0;

    #endregion
  }
}
