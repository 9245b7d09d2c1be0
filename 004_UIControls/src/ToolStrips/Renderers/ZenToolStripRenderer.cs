/*
 * Paints tool strips, menu items, grips and docking panels in a flat style with square corners,
 * reading its colors from ToolStripAppearance.Get() on each paint. Disabled items get no
 * background. A checked button gets its selected colors, and the pressed or hover colors are then
 * painted over them. Text is drawn with TextRenderer inside a rectangle reduced by the padding and
 * the image's space, with alignment flags from GetFormatFlags. Pressed drop-down buttons and the
 * drop-down menu border are left to the base professional renderer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace UIControls.ToolStrips.Renderers
{
  public class ZenToolStripRenderer : ToolStripProfessionalRenderer
  {
    public ZenToolStripRenderer()
    {
      // Turns off the rounded corners that the professional renderer otherwise draws on the strip
      // edges.
      RoundedEdges = false;
    }
    
    protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
    {
      Graphics g = e.Graphics;
      ToolStripItem item = e.Item;
      // This is null for items that are not a ToolStripButton, so the checked-state drawing below
      // is skipped for them.
      ToolStripButton button = e.Item as ToolStripButton;

      if (!item.Enabled)
        return;

      var appearance = ToolStripAppearance.Get();

      // The border rectangle is one pixel smaller than the item because DrawRectangle covers
      // width+1 by height+1 pixels. For a 24x22 button the fill covers x 1..22 and y 1..20, and
      // the border runs along x 0 and 23 and y 0 and 21.
      Rectangle innerRectangle = new Rectangle(1, 1, item.Width - 2, item.Height - 2);
      Rectangle outerRectangle = new Rectangle(0, 0, item.Width - 1, item.Height - 1);

      if (button != null && button.Checked)
      {
        using (var brush = new SolidBrush(appearance.ItemSelectedBackColor))
          g.FillRectangle(brush, innerRectangle);
        using (var pen = new Pen(appearance.ItemSelectedBorderColor))
          g.DrawRectangle(pen, outerRectangle);
      }
      
      // This is not an else-if of the checked block, so a checked button that is pressed or
      // hovered has its checked colors overpainted.
      if (item.Pressed)
      {
        using (var brush = new SolidBrush(appearance.ItemPressedBackColor))
          g.FillRectangle(brush, innerRectangle);
        using (var pen = new Pen(appearance.ItemPressedBorderColor))
          g.DrawRectangle(pen, outerRectangle);
      }
      else if (item.Selected)
      {
        using (var brush = new SolidBrush(appearance.ItemMOBackColor))
          g.FillRectangle(brush, innerRectangle);
        using (var pen = new Pen(appearance.ItemMOBorderColor))
          g.DrawRectangle(pen, outerRectangle);
      }
    }

    protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
    {
      Graphics g = e.Graphics;
      ToolStripItem item = e.Item;

      if (!item.Enabled)
        return;

      Rectangle innerRectangle = new Rectangle(1, 1, item.Width - 2, item.Height - 2);
      Rectangle outerRectangle = new Rectangle(0, 0, item.Width - 1, item.Height - 1);

      // Pressed keeps the base renderer's look, only hover is repainted here, and an idle enabled
      // button gets no background.
      if (item.Pressed)
      {
        base.OnRenderDropDownButtonBackground(e);
      }
      else if (item.Selected)
      {
        var appearance = ToolStripAppearance.Get();
        using (var brush = new SolidBrush(appearance.ItemMOBackColor))
          g.FillRectangle(brush, innerRectangle);
        using (var pen = new Pen(appearance.ItemMOBorderColor))
          g.DrawRectangle(pen, outerRectangle);
      }
    }

    protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
    {
      Graphics g = e.Graphics;
      ToolStripItem item = e.Item;

      if (!item.Enabled)
        return;

      // Menu rectangles are inset two pixels on the left. For a 100-wide item the border spans x
      // 2..98 and the fill spans x 3..97.
      Rectangle innerRectangle = new Rectangle(3, 1, item.Width - 5, item.Height - 2);
      Rectangle outerRectangle = new Rectangle(2, 0, item.Width - 4, item.Height - 1);

      if (item.Selected)
      {
        var appearance = ToolStripAppearance.Get();
        using (var brush = new SolidBrush(appearance.ItemMOBackColor))
          g.FillRectangle(brush, innerRectangle);
        using (var pen = new Pen(appearance.ItemMOBorderColor))
          g.DrawRectangle(pen, outerRectangle);
      }
    }

    protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
    {
      ToolStripItem item = e.Item;

      if (string.IsNullOrEmpty(item.Text))
        return;

      var appearance = ToolStripAppearance.Get();
      // Disabled text uses a color computed by Helper.GetCloserColor from the text color, the
      // first background color and factor 0.8, instead of the plain text color.
      Color textColor = item.Enabled ? appearance.TextColor
        : Helper.GetCloserColor(appearance.TextColor, appearance.BackColor1, 0.8);
      TextFormatFlags formatFlags = GetFormatFlags(item.TextAlign);

      int textLeft = item.Padding.Left;
      int textWidth = item.Width - item.Padding.Horizontal;
      int imgWidth = item.Image == null ? 0 : item.Image.Width;
      int imgHeight = item.Image == null ? 0 : item.Image.Height;

      // Menu items reserve a 30-pixel image column on the left. Text starts 30 pixels further
      // right, and only the part of an image wider than 30 pixels still takes text space, so a
      // 16-pixel image takes none.
      if (item is ToolStripMenuItem)
      {
        textLeft += 30;
        textWidth -= 30;
        imgWidth = Math.Max(imgWidth - 30, 0);
      }

      // At most one of the four offsets is non-zero, chosen by TextImageRelation. The image width
      // either moves the text right or shortens it, and the image height either moves it down or
      // shortens it. Overlay leaves all four at zero.
      int dxText = item.TextImageRelation == TextImageRelation.ImageBeforeText ? imgWidth : 0;
      int dwText = item.TextImageRelation == TextImageRelation.TextBeforeImage ? imgWidth : 0;
      int dyText = item.TextImageRelation == TextImageRelation.ImageAboveText ? imgHeight : 0;
      int dhText = item.TextImageRelation == TextImageRelation.TextAboveImage ? imgHeight : 0;

      // Example: an 80x24 button with padding 2 on every side and a 16x16 image before the text
      // gets a text box at x 18, y 2, with width 76-16=60 and height 24-4-1=19.
      Rectangle textRectangle = new Rectangle(textLeft + dxText, item.Padding.Top + dyText,
        textWidth - dwText - dxText, item.Height - item.Padding.Vertical - 1 - dhText - dyText);
      TextRenderer.DrawText(e.Graphics, item.Text, item.Font, textRectangle, textColor, formatFlags);
    }

    private TextFormatFlags GetFormatFlags(ContentAlignment align)
    {
      // SingleLine keeps text on one row, and PreserveGraphicsClipping keeps the clip region
      // already set on the Graphics. TextFormatFlags.Left and Top are zero, so left and top
      // alignments add nothing.
      TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping;
      switch (align)
      {
        case ContentAlignment.BottomCenter:
          flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
          break;
        case ContentAlignment.BottomLeft:
          flags |= TextFormatFlags.Bottom;
          break;
        case ContentAlignment.BottomRight:
          flags |= TextFormatFlags.Bottom | TextFormatFlags.Right;
          break;
        case ContentAlignment.MiddleCenter:
          flags |= TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
          break;
        case ContentAlignment.MiddleLeft:
          flags |= TextFormatFlags.VerticalCenter;
          break;
        case ContentAlignment.MiddleRight:
          flags |= TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
          break;
        case ContentAlignment.TopCenter:
          flags |= TextFormatFlags.HorizontalCenter;
          break;
        case ContentAlignment.TopLeft:
          //None
          break;
        case ContentAlignment.TopRight:
          flags |= TextFormatFlags.Right;
          break;
      }
      return flags;
    }

    protected override void OnRenderGrip(ToolStripGripRenderEventArgs e)
    {
      // Each grip spans the whole strip along one axis, and the grip bounds supply only the
      // position and size on the other axis.
      if (e.GripStyle == ToolStripGripStyle.Hidden)
        return;
      Rectangle gripRect;
      switch (e.GripDisplayStyle)
      {
        case ToolStripGripDisplayStyle.Horizontal:
          gripRect = new Rectangle(0, e.GripBounds.Y, e.ToolStrip.Width, e.GripBounds.Height);
          DrawGripHorizontal(e.Graphics, gripRect);
          break;
        case ToolStripGripDisplayStyle.Vertical:
          gripRect = new Rectangle(e.GripBounds.X, 0, e.GripBounds.Width, e.ToolStrip.Height);
          DrawGripVertical(e.Graphics, gripRect);
          break;
      }
    }

    private void DrawGripHorizontal(Graphics g, Rectangle r)
    {
      ToolStripAppearance app = ToolStripAppearance.Get();

      Color baseColor = app.BackColor1;
      Color lightColor = Helper.GetLighterColor(baseColor, 20);
      Color darkColor = Helper.GetDarkerColor(baseColor, 40);

      int left = 5;
      int right = r.Width - 6;
      int top = (r.Height - 2) / 2;
      int bottom = top + 2;

      using (Pen lightPen = new Pen(lightColor))
      using (Pen darkPen = new Pen(darkColor))
      {
        g.DrawLine(lightPen, left, top, right, top);
        g.DrawLine(lightPen, left, top, left, bottom);
        g.DrawLine(darkPen, left + 1, bottom, right, bottom);
        g.DrawLine(darkPen, right, top + 1, right, bottom);
      }
    }

    private void DrawGripVertical(Graphics g, Rectangle r)
    {
      ToolStripAppearance app = ToolStripAppearance.Get();

      Color baseColor = app.BackColor1;
      Color lightColor = Helper.GetLighterColor(baseColor, 20);
      Color darkColor = Helper.GetDarkerColor(baseColor, 40);

      // Despite the names, left is an x position three pixels inside r's right edge, right is the
      // top y of 4, and top is the bottom y at r.Height - 7. The outline runs from r.Left to left,
      // light on its left and top edges and dark on its right and bottom.
      int left = r.Right - 3;
      int right = 4;
      int top = r.Height - 7;

      using (Pen lightPen = new Pen(lightColor))
      using (Pen darkPen = new Pen(darkColor))
      {
        g.DrawLine(lightPen, r.Left, right, r.Left, top);
        g.DrawLine(lightPen, r.Left, right, left, right);
        g.DrawLine(darkPen, left, right + 1, left, top);
        g.DrawLine(darkPen, r.Left + 1, top, left, top);
      }
    }

    protected override void OnRenderToolStripPanelBackground(ToolStripPanelRenderEventArgs e)
    {
      Graphics g = e.Graphics;
      int width = e.ToolStripPanel.Width;
      // A zero width or height makes LinearGradientBrush throw, so fallback sizes of 50 by 25 keep
      // the brush valid. The fill then covers only that area.
      width = width == 0 ? 50 : width;
      int height = e.ToolStripPanel.Height;
      height = height == 0 ? 25 : height;
      Rectangle rectangle = new Rectangle(0, 0, width, height);
      var appearance = ToolStripAppearance.Get();
      using (LinearGradientBrush brush = new LinearGradientBrush(rectangle,
        appearance.DockPanelBackColor1, appearance.DockPanelBackColor2, LinearGradientMode.Horizontal))
        g.FillRectangle(brush, rectangle);
      // Tells the panel its background is already painted.
      e.Handled = true;
    }

    protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
    {
      Graphics g = e.Graphics;
      Rectangle rectFill = new Rectangle(0, 0, e.ToolStrip.Width, e.ToolStrip.Height);
      Rectangle rectBorder = new Rectangle(0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
      var appearance = ToolStripAppearance.Get();
      // Drop-down menus get a flat fill. Other strips get a vertical gradient running from
      // BackColor1 at the top to BackColor2 at the bottom edge.
      if (e.ToolStrip is ToolStripDropDownMenu)
      {
        using (SolidBrush brush = new SolidBrush(appearance.MenuBackColor))
          g.FillRectangle(brush, rectFill);
      }
      else
      {
        using (LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), 
          new Point(0, rectFill.Bottom), appearance.BackColor1, appearance.BackColor2))
          g.FillRectangle(brush, rectFill);
      }
    }

    protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
    {
      //Only draw menu border
      if (e.ToolStrip is ToolStripDropDownMenu)
        base.OnRenderToolStripBorder(e);
    }
  }
}
