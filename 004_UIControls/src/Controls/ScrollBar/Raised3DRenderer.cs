using System.Windows.Forms;
using System.Drawing;

namespace UIControls.Controls.ScrollBar {
	/// <summary>
	/// Represents a renderer that draws controls raised in 3D.
	/// </summary>
	class Raised3DRenderer: IScrollBarRenderer {
		internal const string RendererID = "Raised3D";

		/// <summary>
		/// Gets the ID of the renderer.
		/// </summary>
		public string ID {
			get { return RendererID; }
		}

		/// <summary>
		/// Gets the title of the renderer.
		/// </summary>
		public string Title {
			get { 
				// In design mode the ID is returned, so no localized resource lookup is made.
				if( Resources.ResourceHQ.DesignMode )
					return RendererID;
				else
					return Resources.Strings.FileListViewScrollBarAppearanceConfiguration.RendererRaised3D;
			}
		}

		/// <summary>
		/// Renders the background of the scroll bar.
		/// </summary>
		/// <param name="g">The graphics object to draw.</param>
		/// <param name="state">The current scroll bar state.</param>
		/// <param name="appearance">The scroll bar appearance.</param>
		public void RenderBackground( Graphics g, ScrollBarState state, ScrollBarAppearance appearance ) {
			//"background"
			using ( SolidBrush bgBrush = new SolidBrush( state.IsMouseOver ? appearance.BackColorMO : appearance.BackColor ) ) {
				// The whole bar area is filled, using the mouse-over colour while the pointer is
				// anywhere over the bar.
				g.FillRectangle( bgBrush, state.Bounds );
			}
		}

		/// <summary>
		/// Renders the top button of the scroll bar.
		/// </summary>
		/// <param name="g">The graphics object to draw.</param>
		/// <param name="state">The current scroll bar state.</param>
		/// <param name="appearance">The scroll bar appearance.</param>
		public void RenderTopButton( Graphics g, ScrollBarState state, ScrollBarAppearance appearance ) {
			//evaluate the outline rectangle
			Rectangle r = state.MinimumSideButtonBounds;
			// The fill is moved one pixel inside the bounds and shrunk by one; bounds of
			// (0,0,16,16) become (1,1,15,15), which keeps the same right and bottom edges.
			r.X += 1;
			r.Y += 1;
			r.Width -= 1;
			r.Height -= 1;

			//button's background
			using ( SolidBrush b2 = new SolidBrush( state.IsMouseOverMinButton ? appearance.SideButtonMOBackColor : appearance.SideButtonBackColor ) )
				g.FillRectangle( b2, r );

			//evaluate the frame rectangle
			r.Width = r.Height = state.MinimumSideButtonBounds.Width - 2;

			//outer highlight
			Color c = state.IsMouseOverMinButton ? appearance.SideButtonMOBorderColor : appearance.SideButtonBorderColor;
			// The frame is a square sized from the bounds width minus 2, so a 16-wide button gives
			// a 14 by 14 frame starting at (1,1). The lighter pen draws the left and top edges and
			// the darker pen draws the right and bottom edges, which gives the raised look.
			using ( Pen p = new Pen( Helper.GetLighterColor( c, CLighterColor ) ) )
				g.DrawLines( p, new Point[]{ 
					new Point( r.X, r.Bottom ), new Point( r.X, r.Y ), new Point( r.Right, r.Y )
				} );

			//inner highlight
			using ( Pen p = new Pen( Helper.GetDarkerColor( c, CDarkerColor ) ) )
				g.DrawLines( p, new Point[]{ 
					new Point( r.X + 1, r.Bottom ), new Point( r.Right, r.Bottom ), new Point( r.Right, r.Y + 1 )
				} );

			//char
			using ( Font f = new Font( CFontFamily, 8, FontStyle.Regular ) ) {
				SizeF cs = g.MeasureString( "~", f );
				// The glyph is centred horizontally and then shifted right by a tenth of its
				// measured width.
				float x = r.X + ( r.Width - cs.Width ) / 2.0f + cs.Width / 10.0f;
				// The top glyph is centred using half its measured height minus one, while the
				// bottom glyph uses its full height.
				float y = r.Y + ( r.Height - cs.Height / 2 - 1 ) / 2.0f;
				using ( SolidBrush b2 = new SolidBrush( state.IsMouseOverMinButton ? appearance.SideButtonMOForeColor : appearance.SideButtonForeColor ) )
					g.DrawString( "~", f, b2, x, y );
			}
		}

		/// <summary>
		/// Renders the bottom button of the scroll bar.
		/// </summary>
		/// <param name="g">The graphics object to draw.</param>
		/// <param name="state">The current scroll bar state.</param>
		/// <param name="appearance">The scroll bar appearance.</param>
		public void RenderBottomButton( Graphics g, ScrollBarState state, ScrollBarAppearance appearance ) {
			//evaluate the outline rectangle
			Rectangle r = state.MaximumSideButtonBounds;
			r.X += 1;
			r.Y += 1;
			r.Width -= 1;
			r.Height -= 1;

			//button's background
			using ( SolidBrush b2 = new SolidBrush( state.IsMouseOverMaxButton ? appearance.SideButtonMOBackColor : appearance.SideButtonBackColor ) )
				g.FillRectangle( b2, r );

			//evaluate the frame rectangle
			r.Width = r.Height = state.MaximumSideButtonBounds.Width - 2;

			//outer highlight
			Color c = state.IsMouseOverMaxButton ? appearance.SideButtonMOBorderColor : appearance.SideButtonBorderColor;
			// The same lighter outer and darker inner edge scheme as the top button is used, with
			// the max-button hover state.
			using ( Pen p = new Pen( Helper.GetLighterColor( c, CLighterColor ) ) )
				g.DrawLines( p, new Point[]{ 
					new Point( r.X, r.Bottom ), new Point( r.X, r.Y ), new Point( r.Right, r.Y )
				} );

			//inner highlight
			using ( Pen p = new Pen( Helper.GetDarkerColor( c, CDarkerColor ) ) )
				g.DrawLines( p, new Point[]{ 
					new Point( r.X + 1, r.Bottom ), new Point( r.Right, r.Bottom ), new Point( r.Right, r.Y + 1 )
				} );

			//char
			using ( Font f = new Font( CFontFamily, 8, FontStyle.Regular ) ) {
				SizeF cs = g.MeasureString( "\u0080", f );
				float x = r.X + ( r.Width - cs.Width ) / 2.0f + cs.Width / 10.0f;
				float y = r.Y + ( r.Height - cs.Height ) / 2.0f;
				using ( SolidBrush b2 = new SolidBrush( state.IsMouseOverMaxButton ? appearance.SideButtonMOForeColor : appearance.SideButtonForeColor ) )
					g.DrawString( "\u0080", f, b2, x, y );
			}
		}

		/// <summary>
		/// Renders the slider of the scroll bar.
		/// </summary>
		/// <param name="g">The graphics object to draw.</param>
		/// <param name="state">The current scroll bar state.</param>
		/// <param name="appearance">The scroll bar appearance.</param>
		public void RenderSlider( Graphics g, ScrollBarState state, ScrollBarAppearance appearance ) {
			//evaluate the usable rectangle
			Rectangle r = state.SliderBounds;
			r.X += 1;
			r.Width -= 1;
			// The fill grows one pixel taller than the thumb bounds, while the frame below uses
			// the original height.
			r.Height += 1;

			//"background, lower"
			using ( SolidBrush b = new SolidBrush( state.IsMouseOverSlider ? appearance.SliderMOBackColor : appearance.SliderBackColor ) ) {
				g.FillRectangle( b, r );
			}

			//evaluate the frame rectangle
			r.Width = state.SliderBounds.Width - 2;
			// The frame is two pixels narrower than the thumb bounds and starts at the shifted X
			// position.
			r.Height = state.SliderBounds.Height;

			//outer highlight
			Color c = state.IsMouseOverSlider ? appearance.SliderMOBorderColor : appearance.SliderBorderColor;
			using ( Pen p = new Pen( Helper.GetLighterColor( c, CLighterColor ) ) )
				g.DrawLines( p, new Point[]{ 
					new Point( r.X, r.Bottom ), new Point( r.X, r.Y ), new Point( r.Right, r.Y )
				} );

			//inner highlight
			using ( Pen p = new Pen( Helper.GetDarkerColor( c, CDarkerColor ) ) )
				g.DrawLines( p, new Point[]{ 
					new Point( r.X + 1, r.Bottom ), new Point( r.Right, r.Bottom ), new Point( r.Right, r.Y + 1 )
				} );
		}

		/// <summary>
		/// The button glyphs are characters drawn in this symbol font at 8 points, so a different
		/// font would render different shapes.
		/// </summary>
		private const string CFontFamily = "Wingdings 3";
		/// <summary>
		/// These amounts are passed to Helper to derive the lighter and darker edge colours from a
		/// single border colour.
		/// </summary>
		private const int CLighterColor = 80;
		private const int CDarkerColor = 80;
	} //class Raised3dRenderer
}
