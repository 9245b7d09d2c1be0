/*
 * Draws a scroll bar in its default style: the background, the two side buttons and the slider.
 * Each part picks its normal or mouse-over colors from the appearance, depending on the matching
 * flag in the state. A side button is filled one pixel inside its bounds and outlined with a
 * square whose side is the button width less two. A single glyph from the Wingdings 3 font is then
 * placed inside that square. Each brush, pen and font is created per call and disposed before the
 * method returns.
 */
using System;
using System.Drawing;

namespace UIControls.Controls.ScrollBar
{
	internal class DefaultRenderer : IScrollBarRenderer
	{
		internal const String RendererID = "Default";
		private const String CFontFamily = "Wingdings 3";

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
				// In design mode the title falls back to the renderer ID instead of the localized
				// string.
				if (Resources.ResourceHQ.DesignMode)
					return RendererID;
				else
					return Resources.Strings.FileListViewScrollBarAppearanceConfiguration.RendererDefault;
			}
		}

		public void RenderBackground(Graphics g, ScrollBarState state, ScrollBarAppearance appearance)
		{
			using (SolidBrush backBrush = new SolidBrush(state.IsMouseOver ? appearance.BackColorMO : appearance.BackColor))
				g.FillRectangle(backBrush, state.Bounds);
		}

		public void RenderTopButton(Graphics g, ScrollBarState state, ScrollBarAppearance appearance)
		{
			// Inset one pixel on the left and top, while width and height shrink by one so the
			// right and bottom edges stay put: (0,0,17,17) becomes (1,1,16,16).
			Rectangle bounds = state.MinimumSideButtonBounds;
			bounds.X += 1;
			bounds.Y += 1;
			bounds.Width -= 1;
			bounds.Height -= 1;

			SolidBrush brush = new SolidBrush(state.IsMouseOverMinButton ? appearance.SideButtonMOBackColor : appearance.SideButtonBackColor);
			try
			{
				g.FillRectangle(brush, bounds);
			}
			finally
			{
				if (brush != null)
					brush.Dispose();
			}

			// The outline square is sized from the button width, not its height. For width 17 it
			// is 15 by 15 at (1,1), and since DrawRectangle covers width plus one pixels it spans
			// columns 1 to 16.
			bounds.Width = bounds.Height = state.MinimumSideButtonBounds.Width - 2;

			Pen pen = new Pen(state.IsMouseOverMinButton ? appearance.SideButtonMOBorderColor : appearance.SideButtonBorderColor);
			try
			{
				g.DrawRectangle(pen, bounds);
			}
			finally
			{
				if (pen != null)
					pen.Dispose();
			}

			Font font = new Font(CFontFamily, 8f, FontStyle.Regular);
			try
			{
				var size = g.MeasureString("~", font);
				// Centers the glyph horizontally, then nudges it right by a tenth of its measured
				// width: square width 15 and glyph width 10 give x = 1 + 2.5 + 1 = 4.5.
				Single x = bounds.X + ((bounds.Width - size.Width) / 2) + size.Width / 10;
				// Uses half the glyph height, so this glyph sits lower than a fully centered one.
				// Height 15 and glyph height 12 give y = 1 + (15 - 6 - 1) / 2 = 5, not 2.5.
				Single y = bounds.Y + ((bounds.Height - size.Height / 2) - 1) / 2;

				brush = new SolidBrush(state.IsMouseOverMinButton ? appearance.SideButtonMOForeColor : appearance.SideButtonForeColor);
				try
				{
					g.DrawString("~", font, brush, x, y);
				}
				finally
				{
					if (brush != null)
						brush.Dispose();
				}
			}
			finally
			{
				if (font != null)
					font.Dispose();
			}
		}

		/// <summary>
		/// Same steps as RenderTopButton, but for the maximum-side button, its mouse-over flag and
		/// another glyph.
		/// </summary>
		public void RenderBottomButton(Graphics g, ScrollBarState state, ScrollBarAppearance appearance)
		{
			Rectangle bounds = state.MaximumSideButtonBounds;
			bounds.X += 1;
			bounds.Y += 1;
			bounds.Width -= 1;
			bounds.Height -= 1;

			SolidBrush brush = new SolidBrush(state.IsMouseOverMaxButton ? appearance.SideButtonMOBackColor : appearance.SideButtonBackColor);
			try
			{
				g.FillRectangle(brush, bounds);
			}
			finally
			{
				if (brush != null)
					brush.Dispose();
			}

			bounds.Width = bounds.Height = state.MaximumSideButtonBounds.Width - 2;

			Pen pen = new Pen(state.IsMouseOverMaxButton ? appearance.SideButtonMOBorderColor : appearance.SideButtonBorderColor);
			try
			{
				g.DrawRectangle(pen, bounds);
			}
			finally
			{
				if (pen != null)
					pen.Dispose();
			}

			Font font = new Font(CFontFamily, 8f, FontStyle.Regular);
			try
			{
				var size = g.MeasureString("\u0080", font);
				Single x = bounds.X + ((bounds.Width - size.Width) / 2) + size.Width / 10;
				// Unlike the top button, this glyph is centered vertically on its full measured
				// height.
				Single y = bounds.Y + (bounds.Height - size.Height) / 2;

				brush = new SolidBrush(state.IsMouseOverMaxButton ? appearance.SideButtonMOForeColor : appearance.SideButtonForeColor);
				try
				{
					g.DrawString("\u0080", font, brush, x, y);
				}
				finally
				{
					if (brush != null)
						brush.Dispose();
				}
			}
			finally
			{
				if (font != null)
					font.Dispose();
			}
		}

		public void RenderSlider(Graphics g, ScrollBarState state, ScrollBarAppearance appearance)
		{
			// Fill is inset one pixel on the left only. Its height grows by one because the
			// DrawRectangle call below covers Height + 1 rows, so fill and outline end on the same
			// row.
			Rectangle bounds = state.SliderBounds;
			bounds.X += 1;
			bounds.Width -= 1;
			bounds.Height += 1;

			using (SolidBrush brush = new SolidBrush(state.IsMouseOverSlider ? appearance.SliderMOBackColor : appearance.SliderBackColor))
				g.FillRectangle(brush, bounds);

			// Outline starts at the inset X and is two pixels narrower than the slider: width 17
			// at X 0 gives a rectangle spanning columns 1 to 16.
			bounds.Width = state.SliderBounds.Width - 2;
			bounds.Height = state.SliderBounds.Height;

			Pen pen = new Pen(state.IsMouseOverSlider ? appearance.SliderMOBorderColor : appearance.SliderBorderColor);
			try
			{
				g.DrawRectangle(pen, bounds);
			}
			finally
			{
				if (pen != null)
					pen.Dispose();
			}
		}
	}
}
