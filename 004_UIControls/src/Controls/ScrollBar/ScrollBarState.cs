/*
 * Holds the layout and interaction state of a vertical scroll bar and draws it. Changing the
 * bounds, range, side-button or minimum-slider-length properties marks the state dirty.
 * RenderVScrollBar first decides whether side buttons are shown. Only when the state is dirty does
 * it recompute the button rectangles, the slider track and the pixels-per-value scale. On every
 * call it places the slider from ValueMin and ValueMax, then hands drawing to a renderer obtained
 * from a service. ChangeMouseStates updates the hover and click flags, and GetValueForPoint maps a
 * y coordinate back to a value using the scale from the last render.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Engine.Tools;


namespace UIControls.Controls.ScrollBar {
  public class ScrollBarState {
    private Rectangle bounds;
    private int minimumSliderLength;
    private int minimum;
    private int maximum;    
    private Rectangle sliderSpaceBounds;
    /// <summary>
    /// Pixels per value unit: the track height divided by Maximum-Minimum. It is refreshed only
    /// inside Recalculate when dirty, so it holds the value from the last render.
    /// </summary>
    private double scale;

    private List<ScrollBarMarkItemCollector> marks;

    /// <summary>
    /// Tells the next Recalculate to rebuild the button rectangles, the track and the scale.
    /// </summary>
    protected void SetDirty() {
      this.isDirty = true;
    }

    public bool IsVisible { get;set;}
    
    public Rectangle Bounds {
      get { return bounds; }
      set {
        // Assigning an equal rectangle leaves the dirty flag alone, so the layout is not
        // recomputed.
        if ( !bounds.Equals(value) ) {
          bounds = value;
          SetDirty();
        }
      }
    }

    /// <summary>
    /// Displays the little up and down arrows.
    /// </summary>
    public bool HasSideButtons {
      get { return hasSideButtons; }
      set {
        if ( !(hasSideButtons == value)) {
          hasSideButtons = value;
          SetDirty();
        }
      }
    }

    public int MinimumSliderLength {
      get { return minimumSliderLength; }
      set {
        if ( !(minimumSliderLength == value)) {
          minimumSliderLength = value;
          SetDirty();
        }
      }
    }

    public int Minimum {
      get { return minimum; }
      set {
        if ( !(minimum == value)) {
          minimum = value;
          SetDirty();
        }
      }
    }

    public int Maximum { 
      get { return maximum; }
      set {
        if ( !(maximum == value)) {
          maximum = value;
          SetDirty();
        }
      }
    }

    /// <summary>
    /// The visible span of content, in the same units as Minimum and Maximum. These setters do not
    /// mark the state dirty because Recalculate places the slider from them on every render.
    /// </summary>
    public int ValueMin { get; set; }
    public int ValueMax { get; set; }

    /// <summary>
    /// The Bounds of the Button at the top of this control.
    /// </summary>
    public Rectangle MinimumSideButtonBounds { get; private set; }

    /// <summary>
    /// The Bounds of the Button at the bottom of this control.
    /// </summary>
    public Rectangle MaximumSideButtonBounds { get; private set; }

    /// <summary>
    /// The Bounds of the Slider. Enclosing rectangle of the slider, not of this control.
    /// </summary>
    public Rectangle SliderBounds { get; private set; }

    /// <summary>
    /// The Bounds of the space the Slider moves in. 
    /// </summary>
    public Rectangle SliderSpaceBounds {
      get { return this.sliderSpaceBounds;  }
    }

    public double Scale {
      get { return this.scale; }
    }

    public int DraggedSliderValueDelta { get; set; }

    /// <summary>
    /// Mouse over this control.
    /// </summary>
    public bool IsMouseOver { get; set; }
      
    public bool IsMouseOverMinButton { get; set; }
      
    public bool IsMouseOverMaxButton { get; set; }
      
    public bool IsMouseOverSlider { get; set; }
      
    public bool IsDraggingSlider { get; set; }
      
    public bool IsClickingMinButton { get; set; }
      
    public bool IsClickingMaxButton { get; set; }

    /// <summary>
    /// Created on first access. HasMarks reads the field directly so that checking does not
    /// allocate a list.
    /// </summary>
    public List<ScrollBarMarkItemCollector> Marks {
      get {
        if ( marks == null ) marks = new List<ScrollBarMarkItemCollector>();
        return marks;
      }
    }

    public bool HasMarks() {
      return marks != null && marks.Count > 0;
    }

    public bool ShowMarks { get; set; }

    bool isDirty = false;
    bool hasSideButtons = true;
    IScrollBarRendererService service = null;

    public ScrollBarState() {
      service = Engine.Services.Get<IScrollBarRendererService>();
    }

    /// <summary>
    /// Every argument defaults to false, so callers pass only the flags that are currently true.
    /// Returns true if any compared flag differs from its previous value. For example, moving from
    /// the slider onto the min button while still over the bar changes two flags and returns true.
    /// </summary>
    public bool ChangeMouseStates(bool isMouseOver         = false,
      bool isMouseOverSlider      = false,
      bool isMouseOverMinButton   = false, bool isMouseOverMaxButton = false,
      bool isDraggingSlider       = false,
      bool isClickingMinButton    = false, bool isClickingMaxButton  = false) {
      bool ret = false;

      ret = ret || IsMouseOver != isMouseOver;
      IsMouseOver = isMouseOver;
      if ( isMouseOver ) {
        ret = ret || IsMouseOverSlider != isMouseOverSlider;
        IsMouseOverSlider = isMouseOverSlider;

        ret = ret || IsMouseOverMinButton != isMouseOverMinButton;
        IsMouseOverMinButton = isMouseOverMinButton;

        ret = ret || IsMouseOverMaxButton != isMouseOverMaxButton;
        IsMouseOverMaxButton = isMouseOverMaxButton;
      }else {
        // When the mouse has left the control, the sub-hover arguments are ignored and the flags
        // are cleared. Clearing them is not counted in the return value.
        IsMouseOverMaxButton = IsMouseOverMinButton = IsMouseOverSlider = false;
      }
      ret = ret || IsDraggingSlider != isDraggingSlider;
      IsDraggingSlider = isDraggingSlider;

      ret = ret || IsClickingMinButton != isClickingMinButton;
      IsClickingMinButton = isClickingMinButton;

      ret = ret || IsClickingMaxButton != isClickingMaxButton;
      IsClickingMaxButton = isClickingMaxButton;

      return ret;
    }

    /// <summary>
    /// Side buttons show when DisplaySideButtons is Yes, or when it is Auto and the bar is at least
    /// three times as tall as it is wide. That test uses integer division, so a 16x47 bar gives 2
    /// and shows no buttons. Any other setting leaves them off. A changed HasSideButtons marks the
    /// state dirty, so the layout block then runs.
    /// </summary>
    private void Recalculate(ScrollBarAppearance appearance) {
      Rectangle r = Bounds;
      // Buttons are square and the slider is as wide as they are: one less than the bar width.
      int        l = r.Width-1; 

      bool b = false;
      if(appearance.DisplaySideButtons==AutoBool.Auto)
        b = r.Width > 0 && r.Height/r.Width >= 3;
      if(appearance.DisplaySideButtons==AutoBool.Yes) 
        b = true;

      HasSideButtons = b;

      if ( isDirty ) {
        if ( HasSideButtons ) {
          MinimumSideButtonBounds = new Rectangle(r.X, r.Y, l, l);
          MaximumSideButtonBounds = new Rectangle(r.X, r.Bottom-l-1, l, l);
        }

        // The track starts below the top button and is shorter by both buttons. For example,
        // Bounds 0,0,16,200 with buttons gives Y 16 and height 200-32-1 = 167.
        sliderSpaceBounds = new Rectangle(Bounds.X, Bounds.Y + (HasSideButtons ? Bounds.Width : 0),
          Bounds.Width - 1, Bounds.Height - (HasSideButtons ? Bounds.Width*2 : 0)-1);
        scale = (double)sliderSpaceBounds.Height/(double) (Maximum-Minimum);
      }
      isDirty = false;

      double len = (ValueMax-ValueMin)*scale;
      int iLen = (int) len;
      // The slider length is truncated, but its top is rounded to the nearest pixel.
      int iTop = SliderSpaceBounds.Y + (int) ( ((double) ValueMin-Minimum)*scale+0.5);

      // A short slider is grown to MinimumSliderLength, and its top moves up by the extra length
      // scaled by where the slider's centre sits in the range. Example: range 0..1000, ValueMin
      // 900, ValueMax 1000, scale 0.167 gives len 16. A minimum of 30 adds 14; the centre 950
      // normalises to 0.95, so iTop moves up 13.
      if ( iLen < MinimumSliderLength ) {
        int lenOffset = MinimumSliderLength-iLen;
        iLen = MinimumSliderLength;
        
        double middle = ValueMin+((ValueMax-ValueMin)/2.0)-Minimum;
        double middleNormalized = middle/(Maximum-Minimum);
        iTop -= (int) ( (lenOffset)*middleNormalized);
      }
      // Trims the slider so it ends at the bottom of the track.
      if ( iTop+iLen > SliderSpaceBounds.Bottom )
        iLen = SliderSpaceBounds.Bottom-iTop;

      SliderBounds = new Rectangle(r.X, iTop, l, iLen );
    }

    /// <summary>
    /// Returns Minimum-1 when the bar is hidden or y lies outside Bounds; x is replaced with a
    /// point inside the bar so only y is tested. It relies on Scale and HasSideButtons from the
    /// last render. Example: scale 0.5, buttons 16 wide, Bounds.Y 0, y=116 gives delta 100 and
    /// value Minimum+200.
    /// </summary>
    public int GetValueForPoint(Point point ) {
      if ( !IsVisible ) return Minimum-1;
      Point fixedX = new Point(Bounds.X+1, point.Y);
      if ( !Bounds.Contains(fixedX)) return Minimum-1;
      var delta = (double) point.Y - Bounds.Y - (HasSideButtons ? Bounds.Width : 0);
      return Minimum+(int) (delta/Scale);
    }

    public void RenderVScrollBar(Graphics g, ScrollBarAppearance appearance ) {
      if ( !IsVisible ) return;
      IScrollBarRenderer renderer = service.Get(appearance.RendererID);

      // Layout must be current before any renderer reads SliderBounds or the button bounds from
      // this state.
      Recalculate(appearance);
      renderer.RenderBackground(g, this, appearance);
      if ( HasSideButtons ) {
        renderer.RenderTopButton(g, this, appearance);
        renderer.RenderBottomButton(g, this, appearance);
      }
      renderer.RenderSlider(g, this, appearance);
      if ( ShowMarks && HasMarks())
        RenderScrollBarMarks(g, appearance);
    }

    /// <summary>
    /// Each visible collector converts its ranges to pixel offsets using the current scale and
    /// minimum. Each range becomes a bar at the collector's X offset and Width, spanning From to To
    /// inclusive below the top of the track.
    /// </summary>
    private void RenderScrollBarMarks(Graphics g, ScrollBarAppearance appearance) {
      double scale = this.Scale;
      Rectangle sliderSpaceBounds = this.SliderSpaceBounds;
      for ( int i = 0; i < Marks.Count; i++ ) {
        ScrollBarMarkItemCollector markCollector = Marks[i];
        if(!markCollector.IsVisible) continue;
        IList<Range<int>> ranges = markCollector.GetScaledParts(scale, this.minimum );
        for ( int markIndex = 0; markIndex < ranges.Count; markIndex++ ) {
          Range<int> markRange = ranges[markIndex];
          Rectangle markRect = new Rectangle(Bounds.X + markCollector.X, sliderSpaceBounds.Y + markRange.From, markCollector.Width, markRange.To-markRange.From+1);
          using ( SolidBrush markBrush = new SolidBrush(markCollector.Color) ) {
            g.FillRectangle(markBrush, markRect);
          }
        }
      }
    }
  }
}
