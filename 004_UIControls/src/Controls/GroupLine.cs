/*
 * Label that draws its text vertically centered at the left padding. A horizontal line follows
 * from the end of the text to the right padding and fades from ForeColor to transparent.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace UIControls.Controls
{
  /// <summary>
  /// Групповая нередактируемая надпись с линией
  /// </summary>
  public class GroupLine : Label
  {
    #region construction

    public GroupLine()
    {
      Size = new Size(200, 14);
      AutoSize = false;
      // With UserPaint, OnPaint draws all of the content. ResizeRedraw is needed because the line
      // length depends on Width.
      SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.ContainerControl, false);
      SetStyle(ControlStyles.SupportsTransparentBackColor, true);
      SetStyle(ControlStyles.Selectable, false);
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
    }

    #endregion

    ////////////////////////////////////////////////////////////////////////////

    #region event handlers

    protected override void OnPaint(PaintEventArgs e)
    {
      var graphics = e.Graphics;
      var textSize = TextRenderer.MeasureText(Text, Font);

      //рисуем текст
      var x = Padding.Left;
      var y = (Height - textSize.Height) / 2;
      TextRenderer.DrawText(graphics, Text, Font, new Point(x, y), ForeColor);

      //рисуем линию
      x += textSize.Width;
      y = Height / 2;
      // The line thickness is one sixth of the text height, so text 18 px high gives a 3 px line.
      var rect = new Rectangle(x, y, Width - Padding.Right - x, textSize.Height / 6);
      // LinearGradientBrush rejects an empty rectangle. This check skips the line when the text
      // fills the width or the font is under 6 px high.
      if (rect.Width <= 0 || rect.Height <= 0)
        return;

      using (var lineBrush = new LinearGradientBrush(rect, ForeColor, Color.Transparent, LinearGradientMode.Horizontal))
        graphics.FillRectangle(lineBrush, rect);
    }

    #endregion
  }
}
