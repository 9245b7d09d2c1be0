/*
 * Tooltip item that shows an optional wrapped text block followed by clickable links that flow
 * left to right in rows. MeasureItem computes the size from the text and link widths. Render
 * repeats that layout, draws it, and stores each link's Bounds, which MouseClicked and MouseMoved
 * then hit-test. A link can also fire from its keyboard Shortcut through KeyPressed, and both
 * paths raise the Click event with the chosen link.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace UIControls.Tooltip
{
	public class LinksTooltipItem: TooltipItemBase
	{
		/// <summary>
		/// One link entry. Its layout-affecting setters ask the tooltip that holds the owning item
		/// to recompute bounds.
		/// </summary>
		public class Link
		{
			/// <summary>
			/// Set by AddLink. While it is null, or while the owning item has no Parent, changes to
			/// text, shortcut label or margin trigger no relayout.
			/// </summary>
			internal LinksTooltipItem parent = null;

			string text = string.Empty;
			public string Text
			{
				get { return text; }
				set
				{
					if (text != value)
					{
						text = value;
						if (parent != null && parent.Parent != null)
							parent.Parent.UpdateBounds(false);
					}
				}
			}

			/// <summary>
			/// Only compared in KeyPressed, so changing it needs no relayout.
			/// </summary>
			Keys shortcut = Keys.None;
			public Keys Shortcut
			{
				get { return shortcut; }
				set { shortcut = value; }
			}

			string shortcutDisplay = string.Empty;
			public string ShortcutDisplay
			{
				get { return shortcutDisplay; }
				set
				{
					if (shortcutDisplay != value)
					{
						shortcutDisplay = value;
						if (parent != null && parent.Parent != null)
							parent.Parent.UpdateBounds(false);
					}
				}
			}

			Padding margin = Padding.Empty;
			public Padding Margin
			{
				get { return margin; }
				set
				{
					if (margin != value)
					{
						margin = value;
						if (parent != null && parent.Parent != null)
							parent.Parent.UpdateBounds(false);
					}
				}
			}

			/// <summary>
			/// Written by Render. Until the first Render it is empty, and an empty rectangle
			/// contains no point, so hit-tests never match.
			/// </summary>
			Rectangle bounds = Rectangle.Empty;
			public Rectangle Bounds
			{
				get { return bounds; }
				internal set { bounds = value; }
			}

			bool isMouseOver = false;
			public bool IsMouseOver
			{
				get { return isMouseOver; }
				internal set { isMouseOver = value; }
			}
		}

		List<Link> links = new List<Link>();

		/// <summary>
		/// Sets the link's parent so its setters can reach the tooltip; adding a link does not
		/// request a relayout by itself.
		/// </summary>
		public void AddLink(Link link)
		{
			link.parent = this;
			links.Add(link);
		}

		/// <summary>
		/// Removes the links without clearing their parent field or requesting a relayout.
		/// </summary>
		public void Clear()
		{
			links.Clear();
		}

		public int Count
		{
			get { return links.Count; }
		}

		/// <summary>
		/// Affects only the text block's draw flags, so a change just repaints.
		/// </summary>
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

		string text = string.Empty;
		public string Text
		{
			get { return text; }
			set
			{
				if (text != value)
				{
					text = value;
					if (Parent != null)
						Parent.UpdateBounds(false);
				}
			}
		}

		Padding textMargin = Padding.Empty;
		public Padding TextMargin
		{
			get { return textMargin; }
			set
			{
				if (textMargin != value)
				{
					textMargin = value;
					if (Parent != null)
						Parent.UpdateBounds(false);
				}
			}
		}

		public LinksTooltipItem()
			: base()
		{
			// Mouse events are needed for link hover and clicks, and key events for shortcuts.
			requireMouseEvents = true;
			requireKeyEvents = true;
		}


		/// <summary>
		/// Returns, and stores in size, a width that is at least width when there is text and 0
		/// otherwise, and a height equal to the text block plus all link rows. When g is null,
		/// measuring runs without a Graphics.
		/// </summary>
		public override Size MeasureItem(Graphics g, int width)
		{
			int resultWidth = 0;
			int resultHeight = 0;

			ToolTipAppearance app = ToolTipAppearance.Get();
			Font normalFont = app.NormalFont;
			Font linkFont = app.LinkFont;

			Size textSize;
			{
				TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping;
				Size sz = new Size(width, 1000);
				if (!string.IsNullOrEmpty(text))
				{
					if (g == null)
						textSize = TextRenderer.MeasureText(text, normalFont, sz, flags);
					else
						textSize = TextRenderer.MeasureText(g, text, normalFont, sz, flags);

					resultWidth = Math.Max(width, textSize.Width + textMargin.Horizontal);
					resultHeight += textSize.Height + textMargin.Vertical;
				}
			}

			int portionWidth = 0;
			int portionHeight = 0;
			foreach (Link link in links)
			{
				TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping;
				Size sz = new Size(width, 1000);

				if (g == null)
					textSize = TextRenderer.MeasureText(link.Text, linkFont, sz, flags);
				else
					textSize = TextRenderer.MeasureText(g, link.Text, linkFont, sz, flags);

				Size shortcutSize = Size.Empty;
				if (!string.IsNullOrEmpty(link.ShortcutDisplay))
				{
					if (g == null)
						shortcutSize = TextRenderer.MeasureText(link.ShortcutDisplay, normalFont, sz, TextFormatFlags.PreserveGraphicsClipping);
					else
						shortcutSize = TextRenderer.MeasureText(g, link.ShortcutDisplay, normalFont, sz, TextFormatFlags.PreserveGraphicsClipping);
				}

				// Row wrapping: with width 200 and links 80, 70 and 90 wide including margins, the
				// running widths are 80, 150 and then 240. Since 240 exceeds 200, the third link
				// starts a new row 90 wide, and the first row's tallest height is added to the
				// total.
				portionWidth += textSize.Width + shortcutSize.Width + link.Margin.Horizontal;
				if (portionWidth > width)
				{
					resultHeight += portionHeight;
					portionWidth = textSize.Width + shortcutSize.Width + link.Margin.Horizontal;
					portionHeight = textSize.Height + link.Margin.Vertical;
				}
				else
					portionHeight = Math.Max(portionHeight, textSize.Height + link.Margin.Vertical);
			}
			// Adds the last row, which the loop never closes.
			resultHeight += portionHeight;

			size = new Size(resultWidth, resultHeight);
			return size;
		}

		public override void Render(Graphics g, Point start, int width)
		{
			if (Parent == null || !Visible || g == null)
				return;

			MeasureItem(g, width);

			TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping;
			switch (horizontalAlign)
			{
				case HorizontalAlignment.Left:
					flags = flags;
					break;
				case HorizontalAlignment.Right:
					flags |= TextFormatFlags.Right;
					break;
				case HorizontalAlignment.Center:
					flags |= TextFormatFlags.HorizontalCenter;
					break;
			}

			ToolTipAppearance app = ToolTipAppearance.Get();
			Font normalFont = app.NormalFont;

			Color textColor = app.NormalTextColor;
			Color linkColor = app.LinkTextColor;
			Color linkMOColor = app.LinkMOTextColor;
			Font linkFont = app.LinkFont;

			Size textSize;
			int textHeight = 0;
			int x, y;

			if (!string.IsNullOrEmpty(text))
			{
				// The text block is measured at width minus its horizontal margin and drawn offset
				// by its left and top margin.
				textSize = TextRenderer.MeasureText(g, text, normalFont,
					new Size(width - textMargin.Horizontal, 1000), flags);

				x = start.X;
				y = start.Y;
				x += textMargin.Left;
				y += textMargin.Top;
				textHeight = textSize.Height + textMargin.Vertical;

				TextRenderer.DrawText(g, text, normalFont,
					new Rectangle(x, y, textSize.Width, textSize.Height),
					textColor, flags);
			}

			int portionX = start.X;
			// Links start below the text block and its vertical margin, or at start.Y when there
			// is no text.
			int portionY = start.Y + textHeight;

			// Links are measured and drawn without WordBreak, so each one stays on a single line.
			flags = TextFormatFlags.PreserveGraphicsClipping;

			int portionWidth = 0;
			int portionHeight = 0;
			Size shortcutSize;
			foreach (Link link in links)
			{
				textSize = TextRenderer.MeasureText(g, link.Text, linkFont, new Size(width, 1000), flags);
				shortcutSize = Size.Empty;
				if (!string.IsNullOrEmpty(link.ShortcutDisplay))
					shortcutSize = TextRenderer.MeasureText(g, link.ShortcutDisplay, normalFont, new Size(width, 1000), flags);
				// As in MeasureItem, the row width here also includes the shortcut text width.
				portionWidth += textSize.Width + shortcutSize.Width + link.Margin.Horizontal;
				// Same row-wrapping rule as MeasureItem, so the drawn rows match the measured
				// height.
				if (portionWidth > width)
				{
					portionX = start.X;
					portionY += portionHeight;
					portionHeight = textSize.Height + link.Margin.Vertical;
					portionWidth = textSize.Width + shortcutSize.Width + link.Margin.Horizontal;
				}
				else
				{
					portionHeight = Math.Max(portionHeight, textSize.Height + link.Margin.Vertical);
				}

				// Bounds cover only the link text, not its shortcut label, so only the text reacts
				// to hover and clicks.
				link.Bounds = new Rectangle(portionX + link.Margin.Left, portionY + link.Margin.Top, textSize.Width, textSize.Height);
				TextRenderer.DrawText(g, link.Text, linkFont, link.Bounds, (link.IsMouseOver ? linkMOColor : linkColor), flags);
				// The shortcut label is drawn in the normal font and text color right after the
				// link text, shifted 5 pixels to the left.
				if (!string.IsNullOrEmpty(link.ShortcutDisplay))
					TextRenderer.DrawText(g, link.ShortcutDisplay, normalFont,
						new Point(link.Bounds.X + textSize.Width - 5, link.Bounds.Y), textColor, flags);

				portionX = portionWidth;
			}
		}

		public delegate void LinkClickedEventHandler(LinksTooltipItem sender, Link link);
		/// <summary>
		/// Private delegate behind the Click event; FireClick invokes it with this item as the
		/// sender.
		/// </summary>
		LinkClickedEventHandler clicked;
		public event LinkClickedEventHandler Click
		{
			add { clicked += value; }
			remove { clicked -= value; }
		}

		protected void FireClick(Link clickedLink)
		{
			if (clicked != null)
				clicked(this, clickedLink);
		}

		protected internal override void MouseClicked(Point p)
		{
			// Only the first link whose bounds contain the point fires.
			foreach (Link link in links)
			{
				if (link.Bounds.Contains(p))
				{
					FireClick(link);
					break;
				}
			}
		}

		protected internal override void MouseMoved(Point p)
		{
			// Repaints only when some link's hover state changed, but sets the parent's cursor on
			// every move: a hand over a link, an arrow elsewhere.
			bool needInvalidate = false;
			bool isMouseOverAnyLink = false;
			foreach (Link link in links)
			{
				bool MO = link.Bounds.Contains(p);
				if (link.IsMouseOver != MO)
				{
					link.IsMouseOver = MO;
					needInvalidate = true;
				}
				if (MO)
					isMouseOverAnyLink = true;
			}
			if (Parent != null)
			{
				if (needInvalidate)
					Parent.Invalidate();
				Parent.Cursor = (isMouseOverAnyLink ? Cursors.Hand : Cursors.Arrow);
			}
		}

		protected internal override void MouseLeft()
		{
			// Runs hover detection again at Point.Empty to update hover states and the cursor.
			MouseMoved(Point.Empty);
		}

		protected internal override bool KeyPressed(Keys key)
		{
			// Returns true if the base handled the key or a link's shortcut matched; only the
			// first matching link fires.
			bool handled = base.KeyPressed(key);

			foreach (Link link in links)
			{
				if (link.Shortcut == key)
				{
					FireClick(link);
					handled = true;
					break;
				}
			}

			return handled;
		}
	}
}
