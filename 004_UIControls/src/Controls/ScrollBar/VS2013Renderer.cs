using System;
using System.Drawing;

namespace UIControls.Controls.ScrollBar
{
	/// <summary>
	/// Draws the scroll bar flat, in the manner of Visual Studio 2013: no borders, small filled
	/// triangles on the side buttons and a slider narrower than the bar.
	/// </summary>
	internal class VS2013Renderer : IScrollBarRenderer
	{
		internal const String RendererID = "VS2013";

		/// <summary>
		/// Space left free on both sides of the slider.
		/// </summary>
		private const int CSliderInset = 3;

		public String ID
		{
			get
			{
				return RendererID;
			}
		}

		public String Title
		{
			get
			{
				if (Resources.ResourceHQ.DesignMode)
					return RendererID;
				else
					return Resources.Strings.FileListViewScrollBarAppearanceConfiguration.RendererVS2013;
			}
		}

		public void RenderBackground(Graphics g, ScrollBarState state, ScrollBarAppearance appearance)
		{
			using (SolidBrush backBrush = new SolidBrush(state.IsMouseOver ? appearance.BackColorMO : appearance.BackColor))
				g.FillRectangle(backBrush, state.Bounds);
		}

		public void RenderTopButton(Graphics g, ScrollBarState state, ScrollBarAppearance appearance)
		{
			RenderButton(g, state.MinimumSideButtonBounds, state.IsMouseOverMinButton, true, appearance);
		}

		public void RenderBottomButton(Graphics g, ScrollBarState state, ScrollBarAppearance appearance)
		{
			RenderButton(g, state.MaximumSideButtonBounds, state.IsMouseOverMaxButton, false, appearance);
		}

		public void RenderSlider(Graphics g, ScrollBarState state, ScrollBarAppearance appearance)
		{
			Rectangle bounds = state.SliderBounds;
			bounds.X += CSliderInset;
			bounds.Width -= 2 * CSliderInset;
			if (bounds.Width < 1 || bounds.Height < 1) return;

			using (SolidBrush brush = new SolidBrush(state.IsMouseOverSlider ? appearance.SliderMOBackColor : appearance.SliderBackColor))
				g.FillRectangle(brush, bounds);
		}

		/// <summary>
		/// Fills the button only while the mouse is over it, and draws a triangle pointing up or
		/// down in its middle.
		/// </summary>
		private static void RenderButton(Graphics g, Rectangle bounds, bool isMouseOver, bool up, ScrollBarAppearance appearance)
		{
			if (isMouseOver)
				using (SolidBrush brush = new SolidBrush(appearance.SideButtonMOBackColor))
					g.FillRectangle(brush, bounds);

			// The triangle is as wide as half the button and half as high as wide.
			int width = Math.Max(bounds.Width / 2, 4);
			int height = width / 2;
			int left = bounds.X + (bounds.Width - width) / 2;
			int top = bounds.Y + (bounds.Height - height) / 2;
			Point[] triangle = up
				? new Point[] { new Point(left, top + height), new Point(left + width, top + height), new Point(left + width / 2, top) }
				: new Point[] { new Point(left, top), new Point(left + width, top), new Point(left + width / 2, top + height) };

			using (SolidBrush brush = new SolidBrush(isMouseOver ? appearance.SideButtonMOForeColor : appearance.SideButtonForeColor))
				g.FillPolygon(brush, triangle);
		}
	}
}
