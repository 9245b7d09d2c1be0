/*
 * Tooltip item used as a divider between other items: empty space, a horizontal line, an image or
 * a line of text, surrounded by Margin. MeasureItem sizes it from the chosen type and the
 * available width. Render measures again and draws it in the appearance's SeparatorColor, aligned
 * by HorizontalAlign. The SeparatorType, LineWidth, SeparatorText, SeparatorImage, Margin and Font
 * setters ask the parent to update bounds; the LineStyle, LineLength and HorizontalAlign setters
 * only repaint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace UIControls.Tooltip
{
	public class SeparatorTooltipItem: TooltipItemBase
	{
		public enum SeparatorTypeEnum
		{
			EmptySpace,
			Line,
			Image,
			Text,
		}

		SeparatorTypeEnum separatorType = SeparatorTypeEnum.EmptySpace;
		public SeparatorTypeEnum SeparatorType
		{
			get { return separatorType; }
			set
			{
				if (separatorType != value)
				{
					separatorType = value;
					if (Parent != null)
						Parent.UpdateBounds(false);
				}
			}
		}

		DashStyle lineStyle = DashStyle.Solid;
		public DashStyle LineStyle
		{
			get { return lineStyle; }
			set
			{
				if (lineStyle != value)
				{
					lineStyle = value;
					if (Parent != null)
						Parent.Invalidate();
				}
			}
		}

		/// <summary>
		/// Fraction of the available width that the line spans; 0.5 draws a line half as wide.
		/// </summary>
		double lineLength = 0.5;
		public double LineLength
		{
			get { return lineLength; }
			set
			{
				if (lineLength != value)
				{
					lineLength = value;
					if (Parent != null)
						Parent.Invalidate();
				}
			}
		}

		/// <summary>
		/// Pen width. MeasureItem adds it to the height truncated to int, so 1.5 adds 1 pixel.
		/// </summary>
		float lineWidth = 1;
		public float LineWidth
		{
			get { return lineWidth; }
			set
			{
				if (lineWidth != value)
				{
					lineWidth = value;
					if (Parent != null)
						Parent.UpdateBounds(false);
				}
			}
		}

		string separatorText = string.Empty;
		public string SeparatorText
		{
			get { return separatorText; }
			set
			{
				if (separatorText != value)
				{
					separatorText = value;
					if (Parent != null)
						Parent.UpdateBounds(false);
				}
			}
		}

		Image separatorImage = null;
		public Image SeparatorImage
		{
			get { return separatorImage; }
			set
			{
				if (separatorImage != value)
				{
					separatorImage = value;
					if (Parent != null)
						Parent.UpdateBounds(false);
				}
			}
		}

		Padding margin = new Padding(0);
		public Padding Margin
		{
			get { return margin; }
			set
			{
				if (margin != value)
				{
					margin = value;
					if (Parent != null)
						Parent.UpdateBounds(false);
				}
			}
		}

		/// <summary>
		/// Created lazily from a clone of the appearance's NormalFont, so the item holds its own
		/// Font instance. A font assigned through the setter is used as given.
		/// </summary>
		Font font = null;
		public Font Font
		{
			get
			{
				if (font == null)
				{
					ToolTipAppearance app = ToolTipAppearance.Get();
					font = app.NormalFont.Clone() as Font;
				}
				return font;
			}
			set
			{
				if (font != value)
				{
					font = value;
					if (Parent != null)
						Parent.UpdateBounds(false);
				}
			}
		}

		HorizontalAlignment horizontalAlign = HorizontalAlignment.Center;
		public HorizontalAlignment HorizontalAlign
		{
			get { return horizontalAlign; }
			set
			{
				if (horizontalAlign != value)
				{
					horizontalAlign = value;
					if (Parent != null)
						Parent.Invalidate();
				}
			}
		}

		public SeparatorTooltipItem()
		{
		}

		public override Size MeasureItem(Graphics g, int width)
		{
			// Without a parent, or while hidden, the item takes no space and size is left
			// unchanged.
			if (Parent == null || !Visible)
				return Size.Empty;

			Font font = Font;
			// Margins are always included, so an EmptySpace separator is exactly the total size of
			// Margin.
			int resultWidth = margin.Horizontal;
			int resultHeight = margin.Vertical;

			switch (separatorType)
			{
				case SeparatorTypeEnum.EmptySpace:
					break;

				case SeparatorTypeEnum.Image:
					if (separatorImage != null)
					{
						resultWidth += separatorImage.Width;
						resultHeight += separatorImage.Height;
					}
					break;

				case SeparatorTypeEnum.Line:
					// Line width scales with the available width: width 200 and LineLength 0.5 add
					// 100.
					resultWidth += (int)(width * lineLength);
					resultHeight += (int)lineWidth;
					break;

				case SeparatorTypeEnum.Text:
					if (!string.IsNullOrEmpty(separatorText))
					{
						Size textSize = Size.Empty;
						TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping;

						if (g == null)
							textSize = TextRenderer.MeasureText(separatorText, font, new Size(width, 1000), flags);
						else
							textSize = TextRenderer.MeasureText(g, separatorText, font, new Size(width, 1000), flags);

						resultWidth += textSize.Width;
						resultHeight += textSize.Height;
					}
					break;
			}

			size = new Size(resultWidth, resultHeight);
			return size;
		}

		public override void Render(Graphics g, Point start, int width)
		{
			if (Parent == null || !Visible || g == null)
				return;

			Font font = Font;
			// Refreshes size, whose height the Text case uses for its drawing rectangle.
			MeasureItem(g, width);

			switch (separatorType)
			{
				case SeparatorTypeEnum.EmptySpace:
					break;

				case SeparatorTypeEnum.Image:
					if (separatorImage != null)
					{
						Image image = separatorImage;
						// Left alignment draws the image at start; the other cases compute the
						// top-left corner from the width and the top margin.
						Point p = start;
						switch (horizontalAlign)
						{
							case HorizontalAlignment.Left:
								break;
							case HorizontalAlignment.Right:
								p = new Point(width - image.Width, start.Y + margin.Top);
								break;
							case HorizontalAlignment.Center:
								p = new Point(start.X + width / 2 - image.Width / 2, start.Y + margin.Top);
								break;
						}
						g.DrawImageUnscaled(separatorImage, p);
					}
					break;

				case SeparatorTypeEnum.Line:
					int x1 = 0, x2 = 0;
					// Places the line half a pen width, truncated, below the top margin plus 1
					// pixel: lineWidth 3 gives start.Y + margin.Top + 2.
					int y = start.Y + margin.Top + (int)(lineWidth / 2) + 1;
					switch (horizontalAlign)
					{
						case HorizontalAlignment.Center:
							// Centered example: with start.X 0, width 200, zero margins and
							// LineLength 0.5, the gap is 200 * 0.5 / 2 = 50, so the line runs from
							// 50 to 150.
							x1 = start.X + margin.Left + (int)((width - margin.Horizontal) * (1 - lineLength) / 2);
							x2 = width - margin.Right - (int)((width - margin.Horizontal) * (1 - lineLength) / 2);
							break;
						case HorizontalAlignment.Left:
							x1 = start.X + margin.Left;
							x2 = x1 + (int)((width - margin.Horizontal) * lineLength);
							break;
						case HorizontalAlignment.Right:
							x2 = width - margin.Right;
							x1 = x2 - (int)((width - margin.Horizontal) * lineLength);
							break;
					}
					ToolTipAppearance app = ToolTipAppearance.Get();
					// The pen is disposed after the line is drawn.
					using (Pen p = new Pen(app.SeparatorColor, lineWidth))
					{
						p.DashStyle = lineStyle;
						g.DrawLine(p, x1, y, x2, y);
					}
					break;

				case SeparatorTypeEnum.Text:
					if (!string.IsNullOrEmpty(separatorText))
					{
						TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping;
						switch (horizontalAlign)
						{
							case HorizontalAlignment.Left:
								flags = flags;
								break;
							case HorizontalAlignment.Center:
								flags |= TextFormatFlags.HorizontalCenter;
								break;
							case HorizontalAlignment.Right:
								flags |= TextFormatFlags.Right;
								break;
						}

						ToolTipAppearance app2 = ToolTipAppearance.Get();
						// Drawn inside the margins, with a height taken from the size that
						// MeasureItem has just computed.
						TextRenderer.DrawText(g, separatorText, font,
							new Rectangle(start.X + margin.Left, start.Y + margin.Top, width - margin.Horizontal, size.Height - margin.Vertical),
								app2.SeparatorColor, flags);
					}
					break;
			}
		}
	}
}
