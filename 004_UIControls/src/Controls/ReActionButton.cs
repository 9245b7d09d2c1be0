/*
 * Draws a custom answer button with an image, a bold caption, body text and two optional
 * right-hand zones: an apply-for-similar area and a sub-items arrow that opens a drop-down of
 * further answers. SetInfo stores a ReActionButtonInfo, rebuilds the drop-down from its SubItems
 * and copies its image and texts in through Translate. OnLayout calls RecalculatePositions, which
 * measures the texts, sets the control height and fills textRect, subItemsRect and
 * applyForSimilarRect. Painting and mouse handling then read those rectangles. Clicks, and answers
 * picked in the drop-down, leave through the Answered event with an apply-for-similar flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Engine;
using Engine.Tasks.Problems;
using Resources;
using UIControls.Operation.ProblemHandling;
using UIControls.FloatingForm;

namespace UIControls.Controls
{
  public class ReActionButton:Control, IAnswerSourceControl, ITranslatable
  {
    #region Members
    /// <summary>
    /// Source of the answer, sub-items, apply-for-similar flag and display texts; while null, the
    /// button reports no answer and hides both right-hand zones.
    /// </summary>
    private ReActionButtonInfo cachedInfo = null;
    #endregion

    #region Properties
    #region Action
    public AnswerAction Answer
    {
      // Falls back to AnswerActions.None until SetInfo supplies info.
      get { return (cachedInfo == null) ? AnswerActions.None : cachedInfo.AnswerAction; }
    }
    #endregion

    #region Events
    public event EventHandler<AnswerEventArgs> Answered;
    /// <summary>
    /// Every answer, whether from a click on this button or from a drop-down item, is raised
    /// through here, so listeners always see this button as the sender.
    /// </summary>
    private void RaiseAnswered(AnswerAction answer, bool applyForSimilar=false)
    {
      if (Answered != null)
        Answered(this, new AnswerEventArgs(answer, applyForSimilar));
    }

    public event EventHandler CaptionChanged;
    public event EventHandler TextWidthLimitChanged;
    public event EventHandler ImageWidthLimitChanged;
    public event EventHandler ImageChanged;
    public event EventHandler IsDefaultChanged;
    #endregion

    #region Caption
    /// <summary>
    /// Area from the image column to the right-hand zones, recomputed by RecalculatePositions;
    /// OnPaint wraps caption and text inside it.
    /// </summary>
    private Rectangle textRect;

    private string caption;
    public string Caption
    {
      get { return caption; }
      set
      {
        if (caption != value)
        {
          caption = value;
          if (CaptionChanged != null)
            CaptionChanged(this, EventArgs.Empty);
          Invalidate();
        }
      }
    }

    private Padding captionMargin = new Padding(3, 5, 3, 2);
    public Padding CaptionMargin
    {
      get { return captionMargin; }
      set { captionMargin = value; Invalidate(); }
    }

    private Font captionFont;
    public Font CaptionFont
    {
      get
      {
        // Built once, one point larger and bold in the control's font family, and kept afterwards,
        // so a later change of Font does not reach it.
        if (captionFont == null)
          captionFont = new Font(this.Font.FontFamily, Font.Size + 1, FontStyle.Bold);
        return captionFont;
      }
    }

    private Padding textMargin = new Padding(3, 2, 3, 5);
    public Padding TextMargin
    {
      get { return textMargin; }
      set { textMargin = value; Invalidate(); }
    }
    #endregion

    #region Width Limits
    /// <summary>
    /// Read nowhere in this class; layout uses imageWidthLimit and the control width instead.
    /// </summary>
    private int textWidthLimit = 200;
    [DefaultValue(200)]
    public int TextWidthLimit
    {
      get { return textWidthLimit; }
      set
      {
        if (textWidthLimit != value)
        {
          textWidthLimit = value;
          if (TextWidthLimitChanged != null)
            TextWidthLimitChanged(this, EventArgs.Empty);
          Invalidate();
        }
      }
    }

    /// <summary>
    /// Width of the left column kept for the image; caption and text always start at this x,
    /// whether or not an image is set.
    /// </summary>
    private int imageWidthLimit = 30;
    [DefaultValue(30)]
    public int ImageWidthLimit
    {
      get { return imageWidthLimit; }
      set
      {
        if (imageWidthLimit != value)
        {
          imageWidthLimit = value;
          if (ImageWidthLimitChanged != null)
            ImageWidthLimitChanged(this, EventArgs.Empty);
          Invalidate();
        }
      }
    }
    #endregion

    #region Image
    private Image image;
    public Image Image
    {
      get { return image; }
      set
      {
        if (image != value)
        {
          image = value;
          if (ImageChanged != null)
            ImageChanged(this, EventArgs.Empty);
          Invalidate();
        }
      }
    }

    private Padding imageMargin = new Padding(5);
    public Padding ImageMargin
    {
      get { return imageMargin; }
      set { imageMargin = value; Invalidate(); }
    }
    #endregion

    #region Sub-Items
    /// <summary>
    /// Right-edge rectangle for the drop-down arrow, or Rectangle.Empty when there are no
    /// sub-items, so hit tests on it return false.
    /// </summary>
    private Rectangle subItemsRect;

    public bool HasSubItems
    {
      get
      {
        if (cachedInfo == null)
          return false;
        else
          return (cachedInfo.SubItems != null) && (cachedInfo.SubItems.Count > 0);
      }
    }

    private int subItemsWidth = 20;
    public int SubItemsWidth
    {
      get { return subItemsWidth; }
      set { if (subItemsWidth != value) { subItemsWidth = value; Invalidate(); } }
    }

    private Color subItemsColor = Color.LightSteelBlue;
    public Color SubItemsColor
    {
      get { return subItemsColor; }
      set { if (subItemsColor != value) { subItemsColor = value; Invalidate(); } }
    }
    #endregion

    #region Apply for similar
    /// <summary>
    /// Rectangle just left of the sub-items zone, or Rectangle.Empty when the info hides
    /// apply-for-similar.
    /// </summary>
    private Rectangle applyForSimilarRect;

    public bool DisplayApplyForSimilar
    {
      get { return (cachedInfo != null) && cachedInfo.DisplayApplyForSimilar; }
    }

    private Color applyForSimilarColor = Color.LimeGreen;
    public Color ApplyForSimilarColor
    {
      get { return applyForSimilarColor; }
      set { if (applyForSimilarColor != value) { applyForSimilarColor = value; Invalidate(); } }
    }

    private int applyForSimilarWidth = 45;
    public int ApplyForSimilarWidth
    {
      get { return applyForSimilarWidth; }
      set { if (applyForSimilarWidth != value) { applyForSimilarWidth = value; Invalidate(); } }
    }
    #endregion

    #region IsDefault
    private bool isDefault = false;
    [DefaultValue(false)]
    public bool IsDefault
    {
      get { return isDefault; }
      set
      {
        if (isDefault != value)
        {
          isDefault = value;
          if (IsDefaultChanged != null)
            IsDefaultChanged(this, EventArgs.Empty);
          Invalidate();
        }
      }
    }
    #endregion

    #region Appearance
    private FloatingFormAppearance appearance;
    /// <summary>
    /// Created on first use from FloatingFormAppearance.Get() and then reused for all background
    /// and text colours.
    /// </summary>
    protected FloatingFormAppearance Appearance
    {
      get
      {
        if (appearance == null)
          appearance = FloatingFormAppearance.Get();
        return appearance;
      }
    }

    private Color mouseOverBGColor = Color.LightSteelBlue;
    public Color MouseOverBGColor
    {
      get { return mouseOverBGColor; }
      set
      {
        if (mouseOverBGColor != value)
        {
          mouseOverBGColor = value;
          Invalidate();
        }
      }
    }
    #endregion
    #endregion

    #region Construction
    public ReActionButton()
    {
      // UserPaint with AllPaintingInWmPaint and double buffering lets both paint overrides draw
      // without flicker, and ResizeRedraw repaints on every resize.
      SetStyle(
        ControlStyles.AllPaintingInWmPaint |
        ControlStyles.UserPaint |
        ControlStyles.ResizeRedraw |
        ControlStyles.OptimizedDoubleBuffer
        , true);
      DoubleBuffered = true;
      // Starts at the same 45 pixels as minimumHeight; RecalculatePositions then sets the real
      // height on layout.
      Height = 45;
    }
    #endregion

    #region Overrides
    private int minimumHeight = 45;
    /// <summary>
    /// Picks the normal, hover or pressed colour pair, then paints a vertical gradient strip over
    /// the top of a background cleared to the second colour, draws the border, and then both
    /// right-hand zones.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs pevent)
    {
      Graphics g = pevent.Graphics;

      bool ddVisible = (dropDown != null) && dropDown.Visible;
      // An open drop-down keeps the hover look even after the pointer has moved onto the
      // drop-down.
      bool isMouseOver = IsMouseOver() ? true : ddVisible;

      FloatingFormAppearance fap = Appearance;
      Color clr1 = fap.AnswerButtonBackColor1;
      Color clr2 = fap.AnswerButtonBackColor2;
      if (Enabled)
      {
        if (isMouseOver)
        {
          clr1 = fap.AnswerButtonMOBackColor1;
          clr2 = fap.AnswerButtonMOBackColor2;
        }
        // Checked after hover, so the pressed colours win when both hold; a disabled button keeps
        // the normal pair.
        if (isMouseDown)
        {
          clr1 = fap.AnswerButtonPressedBackColor1;
          clr2 = fap.AnswerButtonPressedBackColor2;
        }
      }

      // Draw main control background and borders
      g.Clear(clr2);
      int w = Width;
      int h = Height;
      // The gradient covers a third of the height, capped at 20 pixels; at the default 45 that is
      // 15 pixels.
      int lh = Math.Min(20, h / 3);
      using (LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, lh), clr1, clr2))
        g.FillRectangle(brush, 0, 0, w, lh);

      using (Pen pen = new Pen(fap.AnswerButtonBorderColor))
        g.DrawRectangle(pen, 0, 0, w - 1, h - 1);

      // Draw sub-items rectangle
      DrawSubItemsRect(g);

      // Draw apply-for-similar rectangle
      DrawApplyForSimilarRect(g);
    }

    /// <summary>
    /// Highlights the arrow zone only while it is hovered or its drop-down is open; otherwise the
    /// arrow image painted in OnPaint stands on the main background.
    /// </summary>
    private void DrawSubItemsRect(Graphics g)
    {
      if ((g == null) || (!HasSubItems))
        return;

      bool ddVisible = (dropDown != null) && dropDown.Visible;
      bool isMouseOver = IsMouseOver() ? true : ddVisible;

      if (Enabled && isMouseOver && (isMouseOverSubItems || ddVisible))
      {
        FloatingFormAppearance fap = Appearance;
        Color fclr = fap.AnswerButtonMOSubItemsMOBackColor1;
        Color bclr = fap.AnswerButtonMOSubItemsMOBackColor2;
        // Inset by one pixel at top and bottom and one on the right so the fill stays inside the
        // outer border.
        Rectangle clientRect = new Rectangle(subItemsRect.X, subItemsRect.Y + 1, subItemsRect.Width - 1, subItemsRect.Height - 2);
        using (SolidBrush brush = new SolidBrush(bclr))
          g.FillRectangle(brush, clientRect);

        int lh = Math.Min(20, clientRect.Height / 3);
        Rectangle lrect = new Rectangle(clientRect.X, clientRect.Y, clientRect.Width, lh);
        using (LinearGradientBrush brush = new LinearGradientBrush(lrect, fclr, bclr, LinearGradientMode.Vertical))
          g.FillRectangle(brush, lrect);
      }
    }

    /// <summary>
    /// Fills the apply-for-similar zone with a gradient strip over a solid colour and borders it,
    /// with colours by state: normal, button hovered, zone hovered, or zone hovered and pressed.
    /// </summary>
    private void DrawApplyForSimilarRect(Graphics g)
    {
      if ((g == null) || (!DisplayApplyForSimilar))
        return;

      Rectangle clientRect = new Rectangle(
        applyForSimilarRect.X,
        applyForSimilarRect.Y,
        applyForSimilarRect.Width - 1,
        applyForSimilarRect.Height - 1);

      Rectangle applyAllRect = new Rectangle(
        applyForSimilarRect.X,
        applyForSimilarRect.Y + 1,
        applyForSimilarRect.Width - 1,
        applyForSimilarRect.Height - 2);

      bool ddVisible = (dropDown != null) && dropDown.Visible;
      bool isMouseOver = IsMouseOver() ? true : ddVisible;

      FloatingFormAppearance fap = Appearance;
      Color fclr = fap.AnswerButtonApplyAllBackColor1;
      Color bclr = fap.AnswerButtonApplyAllBackColor2;
      if (isMouseOver)
      {
        fclr = (isMouseOverA4S) ? fap.AnswerButtonMOApplyAllMOBackColor1 : fap.AnswerButtonMOApplyAllBackColor1;
        bclr = (isMouseOverA4S) ? fap.AnswerButtonMOApplyAllMOBackColor2 : fap.AnswerButtonMOApplyAllBackColor2;
        if (isMouseOverA4S && isMouseDown)
        {
          fclr = fap.AnswerButtonMOApplyAllPressedBackColor1;
          bclr = fap.AnswerButtonMOApplyAllPressedBackColor2;
        }
      }
      // A disabled button always shows the zone-hovered colours, whatever the mouse state.
      if (!Enabled)
      {
        fclr = fap.AnswerButtonMOApplyAllMOBackColor1;
        bclr = fap.AnswerButtonMOApplyAllMOBackColor2;
      }

      // Draw main rectangle
      using (SolidBrush brush = new SolidBrush(bclr))
        g.FillRectangle(brush, applyAllRect);

      int lh = Math.Min(20, applyAllRect.Height / 3);
      Rectangle lrect = new Rectangle(applyAllRect.X, applyAllRect.Y, applyAllRect.Width, lh);
      using (LinearGradientBrush brush = new LinearGradientBrush(lrect, fclr, bclr, LinearGradientMode.Vertical))
        g.FillRectangle(brush, lrect);

      using (Pen pen = new Pen(fap.AnswerButtonBorderColor))
        g.DrawRectangle(pen, clientRect);
    }

    /// <summary>
    /// Draws foreground content; every item shifts 2 pixels right and down while pressed, for a
    /// pushed look, and the apply-for-similar icon shifts only when the press began over its zone.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      Graphics g = e.Graphics;
      FloatingFormAppearance fap = Appearance;
      
      // Draw Image
      int w;
      int ix = 0, iy = 0;
      if (image != null)
      {
        ix = imageMargin.Left + (isMouseDown ? 2 : 0);
        iy = imageMargin.Top + (isMouseDown ? 2 : 0);
        if (Enabled)
          g.DrawImage(image, ix, iy);
        else
          ControlPaint.DrawImageDisabled(g, image, ix, iy, Color.Transparent);
      }

      // Draw Caption
      ix = imageWidthLimit + (isMouseDown ? 2 : 0);
      iy = (isMouseDown ? 2 : 0);
      TextFormatFlags flags = TextFormatFlags.WordBreak;
      if (!String.IsNullOrEmpty(caption))
      {
        ix += captionMargin.Left;
        iy += captionMargin.Top;
        // Wrap width is the text column minus the caption's side margins, the same width
        // RecalculatePositions used to measure the height.
        w = textRect.Width - captionMargin.Horizontal;
        SizeF dim = TextRenderer.MeasureText(g, caption, captionFont, new Size(w, textRect.Height), flags);
        if (Enabled)
          TextRenderer.DrawText(g, caption, CaptionFont, new Rectangle(ix, iy, w, textRect.Height), fap.AnswerButtonTextColor, flags);
        else
          ControlPaint.DrawStringDisabled(g, caption, captionFont, Color.Transparent, new Rectangle(ix, iy, w, textRect.Height), flags);
        // Moves below the measured caption plus its bottom margin so the body text starts under
        // it, and returns x to the column start so textMargin.Left applies from the same base.
        iy += (int)dim.Height + captionMargin.Bottom;
        ix -= captionMargin.Left;
      }

      // Draw Text
      if (!String.IsNullOrEmpty(Text))
      {
        ix += textMargin.Left;
        iy += textMargin.Top;
        w = textRect.Width - textMargin.Horizontal;
        if (Enabled)
          TextRenderer.DrawText(g, Text, Font, new Rectangle(ix, iy, w, textRect.Height), fap.AnswerButtonTextColor, flags);
        else
          ControlPaint.DrawStringDisabled(g, Text, Font, Color.Transparent, new Rectangle(ix, iy, w, textRect.Height), flags);
      }

      // Draw Apply for Similar
      if (DisplayApplyForSimilar)
      {
        Rectangle clientRect = applyForSimilarRect;
        Image aImage = Resources.Images.ApplyForSimilar_32;
        int mdOfs = ((isMouseOverA4S && isMouseDown) ? 2 : 0);
        // Centres the icon horizontally in the zone and vertically in the whole control.
        Point aPoint = new Point(clientRect.X + applyForSimilarWidth / 2 - aImage.Width / 2 + mdOfs, Height / 2 - aImage.Height / 2 + mdOfs);
        g.DrawImage(aImage, aPoint);
      }

      // Draw Sub-Items
      if (HasSubItems)
      {
        g.DrawImage(Resources.Images.SubItems_45, subItemsRect);
      }
    }

    protected override void OnMouseEnter(EventArgs e)
    {
      base.OnMouseEnter(e);
      Invalidate();

      // Enter and leave both re-check whether the pointer is on the arrow zone, opening or closing
      // the drop-down on a change.
      ShowSubMenu();
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      Invalidate();

      ShowSubMenu();
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      // A press on the arrow zone does not show the pressed look.
      if (!isMouseOverSubItems)
        isMouseDown = true;
      Invalidate();
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      isMouseDown = false;
      Invalidate();
    }

    private bool isMouseDown = false;
    private bool isMouseOverSubItems = false;
    private bool isMouseOverA4S = false;
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);

      ShowSubMenu();

      bool isOver = isMouseOverA4S;
      // Hover state of the apply-for-similar zone; the control repaints only when it changes, not
      // on every move.
      isMouseOverA4S = DisplayApplyForSimilar ? IsMouseOver(applyForSimilarRect) : false;
      if (isOver != isMouseOverA4S)
        Invalidate();
    }

    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);

      // Clicks on the arrow zone open nothing and answer nothing; answers from there come only
      // through the drop-down items.
      if (isMouseOverSubItems)
        return;

      // The apply-for-similar flag is true only when the click landed inside that zone.
      RaiseAnswered(Answer, isMouseOverA4S);
    }

    /// <summary>
    /// Guards RecalculatePositions against re-entry, since assigning Height inside it can start
    /// another layout pass while the first is still running.
    /// </summary>
    bool FLAG_AllowRecalculate = true;
    protected override void OnLayout(LayoutEventArgs levent)
    {
      RecalculatePositions();
      base.OnLayout(levent);
    }

    /// <summary>
    /// Example with width 300, both zones shown, defaults and no Padding: text width is 300 - 20 -
    /// 45 - 30 = 205, the caption is measured at 199 wide, and a 17-pixel caption with 15-pixel
    /// text gives max(45, 17 + 7 + 15 + 7) = 46 as the height.
    /// </summary>
    private void RecalculatePositions()
    {
      if (!FLAG_AllowRecalculate)
        return;

      FLAG_AllowRecalculate = false;
      // Recalculate positions
      int aswaWidth = DisplayApplyForSimilar ? applyForSimilarWidth : 0;
      int sisWidth = HasSubItems ? subItemsWidth : 0;
      int txtWidth = Width - sisWidth - aswaWidth - imageWidthLimit - Padding.Horizontal;
      Size reqSize = new Size(txtWidth - captionMargin.Horizontal, 1000);
      SizeF capDim = TextRenderer.MeasureText(caption, CaptionFont, reqSize, TextFormatFlags.WordBreak);
      reqSize = new Size(txtWidth - textMargin.Horizontal, 1000);
      SizeF txtDim = TextRenderer.MeasureText(Text, Font, reqSize, TextFormatFlags.WordBreak);
      // Set sizes, make sure that minimum height is kept:
      int elHeight = Math.Max(minimumHeight, (int)capDim.Height + captionMargin.Vertical + (int)txtDim.Height + textMargin.Vertical);
      textRect = new Rectangle(imageWidthLimit, 0, txtWidth, elHeight);
      // With that width the arrow zone starts at x 280 and the apply-for-similar zone at 300 - 20
      // - 45 = 235, all as tall as the control.
      subItemsRect = HasSubItems ? new Rectangle(Width - sisWidth, 0, sisWidth, elHeight) : Rectangle.Empty;
      applyForSimilarRect = DisplayApplyForSimilar ?
        new Rectangle(Width - sisWidth - aswaWidth - Padding.Right, 0, aswaWidth, elHeight) : Rectangle.Empty;

      // Set control size, but only vertically
      Height = elHeight;
      FLAG_AllowRecalculate = true;
    }

    private bool IsMouseOver()
    {
      // Converts the screen mouse position to client coordinates and tests it against the whole
      // control, independent of mouse events.
      Point pt = PointToClient(Control.MousePosition);
      if ((pt.X >= 0) && (pt.Y >= 0) && (pt.X < Width) && (pt.Y < Height))
        return true;
      else
        return false;
    }

    private bool IsMouseOver(Rectangle rect)
    {
      if (rect.IsEmpty)
        return false;
      else
      {
        Point pt = PointToClient(Control.MousePosition);
        return rect.Contains(pt);
      }
    }

    private bool IsMouseOverSubItemsDD()
    {
      // The drop-down's Bounds are compared with the screen-space mouse position directly, without
      // conversion.
      return (dropDown != null) ? dropDown.Bounds.Contains(Control.MousePosition) : false;
    }

    public bool IsMouseOverApply4Similar()
    {
      return isMouseOverA4S;
    }
    #endregion

    #region IAnswerSourceControl implementation
    /// <summary>
    /// Rebuilds only when given a different info instance; passing the same object again does
    /// nothing, and the problem is used only to build the drop-down items.
    /// </summary>
    public void SetInfo(ReActionButtonInfo info, ProblemDescription problem)
    {
      if (cachedInfo != info)
      {
        cachedInfo = info;
        BuildContextMenu(problem);
        Translate();
      }
    }

    public void Reset()
    {
    }
    #endregion

    #region Context menu
    /// <summary>
    /// Detaches SubMenuAnswered from the old items before clearing them, so discarded items no
    /// longer reach this button. Without sub-items the drop-down is dropped; otherwise it is
    /// created once and refilled.
    /// </summary>
    private void BuildContextMenu(ProblemDescription problem)
    {
      if (dropDown != null)
      {
        foreach (ToolStripItem item in dropDown.Items)
        {
          ToolStripAnswerItem ansItem = item as ToolStripAnswerItem;
          if (ansItem != null)
            ansItem.Answered -= SubMenuAnswered;
        }
        dropDown.Items.Clear();
      }
      if (!HasSubItems)
      {
        if (dropDown != null)
        {
          dropDown.MouseLeave -= MouseLeftSubMenus;
          dropDown = null;
        }
        return;
      }

      if (dropDown == null)
      {
        dropDown = new ToolStripDropDown();
        dropDown.AutoSize = false;
        // AutoClose is off, so closing is left to ShowSubMenu, MouseLeftSubMenus and
        // SubMenuAnswered.
        dropDown.AutoClose = false;
        dropDown.Width = 300;
        dropDown.Padding = new Padding(2);
        dropDown.MouseLeave += MouseLeftSubMenus;
      }
      // Items fill the 300-pixel width minus the 2-pixel padding on each side, giving 296.
      int h = 0, w = dropDown.Width - dropDown.Padding.Horizontal;
      foreach (ReActionButtonInfo info in cachedInfo.SubItems)
      {
        ToolStripAnswerItem item = new ToolStripAnswerItem(info, problem);
        item.Answered += SubMenuAnswered;
        item.Width = w;
        dropDown.Items.Add(item);
        h += item.Height + item.Margin.Vertical;
      }
      // Height is the sum of item heights and margins plus padding; three 40-pixel items with
      // 2-pixel vertical margins give 126 + 4 = 130.
      dropDown.Size = new Size(dropDown.Width, h + dropDown.Padding.Vertical);
    }
    private ToolStripDropDown dropDown;

    /// <summary>
    /// Acts only when hover over the arrow zone changes: it opens the drop-down at the button's
    /// right edge while the pointer is on the zone or the drop-down, and closes it otherwise.
    /// </summary>
    private void ShowSubMenu()
    {
      bool isOver = isMouseOverSubItems;
      isMouseOverSubItems = HasSubItems ? IsMouseOver(subItemsRect) : false;
      if (isOver != isMouseOverSubItems)
      {
        Invalidate();
        bool isOverDD = IsMouseOverSubItemsDD();
        if (isMouseOverSubItems || isOverDD)
        {
          dropDown.Show(this, new Point(Width, 0), ToolStripDropDownDirection.Right);
          // When opened from the arrow zone rather than with the pointer already on the drop-down,
          // it also asks the drop-down to select its next control.
          if (!isOverDD)
            dropDown.SelectNextControl(this, true, true, false, true);
        }
        else
          dropDown.Close();
      }
    }
    #endregion

    /// <summary>
    /// Closes the drop-down, then forwards the sub-item's answer and its own apply-for-similar
    /// flag, not this button's.
    /// </summary>
    private void SubMenuAnswered(object sender, AnswerEventArgs args)
    {
      if (dropDown == null)
        return;
      dropDown.Close();
      ToolStripAnswerItem ansItem = sender as ToolStripAnswerItem;
      if (ansItem != null)
        RaiseAnswered(args.Answer, args.SetApplyForSimilar);
    }

    /// <summary>
    /// Leaving the drop-down back onto the arrow zone keeps it open and focuses the button; leaving
    /// anywhere else closes it.
    /// </summary>
    private void MouseLeftSubMenus(object sender, EventArgs args)
    {
      if (IsMouseOver(subItemsRect))
        Focus();
      else
      {
        if (dropDown != null)
          dropDown.Close();
      }
      Invalidate();
    }

    #region ITranslatable Members

    /// <summary>
    /// Does nothing in design mode. It writes the image and caption backing fields directly, so
    /// ImageChanged and CaptionChanged are not raised here, while Text goes through the Control
    /// property.
    /// </summary>
    public void Translate()
    {
      if (ResourceHQ.DesignMode) return;

      if (cachedInfo != null)
      {
        image = cachedInfo.Image;
        Text = cachedInfo.Text;
        caption = cachedInfo.Caption;
      }
    }

    #endregion
  }
}
