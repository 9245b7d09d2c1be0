/*
 * Implements a button-style color swatch that shows the current color and opens a ColorDropDown
 * popup or acts as a plain button, depending on Mode. Each color change goes through the Color
 * property, whether it comes from the popup's ColorAccepted event, Ctrl+V, or a drop. That
 * property raises ColorChanged, updates any dropdown panel and repaints. Ctrl+C and dragging out
 * export the color as hex text, and paste and drop accept 6- or 8-digit hex. OnSizeChanged
 * computes margins and splitPos, which OnPaint and OnMouseUp use for layout and hit-testing. The
 * dropdown is created only on its first opening.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Resources;

using UIControls;

namespace BelbeFen
{
  [DefaultProperty("Color")]
  public class ColorPicker : Control, ITranslatable
  {
    #region Fields

    PickerModes mode = PickerModes.DropDown;
    ColorDropDown dropDown;
    Color color = Color.White;
    /// <summary>
    /// Inset of the swatch from the control edges, capped at 8 pixels.
    /// </summary>
    int margins;
    /// <summary>
    /// X coordinate where the arrow area begins; clicks at or right of it count as arrow clicks.
    /// </summary>
    int splitPos;
    /// <summary>
    /// Set by DoAction when no dropdown opens and cleared on mouse up, so a plain button press
    /// paints as Pressed while the cursor is over the control.
    /// </summary>
    bool mousePress;
    /// <summary>
    /// Drag-threshold box centred on the mouse-down point; Empty means no drag is pending.
    /// </summary>
    Rectangle dragBox = Rectangle.Empty;

    /// <summary>
    /// Resolved once on first access through OwnerForm and reused afterwards.
    /// </summary>
    Form ownerFormCache = null;

    #endregion
    #region Events

    public event EventHandler<ColorEventArgs> ColorChanged;

    #endregion
    #region Properties

    [DefaultValue(PickerModes.DropDown)]
    [Description("Determines the appearance and behavior of this control.")]
    public PickerModes Mode { get { return mode; } set { mode = value; Invalidate(); } }
    [Description("Specifies the current color value.")]
    [DefaultValue(KnownColor.White)]
    public Color Color
    {
      // Any stored color with zero alpha reads back as Color.Transparent, whatever its RGB values.
      get { return (color.A > 0 ? color : Color.Transparent); }
      set
      {
        // Color equality also considers whether a color is named, so Color.White and an ARGB-built
        // white count as different and still raise the event.
        if (color != value)
        {
          color = value;
          if (ColorChanged != null) ColorChanged(this, new ColorEventArgs(color));
          // Keeps an already created dropdown in step with changes made by paste, drop or code.
          if (dropDown != null) dropDown.Panel.Color = color;
          Invalidate();
        }
      }
    }
    protected Form OwnerForm
    {
      get
      {
        if (ownerFormCache == null) ownerFormCache = Helper.GetOwnerForm(this);
        return ownerFormCache;
      }
    }

    #endregion
    #region Init

    public ColorPicker()
    {
      AllowDrop = true;
      SetStyle(ControlStyles.Selectable, true);
      mousePress = false;
    }

    #endregion
    #region Event Handlers

    void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      // Undoes the KeepActive flag that DoAction sets just before showing the popup.
      SetKeepActiveOnOwnerForm(false);
      Invalidate();
    }
    void ColorPanel_ColorAccepted(object sender, EventArgs e)
    {
      // Assigns through the property so ColorChanged fires and the control repaints.
      Color = dropDown.Panel.Color;
    }

    #endregion
    #region Event Overrides

    protected override void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);
      // The focus cue is drawn by ButtonRenderer in OnPaint, so a repaint is needed.
      Invalidate();
    }

    protected override void OnLostFocus(EventArgs e)
    {
      base.OnLostFocus(e);
      Invalidate();
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      // Example: a 100x24 client area gives margins = min(24/4, 8) = 6 and, if Width is also 100,
      // splitPos = 100 - 6*3 = 82.
      margins = Math.Min(Math.Min(ClientSize.Width, ClientSize.Height) / 4, 8);
      splitPos = Width - Math.Max(margins, 3) * 3;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      PushButtonState state;

      // An open popup keeps the button looking pressed; otherwise hover and press state decide.
      if (dropDown != null && dropDown.Visible)
        state = PushButtonState.Pressed;
      else
      {
        // Bounds is in parent coordinates, so the cursor is mapped into the parent's client space
        // before the test.
        Point position = Parent.PointToClient(Cursor.Position);
        if (Bounds.Contains(position))
          state = (mousePress ? PushButtonState.Pressed : PushButtonState.Hot);
        else
          state = PushButtonState.Normal;
      }

      if (!Enabled) state = PushButtonState.Disabled;

      // Let the OS draw the button background.
      ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, Focused, state);
      
      // Calculate color rectangle
      Rectangle rc = ClientRectangle;
      // With the 100x24 example, DropDown mode gives width 88, which inflates to x=6, width 76, so
      // the swatch ends exactly at splitPos 82. Split mode ends it at 76, leaving room for the
      // divider. ButtonOnly keeps the full width.
      if (Mode == PickerModes.DropDown)
        rc.Width = splitPos + margins;
      else if (Mode == PickerModes.Split)
        rc.Width = splitPos;
      rc.Inflate(-margins, -margins);
      // DrawRectangle paints one pixel past width and height, so both shrink to keep the outline
      // inside.
      rc.Width -= 1;
      rc.Height -= 1;

      // Paint the color
      Color color = Color;
      // A checkerboard texture under partly transparent colors makes their alpha visible.
      if (color.A < 255)
      {
        // Fill a transparency background
        Bitmap image = new Bitmap(Resources.Images.TransparencyBG);
        Brush backBrush = new TextureBrush(image);
        try { g.FillRectangle(backBrush, rc); }
        finally { if (backBrush != null) backBrush.Dispose(); }
        image.Dispose();
      }
      if (color.A > 0)
      {
        Brush brush = new SolidBrush(color);
        try { e.Graphics.FillRectangle(brush, rc); }
        finally { if (brush != null) brush.Dispose(); }
      }
      // Draw triangle showing pure color with no opacity
      if (color.A < 255 && color.A > 0)
      {
        // The upper-right triangle shows the color at full opacity beside the blended lower-left
        // half.
        Color opaqueColor = Color.FromArgb(255, color);
        Brush brush = new SolidBrush(opaqueColor);
        try
        {
          g.FillPolygon(brush, new Point[] {
            new Point(rc.X, rc.Y),
            new Point(rc.X + rc.Width, rc.Y),
            new Point(rc.X + rc.Width, rc.Y + rc.Height),
          });
        }
        finally { if (brush != null) brush.Dispose(); }
      }
      e.Graphics.DrawRectangle(SystemPens.GrayText, rc);

      // Draw arrow
      if (Mode == PickerModes.DropDown)
      {
        // The arrow area runs from splitPos to the right margin and keeps the inset top and
        // height.
        rc.X = splitPos;
        rc.Width = ClientRectangle.Width - rc.X - margins;
        DrawArrow(e.Graphics, new SolidBrush(SystemColors.ControlText), rc);
      }
      else if (Mode == PickerModes.Split)
      {
        // A dark line followed by a light line draws an etched divider just left of splitPos.
        e.Graphics.DrawLine(SystemPens.ControlDark, splitPos - 1, rc.Top, splitPos - 1, rc.Bottom);
        e.Graphics.DrawLine(SystemPens.ControlLightLight, splitPos, rc.Top, splitPos, rc.Bottom);
        rc.X = splitPos;
        rc.Width = ClientRectangle.Width - rc.X - margins;
        DrawArrow(e.Graphics, new SolidBrush(SystemColors.ControlText), rc);
      }

      base.OnPaint(e);
    }

    protected override void OnMouseEnter(EventArgs e)
    {
      base.OnMouseEnter(e);
      Invalidate();
    }
    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      Invalidate();
    }
    protected override void OnMouseDown(MouseEventArgs e)
    {
      Size dragSize = SystemInformation.DragSize;
      // Dragging starts only after the pointer leaves this system-sized box, so small jitters
      // during a click do not start a drag.
      dragBox = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
      Focus();
    }
    protected override void OnMouseUp(MouseEventArgs e)
    {
      if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
        DoAction(e.X >= splitPos);
      mousePress = false;
      Invalidate();
    }
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);

      if ((e.Button & MouseButtons.Left) == MouseButtons.Left && dragBox != Rectangle.Empty && !dragBox.Contains(e.X, e.Y))
      {
        // Clearing the box first stops further mouse moves from starting a second drag.
        dragBox = Rectangle.Empty;
        DataObject d = new DataObject();
        // The Color object lets other pickers take the exact value, and the hex string serves
        // text-only targets.
        d.SetData(typeof(Color), Color);
        d.SetData(typeof(string), ConvertColorToString(Color));
        Invalidate();
        var effect = DoDragDrop(d, DragDropEffects.All);
      }
    }
    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
      // Space and Return act like a click on the swatch part, and Down like a click on the arrow.
      if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return) DoAction(false);
      if (e.KeyCode == Keys.Down) DoAction(true);
      if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
      {
        string str = Clipboard.GetText();
        if (!string.IsNullOrEmpty(str))
        {
          Color color;
          if (TryConvertStringToColor(str, out color))
            Color = color;
        }
      }
      if (e.KeyCode == Keys.C && e.Modifiers == Keys.Control)
      {
        // Copies hex without a '#', e.g. opaque red becomes "ff0000".
        Clipboard.Clear();
        Clipboard.SetText(ConvertColorToString(Color));
      }
    }

    bool TryConvertStringToColor(string str, out Color color)
    {
      // TrimStart removes every leading '#', not just one.
      if (str.StartsWith("#"))
        str = str.TrimStart(new char[] { '#' });

      string a = null;
      string r = null;
      string g = null;
      string b = null;

      // Six digits are read as opaque RRGGBB and eight as AARRGGBB, e.g. "#80FF0000" gives A=128,
      // R=255, G=0, B=0. Any other length leaves the parts null and the parse fails.
      if (str.Length == 6)
      {
        a = "ff";
        r = str.Substring(0, 2);
        g = str.Substring(2, 2);
        b = str.Substring(4, 2);
      }

      if (str.Length == 8)
      {
        a = str.Substring(0, 2);
        r = str.Substring(2, 2);
        g = str.Substring(4, 2);
        b = str.Substring(6, 2);
      }

      try
      {
        // Convert.ToInt32 with base 16 throws on non-hex digits; the catch turns that into a
        // failed parse.
        if (!string.IsNullOrEmpty(a) && !string.IsNullOrEmpty(r) && !string.IsNullOrEmpty(g) && !string.IsNullOrEmpty(b))
        {
          color = Color.FromArgb(
            Convert.ToInt32(a, 16),
            Convert.ToInt32(r, 16),
            Convert.ToInt32(g, 16),
            Convert.ToInt32(b, 16));
          return true;
        }
      }
      catch
      {
        // fail by not returning valid color
      }

      // The out value must be assigned on failure, and callers ignore it when false is returned.
      color = Color.Black;
      return false;
    }

    private string ConvertColorToString(Color color, bool addHashmark = false)
    {
      string prefixHashmark = (addHashmark ? "#" : string.Empty);
      // Alpha is omitted when opaque, so the output is 6 or 8 lowercase hex digits in the order
      // the parser expects; A=128 red gives "80ff0000".
      string alpha = (color.A >= 255 ? string.Empty : Convert.ToString(color.A, 16).PadLeft(2, '0'));
      string red = Convert.ToString(color.R, 16).PadLeft(2, '0');
      string grn = Convert.ToString(color.G, 16).PadLeft(2, '0');
      string blu = Convert.ToString(color.B, 16).PadLeft(2, '0');
      return prefixHashmark + alpha + red + grn + blu;
    }

    protected override void OnDragOver(DragEventArgs args)
    {
      base.OnDragOver(args);
      // A drag is accepted as Copy only when it carries a Color or a string that parses as hex;
      // otherwise it is refused.
      if (args.Data.GetDataPresent(typeof(System.Drawing.Color)))
      {
        args.Effect = DragDropEffects.Copy;
      }
      else
      {
        if (args.Data.GetDataPresent(typeof(string)))
        {
          string str = (args.Data.GetData(typeof(string)) as string);
          if (!string.IsNullOrEmpty(str))
          {
            Color color;
            if (TryConvertStringToColor(str, out color))
            {
              args.Effect = DragDropEffects.Copy;
              return;
            }
          }
        }
        args.Effect = DragDropEffects.None;
      }
    }

    protected override void OnDragDrop(DragEventArgs args)
    {
      base.OnDragDrop(args);
      // A Color payload takes priority over text, matching the order in OnDragOver.
      if (args.Data.GetDataPresent(typeof(System.Drawing.Color)))
      {
        Color color = (Color)args.Data.GetData(typeof(System.Drawing.Color));
        Color = color;
      }
      else
      {
        if (args.Data.GetDataPresent(typeof(string)))
        {
          string str = (args.Data.GetData(typeof(string)) as string);
          if (!string.IsNullOrEmpty(str))
          {
            Color color;
            if (TryConvertStringToColor(str, out color))
            {
              Color = color;
            }
          }
        }
      }
    }

    protected override void OnGiveFeedback(GiveFeedbackEventArgs args)
    {
      args.UseDefaultCursors = true;
    }

    protected override void OnQueryContinueDrag(QueryContinueDragEventArgs args)
    {
      if (args.EscapePressed)
      {
        // Escape aborts a drag started from this control.
        args.Action = DragAction.Cancel;
      }
    }
    #endregion
    #region Painting

    /// <summary>
    /// Draws a small downward arrow centred in rect as rows 5, 3 and 1 pixels wide.
    /// </summary>
    protected void DrawArrow(Graphics g, Brush brush, Rectangle rect)
    {
      int cx = rect.Left + (rect.Width / 2);
      int cy = rect.Top + (rect.Height / 2);
      using (Pen pen = new Pen(brush))
      {
        g.DrawLine(pen, cx - 2, cy - 1, cx + 2, cy - 1);
        g.DrawLine(pen, cx - 1, cy, cx + 1, cy);
      }
      g.FillRectangle(brush, cx, cy + 1, 1, 1);
    }

    #endregion
    #region Helper Methods

    /// <summary>
    /// ButtonOnly never opens the popup, DropDown always does, and Split opens it only for
    /// arrow-side actions.
    /// </summary>
    private void DoAction(bool isSplit)
    {
      bool showDropDown;

      // Determine whether or not the dropdown should be shown
      if (Mode == PickerModes.ButtonOnly)
        showDropDown = false;
      else if (Mode == PickerModes.DropDown)
        showDropDown = true;
      else
        showDropDown = isSplit;

      if (showDropDown)
      {
        // Initialize the dropdown if needed
        if (dropDown == null)
        {
          dropDown = new ColorDropDown(color);
          dropDown.Closed += new ToolStripDropDownClosedEventHandler(DropDown_Closed);
          dropDown.Panel.ColorAccepted += new EventHandler(ColorPanel_ColorAccepted);
        }

        // Show/hide the color dropdown
        if (dropDown.Visible)
          dropDown.Close();
        else
        {
          // Marks the owner floating form to stay active before the popup takes focus;
          // DropDown_Closed clears it.
          SetKeepActiveOnOwnerForm(true);
          // The popup is placed at the control's lower-left corner, overlapping its bottom pixel.
          dropDown.Show(this, 1, Height - 1);
        }
      }
      else
      {
        // A press that opens nothing is still shown as pressed until mouse up clears it.
        mousePress = true;
      }

      Invalidate();
    }

    private void SetKeepActiveOnOwnerForm(bool keepActive)
    {
      // Only an owner form of type FloatingFormBase has the flag; other forms are left untouched.
      FloatingFormBase ffb = OwnerForm as FloatingFormBase;
      if (ffb != null) ffb.KeepActive = keepActive;
    }

    #endregion

    #region ITranslatable Members

    public void Translate()
    {
      // Only an already created dropdown has text to translate.
      if (dropDown != null) dropDown.Panel.Translate();
    }

    #endregion
  }
}
