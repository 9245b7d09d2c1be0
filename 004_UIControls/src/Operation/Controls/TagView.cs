/*
 * Shows a list of Tag objects as notched, tab-shaped boxes, either one per row (TopDown) or
 * wrapped into rows (LeftToRight), and adds a vertical scroll bar when the content is taller than
 * the control. The tags and the selected positions live in two ControlLists. Every change to the
 * tag list goes through Tags_Changed, which re-maps the selected indices and then calls ResetItems
 * to recompute the scroll range and repaint. Mouse, keyboard and drag-and-drop handlers only edit
 * those two lists. The row and wrap arithmetic is repeated in ResetScrollBar, the paint methods,
 * GetTagIndexAt and GetTagBounds, so a layout change must be made in all of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Engine.Operations.Convert;
using UIControls.Controls;

namespace UIControls.Operation.Controls
{
	public class TagView
		: Control
	{
		/// <summary>
		/// Backing list of the shown tags; its Changed event is handled by Tags_Changed, so any
		/// edit made through Tags re-maps the selection and refreshes the scroll range.
		/// </summary>
		private ControlList<Tag> tags;
		public ControlList<Tag> Tags { get { return tags; } }

		/// <summary>
		/// Positions into tags that are currently selected; Tags_Changed keeps them pointing at the
		/// same tags when the tag list changes.
		/// </summary>
		private ControlList<int> selectedTagIndices;
		/// <summary>
		/// The getter hands out a copy. The setter clears first, treats null as an empty selection
		/// and silently drops indices outside 0 to tags.Count - 1; duplicates are not filtered
		/// here.
		/// </summary>
		public int[] SelectedTagIndices
		{
			get { return selectedTagIndices.ToArray(); }
			set
			{
				selectedTagIndices.Clear();
				if (value == null) return;
				foreach (int i in value)
					if ((i >= 0) && (i < tags.Count)) selectedTagIndices.Add(i);
			}
		}
		/// <summary>
		/// Resolves each selected index to its tag, keeping the order of the index array.
		/// </summary>
		public Tag[] SelectedTags
		{
			get
			{
				int[] idxs = SelectedTagIndices;
				Tag[] reval = new Tag[idxs.Length];
				for (int i = 0; i < idxs.Length; i++) reval[i] = tags[idxs[i]];
				return reval;
			}
		}
		/// <summary>
		/// Handlers are attached directly to the selection list's Changed event, so they receive
		/// that list as sender.
		/// </summary>
		public event ControlListChanged<int> SelectionChanged
		{
			add { selectedTagIndices.Changed += value; }
			remove { selectedTagIndices.Changed -= value; }
		}

		/// <summary>
		/// Index of the item under the mouse, or -1; PaintItem draws that item's outline dashed.
		/// </summary>
		private int currentlyHoveredTagIndex = -1;

		private BorderStyle borderStyle = BorderStyle.None;
		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { if (borderStyle != value) { borderStyle = value; Invalidate(); } }
		}

		private Color borderColor = Color.Black;
		public Color BorderColor
		{
			get { return borderColor; }
			set { if (borderColor != value) { borderColor = value; Invalidate(); } }
		}

		/// <summary>
		/// GetItemBackColor chooses between this colour, the one for tags with parameters and the
		/// one for invalid tags.
		/// </summary>
		private Color itemBackColor = Color.LightGreen;
		public Color ItemBackColor
		{
			get { return itemBackColor; }
			set { if (itemBackColor != value) { itemBackColor = value; Invalidate(); } }
		}

		private Color itemBackColor_WithParameters = Color.LightBlue;
		public Color ItemBackColor_WithParameters
		{
			get { return itemBackColor_WithParameters; }
			set { if (itemBackColor_WithParameters != value) { itemBackColor_WithParameters = value; Invalidate(); } }
		}

		private Color itemBackColor_BadItem = Color.Red;
		public Color ItemBackColor_BadItem
		{
			get { return itemBackColor_BadItem; }
			set { if (itemBackColor_BadItem != value) { itemBackColor_BadItem = value; Invalidate(); } }
		}

		/// <summary>
		/// The setter only repaints; the scroll range is recomputed on the next ResetItems.
		/// </summary>
		private FlowDirection flowDirection = FlowDirection.TopDown;
		public FlowDirection FlowDirection
		{
			get { return flowDirection; }
			set { if (flowDirection != value) { flowDirection = value; Invalidate(); } }
		}

		/// <summary>
		/// Space around each item's slot. Its vertical part adds to every row height used by layout
		/// and hit testing.
		/// </summary>
		private Padding itemMargin = new Padding(1);
		public Padding ItemMargin
		{
			get { return itemMargin; }
			set { if (itemMargin != value) { itemMargin = value; Invalidate(); } }
		}

		/// <summary>
		/// Space between an item's outline and its caption; it is included in MeasureTagLength and
		/// in the painted box width.
		/// </summary>
		private Padding itemPadding = new Padding(1);
		public Padding ItemPadding
		{
			get { return itemPadding; }
			set { if (itemPadding != value) { itemPadding = value; Invalidate(); } }
		}

		private int itemHeight = 23;
		public int ItemHeight
		{
			get { return itemHeight; }
			set
			{
				// Negative heights are clamped to 0, and a real change calls ResetItems because
				// the row height feeds the scroll range.
				if (value < 0) value = 0;
				if (itemHeight != value) { itemHeight = value; ResetItems(); }
			}
		}

		/// <summary>
		/// Its Value is the vertical scroll offset in pixels: painting subtracts it from y, and hit
		/// testing adds it back.
		/// </summary>
		private VScrollBar scrollBar = null;
		/// <summary>
		/// Enables drops for drag reordering, user painting with double buffering, and Selectable
		/// so the control takes focus and receives the keys handled in OnKeyDown.
		/// </summary>
		public TagView()
		{
			AllowDrop = true;
			Padding = new Padding(3);
			DoubleBuffered = true;

			tags = new ControlList<Tag>();
			tags.Changed += Tags_Changed;

			selectedTagIndices = new ControlList<int>();
			// Ascending integer comparer for the selection list.
			selectedTagIndices.Comparer = (c1, c2) => c1.CompareTo(c2);
			selectedTagIndices.Changed += SelectedTags_Changed;

			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.Selectable, true);
			SetStyle(ControlStyles.UserMouse, true);

			scrollBar = new VScrollBar();
			scrollBar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			// Placed from the default size at construction time; the right and bottom anchors keep
			// it on the right edge when the control is resized.
			scrollBar.Location = new Point(Width - scrollBar.Width - 1, 1);
			scrollBar.Cursor = Cursors.Default;
			scrollBar.Height = Height - 2;
			scrollBar.Minimum = 0;
			scrollBar.Value = 0;
			scrollBar.Visible = false;
			// Scrolling only repaints, because every paint pass reads scrollBar.Value directly.
			scrollBar.Scroll += (s, e) => { Invalidate(); };
			Controls.Add(scrollBar);
		}

		#region Events
		/// <summary>
		/// The Inserted case shifts selected indices at or after the insertion point up one; for
		/// example, selection {1,3} with an insert at 2 becomes {1,4}. ChangedIndex rewrites only
		/// the entry equal to the old index.
		/// </summary>
		private void Tags_Changed(ControlList<Tag> sender, ControlListChangedEventArgs args)
		{
			switch (args.ChangeType)
			{
				case ControlListChangeType.Cleared:
					selectedTagIndices.Clear();
					break;
				// Selected indices above the removed one are shifted down one, highest first, so
				// they still point at the same tags; the removed index is dropped after that, so
				// no selection change reports an index past the end.
				case ControlListChangeType.Removed:
					// The position of the removed index is looked up before shifting. Otherwise,
					// removing 2 from selection {2,3} would turn 3 into 2 and the wrong entry
					// would be dropped.
					int si = selectedTagIndices.IndexOf(args.ItemIndex);
					for (int i = selectedTagIndices.Count - 1; i >= 0; i--)
					{
						int idx = selectedTagIndices[i];
						if (idx > args.ItemIndex) selectedTagIndices[i] = idx - 1;
					}
					if (si >= 0) selectedTagIndices.RemoveAt(si);
					break;
				case ControlListChangeType.Inserted:
					for (int i = 0; i < selectedTagIndices.Count; i++)
					{
						int idx = selectedTagIndices[i];
						if (idx >= args.ItemIndex) selectedTagIndices[i] = idx + 1;
					}
					break;
				case ControlListChangeType.ChangedIndex:
					si = selectedTagIndices.IndexOf(args.ItemIndex);
					if (si >= 0) selectedTagIndices[si] = args.NewItemIndex;
					break;
			}

			ResetItems();
		}

		private void SelectedTags_Changed(ControlList<int> sender, ControlListChangedEventArgs args)
		{
			Invalidate();
		}
		#endregion Events

		#region Calculations
		/// <summary>
		/// Computes the full content height in pixels for the current flow direction and shows the
		/// scroll bar only when it exceeds the control height. Using the defaults, 10 tags in
		/// TopDown give 6 + 10 * (23 + 2) = 256.
		/// </summary>
		private void ResetScrollBar()
		{
			int width = Width - Padding.Horizontal;

			int height = 1;
			switch (flowDirection)
			{
				case FlowDirection.TopDown:
					height = Padding.Vertical + tags.Count * (itemHeight + itemMargin.Vertical);
					break;
				case FlowDirection.LeftToRight:
					// Compute the height:
					// Loop through each item to see if it could be one more in the line
					int x = Padding.Left;
					// One row is counted up front when there is any tag, and one more for each
					// wrap. The first item never wraps (i > 0), even when it is wider than the
					// control.
					int y = Padding.Top + (tags.Count > 0 ? itemHeight + itemMargin.Vertical : 0);
					for (int i = 0; i < tags.Count; i++)
					{
						int w = itemMargin.Horizontal + MeasureTagLength(tags[i]);
						if (((x + w) > width) && (i > 0))
						{
							x = Padding.Left + w;
							y += itemHeight + itemMargin.Vertical;
						}
						else
						{
							x += w;
						}
					}
					height = y + Padding.Bottom;
					break;
				case FlowDirection.RightToLeft:
					break;
				case FlowDirection.BottomUp:
					break;
			}

			// Set the scroll bar
			if (height > Height)
			{
				// Adding LargeChange - 1 makes the largest Value the scroll bar lets the user
				// reach, Maximum - LargeChange + 1, equal to the overflow. For example, content
				// 256 in a control 200 high with LargeChange 10 gives Maximum 65 and a top Value
				// of 56.
				scrollBar.Maximum = height - Height + scrollBar.LargeChange - 1;
				scrollBar.Visible = true;
			}
			else
			{
				// Reset to 0 when everything fits, so painting and hit testing use no leftover
				// offset.
				scrollBar.Value = 0;
				scrollBar.Visible = false;
			}
		}
		#endregion Calculations

		#region Events
		/// <summary>
		/// Must run after anything that changes item count or row height, so that the scroll range
		/// matches what is painted.
		/// </summary>
		public void ResetItems()
		{
			ResetScrollBar();
			Invalidate();
		}
		#endregion Events

		#region Event overriding: Focus
		/// <summary>
		/// Focus changes repaint because PaintSelection uses different alpha and dash style when
		/// Focused.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}
		#endregion Event overriding: Focus

		#region Event overriding: Paint
		/// <summary>
		/// The border is drawn over the whole client area here, and OnPaint clips to a 1-pixel
		/// inset so items never overwrite it.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs args)
		{
			base.OnPaintBackground(args);
			Graphics g = args.Graphics;

			if (borderStyle == BorderStyle.FixedSingle)
				ControlPaint.DrawBorder(g, ClientRectangle, borderColor, ButtonBorderStyle.Solid);
			else if (borderStyle == BorderStyle.Fixed3D)
				ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken, Border3DSide.All);
		}

		protected override void OnPaint(PaintEventArgs args)
		{
			base.OnPaint(args);
			Graphics g = args.Graphics;

			g.SetClip(new Rectangle(1, 1, Width - 2, Height - 2), CombineMode.Replace);

			switch (flowDirection)
			{
				case FlowDirection.TopDown:
					PaintItemsTopDown(g);
					break;
				case FlowDirection.LeftToRight:
					PaintItemsLeftToRight(g);
					break;
				case FlowDirection.RightToLeft:
					break;
				case FlowDirection.BottomUp:
					break;
			}

			g.ResetClip();
		}

		/// <summary>
		/// Walks the tags left to right, starting a new row when an item would cross the right edge
		/// less the visible scroll bar width; the first item never wraps. Each slot is the measured
		/// width plus horizontal margin, and it is itemHeight plus vertical margin tall. Every tag
		/// is painted; off-screen rows are left to the clip.
		/// </summary>
		private void PaintItemsLeftToRight(Graphics g)
		{
			// Initialize helper variables
			int x = Padding.Left;
			int y = Padding.Top - scrollBar.Value;

			int scrollBarWidth = scrollBar.Visible ? scrollBar.Width : 0;

			int width = 0;
			for (int i = 0; i < tags.Count; i++)
			{
				Tag tag = tags[i];
				width = MeasureTagLength(tag) + itemMargin.Horizontal;
				if ((x + width > this.Width - scrollBarWidth) && (i > 0))
				{
					x = Padding.Left;
					y += itemHeight + itemMargin.Vertical;
				}
				PaintItem(g, new Point(x + itemMargin.Left, y + itemMargin.Top), i);
				if (selectedTagIndices.Contains(i))
					PaintSelection(g, new Rectangle(x, y, width, itemHeight + itemMargin.Vertical), i);

				x += width;
			}
		}

		/// <summary>
		/// Paints one row per tag, starting at Padding.Top minus the scroll value. Rows whose
		/// bottom is still above 0 are skipped, and the loop stops once y passes Height. For
		/// example, with Value 60, y starts at -57: rows 0 and 1 end at -32 and -7 and are skipped,
		/// and row 2 is painted at -7.
		/// </summary>
		private void PaintItemsTopDown(Graphics g)
		{
			int x = Padding.Left;
			int y = Padding.Top - scrollBar.Value;

			// The selection band reaches the scroll bar when it is shown, otherwise the full
			// width.
			int scrollBarOffset = scrollBar.Visible ? Width - scrollBar.Width : Width;
			int ih = itemHeight + itemMargin.Vertical;
			for (int i = 0; i < tags.Count; i++)
			{
				int ny = y + ih;
				if (ny >= 0)
				{
					PaintItem(g, new Point(x + itemMargin.Left, y + itemMargin.Top), i);
					if (selectedTagIndices.Contains(i))
						PaintSelection(g, new Rectangle(x, y, scrollBarOffset, ih), i);
				}

				y = ny;
				if (y > Height) return;
			}
		}

		/// <summary>
		/// Sizes the box from Graphics.MeasureString, while layout slots come from TextRenderer in
		/// MeasureTagLength, so a box need not fill its slot exactly.
		/// </summary>
		private void PaintItem(Graphics g, Point p, int tagIndex)
		{
			Tag tag = tags[tagIndex];
			// Get the text to print
			string text = GetTagCaption(tag);
			// Measure the text
			SizeF textSize = g.MeasureString(text, Font);
			// Get the proper color
			Color backColor = GetItemBackColor(tag);
			// Check if the item is hovered
			bool isHovered = tagIndex == currentlyHoveredTagIndex;

			// Paint item background
			PaintItemBackground(g, p, (int)(textSize.Width) + itemPadding.Horizontal, backColor, isHovered);
			// Centres the text in the height inside the padding. With itemHeight 23, vertical
			// padding 2 and text height 15: 21 / 2 = 10, minus 7 gives 3.
			int startY = ((itemHeight - ItemPadding.Vertical) / 2) - (int)(textSize.Height / 2);

			// Paint item text
			using (Brush foreBrush = new SolidBrush(ForeColor))
			{
				g.DrawString(text, Font, foreBrush, new RectangleF(p.X + itemPadding.Left, p.Y + itemPadding.Top + startY, textSize.Width, textSize.Height));
			}
		}

		/// <summary>
		/// Draws a box itemHeight tall with a 5-pixel folded top-right corner. It draws an outline
		/// in ForeColor (dashed while hovered), the fold crease, a white inner line one pixel in, a
		/// fill two pixels in, and a darker fold triangle. A null Graphics draws nothing.
		/// </summary>
		protected void PaintItemBackground(Graphics g, Point p, int width, Color backgroundColor, bool isHovered)
		{
			if (g == null) return;

			// Initialize some stuff
			int x = p.X, y = p.Y, w = width, h = itemHeight;
			// Colors
			using (Pen pen = new Pen(ForeColor))
			{
				pen.DashStyle = isHovered ? DashStyle.Dash : DashStyle.Solid;
				// The outline runs along the top to 6 pixels short of the right edge, diagonally
				// down to (right, y + 5), then down the right side, along the bottom and back up
				// the left side.
				g.DrawLines(pen, new Point[] { new Point(x, y), new Point(x + w - 5 - 1, y), new Point(x + w - 1, y + 5), new Point(x + w - 1, y + h - 1), new Point(x, y + h - 1), new Point(x, y) });
				// Crease of the fold: down from the notch start, then across to the right edge.
				g.DrawLines(pen, new Point[] { new Point(x + w - 5 - 1, y), new Point(x + w - 5 - 1, y + 5), new Point(x + w - 1, y + 5) });
			}
			using (Pen pen = new Pen(Color.White))
			{
				g.DrawLines(pen, new Point[] { new Point(x + 1, y + 1), new Point(x + w - 5 - 2, y + 1), new Point(x + w - 5 - 2, y + 5 + 1), new Point(x + w - 2, y + 5 + 1), new Point(x + w - 2, y + h - 2), new Point(x + 1, y + h - 2), new Point(x + 1, y + 1) });
			}
			using (Brush brush = new SolidBrush(backgroundColor))
			{
				g.FillPolygon(brush, new Point[] { new Point(x + 2, y + 2), new Point(x + w - 5 - 2, y + 2), new Point(x + w - 5 - 2, y + 5 + 2), new Point(x + w - 2, y + 5 + 2), new Point(x + w - 2, y + h - 2), new Point(x + 2, y + h - 2), new Point(x + 2, y + 2) });
			}
			// The fold colour subtracts 20 from each channel, floored at 0; for example,
			// LightGreen (144, 238, 144) becomes (124, 218, 124).
			int r = Math.Max(0, (int)(backgroundColor.R) - 20);
			int gg = Math.Max(0, (int)(backgroundColor.G) - 20);
			int b = Math.Max(0, (int)(backgroundColor.B) - 20);
			Color darkenedColor = Color.FromArgb(r, gg, b);
			using (Brush brush = new SolidBrush(darkenedColor))
			{
				g.FillPolygon(brush, new Point[] { new Point(x + w - 5, y + 1), new Point(x + w - 5, y + 5), new Point(x + w - 1, y + 5), new Point(x + w - 5, y + 1) });
			}
		}

		/// <summary>
		/// Overlays a translucent MenuHighlight fill: alpha 100 with a dotted border when focused,
		/// alpha 20 with a solid border otherwise.
		/// </summary>
		protected void PaintSelection(Graphics g, Rectangle rect, int tagIndex)
		{
			int alpha = Focused ? 100 : 20;
			DashStyle dashStyle = Focused ? DashStyle.Dot : DashStyle.Solid;

			switch (flowDirection)
			{
				case FlowDirection.TopDown:
					using (Brush selectionBgBrush = new SolidBrush(Color.FromArgb(alpha, SystemColors.MenuHighlight)))
					{
						g.FillRectangle(selectionBgBrush, 1, rect.Y, rect.Width + 1, rect.Height);
					}

					// In TopDown, top and bottom border lines are drawn only where the
					// neighbouring index is not selected, so adjacent selected rows read as one
					// block. For example, with {2,3,4}, row 2 gets only a top line, row 4 only a
					// bottom line and row 3 none.
					bool hasTopElement = (tagIndex >= 1) && (selectedTagIndices.Contains(tagIndex - 1));
					bool hadBotElement = (tagIndex <= tags.Count - 2) && (selectedTagIndices.Contains(tagIndex + 1));
					if ((!hasTopElement) || (!hadBotElement))
					{
						using (Pen selectionBorderPen = new Pen(SystemColors.MenuHighlight))
						{
							selectionBorderPen.DashStyle = dashStyle;
							if (!hasTopElement) g.DrawLine(selectionBorderPen, 1, rect.Y, rect.Width - 2, rect.Y);
							if (!hadBotElement) g.DrawLine(selectionBorderPen, 1, rect.Bottom - 1, rect.Width - 2, rect.Bottom - 1);
						}
					}
					break;
				case FlowDirection.LeftToRight:
					using (Brush selectionBgBrush = new SolidBrush(Color.FromArgb(alpha, SystemColors.MenuHighlight)))
					{
						g.FillRectangle(selectionBgBrush, rect.X + 1, rect.Y, rect.Width, rect.Height - 1);
					}

					// In LeftToRight, each selected slot gets its own full rectangle.
					using (Pen selectionBorderPen = new Pen(SystemColors.MenuHighlight))
					{
						selectionBorderPen.DashStyle = dashStyle;
						g.DrawRectangle(selectionBorderPen, rect.X, rect.Y, rect.Width, rect.Height - 1);
					}
					break;
				case FlowDirection.RightToLeft:
					break;
				case FlowDirection.BottomUp:
					break;
				default:
					break;
			}
		}

		protected Color GetItemBackColor(Tag tag)
		{
			// Invalidity is checked first, so an invalid tag gets the bad colour even when it has
			// parameters.
			if (!Engine.Operations.Convert.Tag.IsValid(tag))
				return itemBackColor_BadItem;
			else if (string.IsNullOrEmpty(tag.Parameters))
				return itemBackColor;
			else
				return itemBackColor_WithParameters;
		}
		#endregion Event overriding: Paint

		#region Event overriding: Mouse
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// The pointer over an item shows the SizeAll cursor, and a repaint happens only when
			// the hovered index changes.
			int tagIdx = GetTagIndexAt(e.Location);

			this.Cursor = tagIdx < 0 ? Cursors.Default : Cursors.SizeAll;

			if (tagIdx != currentlyHoveredTagIndex)
			{
				currentlyHoveredTagIndex = tagIdx;
				Invalidate();
			}

			if (mouseLeftDown)
			{
				// A drag starts only while the left button is held and the pointer has moved more
				// than 5 pixels from the press point on either axis.
				if ((e.X + 5 < mouseClickLocation.X) || (e.X - 5 > mouseClickLocation.X) || (e.Y + 5 < mouseClickLocation.Y) || (e.Y - 5 > mouseClickLocation.Y))
				{
					// If nothing is selected but the press was on a tag, that tag is selected so
					// there is something to drag. An existing selection is dragged even when the
					// press was elsewhere.
					if ((selectedTagIndices.Count < 1) && (mouseClickedOnTagIndex >= 0)) selectedTagIndices.Add(mouseClickedOnTagIndex);
					if (selectedTagIndices.Count > 0)
					{
						// DoDragDrop blocks until the drop ends, so isDragging stays true while
						// this control's own OnDragOver and OnDragDrop run. That lets them tell an
						// internal move from a drop coming from outside.
						isDragging = true;
						DoDragDrop(SelectedTags, DragDropEffects.Copy | DragDropEffects.Move);
						isDragging = false;
					}
					// Press state is cleared after the drag so further moves do not start another
					// drag before the next press.
					mouseLeftDown = false;
					mouseClickLocation = new Point(-1, -1);
					mouseClickedOnTagIndex = -1;
				}
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// Clears hover so no item stays drawn dashed once the mouse is gone.
			currentlyHoveredTagIndex = -1;
			Invalidate();
		}

		/// <summary>
		/// Press state set by OnMouseDown and read by OnMouseMove; the sentinels (-1, -1) and -1
		/// mean no press is pending.
		/// </summary>
		private bool mouseLeftDown = false;
		private Point mouseClickLocation = new Point(-1, -1);
		private int mouseClickedOnTagIndex = -1;
		private bool isDragging = false;
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Only the left button arms a drag; other buttons still reach OnMouseUp.
			if (e.Button != MouseButtons.Left) return;
			mouseLeftDown = true;
			mouseClickLocation = e.Location;
			mouseClickedOnTagIndex = GetTagIndexAt(e.Location);
		}

		/// <summary>
		/// Selection changes on release, not on press, so pressing on an item and dragging keeps a
		/// multi-selection intact. There is no button check, so releasing any button over an item
		/// selects it.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			int tagIdx = GetTagIndexAt(e.Location);
			if (tagIdx >= 0)
			{
				// ModifierKeys is compared for equality, so Ctrl+Shift falls through to the
				// plain-click branch, and a release over empty space leaves the selection
				// unchanged.
				if (Control.ModifierKeys == Keys.Control)
				{
					if (selectedTagIndices.Contains(tagIdx)) selectedTagIndices.Remove(tagIdx);
					else selectedTagIndices.Add(tagIdx);
				}
				else if (Control.ModifierKeys == Keys.Shift)
				{
				}
				else
				{
					selectedTagIndices.Clear();
					selectedTagIndices.Add(tagIdx);
				}
			}

			mouseLeftDown = false;
			mouseClickLocation = new Point(-1, -1);
			mouseClickedOnTagIndex = -1;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (scrollBar.Visible)
			{
				// Scrolls by Delta / 60 pixels, so a standard 120-step notch moves 2 pixels. The
				// value is clamped to 0 and to the top Value the scroll bar allows.
				int newValue = scrollBar.Value - (e.Delta / 60);
				if (newValue < 0)
					newValue = 0;
				if (newValue > scrollBar.Maximum - scrollBar.LargeChange + 1)
					newValue = scrollBar.Maximum - scrollBar.LargeChange + 1;
				scrollBar.Value = newValue;
				Invalidate();
			}
		}
		#endregion Event overriding: Mouse

		#region Event overriding: DragDrop
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			base.OnDragOver(drgevent);

			// Only a Tag[] payload is accepted: Move when the drag started here, Copy when it
			// comes from elsewhere.
			drgevent.Effect = DragDropEffects.None;
			if (!drgevent.Data.GetDataPresent(typeof(Tag[]))) return;
			Tag[] tags = drgevent.Data.GetData(typeof(Tag[])) as Tag[];
			if (tags == null) return;

			drgevent.Effect = isDragging ? DragDropEffects.Move : DragDropEffects.Copy;
		}

		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			base.OnDragDrop(drgevent);

			if (!drgevent.Data.GetDataPresent(typeof(Tag[]))) return;
			Tag[] tags = drgevent.Data.GetData(typeof(Tag[])) as Tag[];
			if (tags == null) return;

			// The drop point arrives in screen coordinates; the tag under it becomes the insert
			// position, and -1 means append.
			Point clientPoint = PointToClient(new Point(drgevent.X, drgevent.Y));
			int index = GetTagIndexAt(clientPoint);

			// For an internal move, each dragged tag is removed first, and the target index is
			// reduced for every removed tag before it. For example, dropping A and B from A B C D
			// onto D (index 3) gives index 1 after the removals, and inserting there yields C A B
			// D.
			if (isDragging) // Remove the selected item from their current places
			{
				foreach (Tag tag in tags)
				{
					int i = this.tags.IndexOf(tag);
					if (i >= 0)
					{
						if (i < index) index--;
						this.tags.Remove(tag);
					}
				}
			}

			// The selection is rebuilt to cover exactly the inserted tags, in drop order.
			selectedTagIndices.Clear();
			foreach (Tag t in tags)
			{
				if (index >= 0)
				{
					this.tags.Insert(index, t);
					// Continue adding the remaining items after that
					selectedTagIndices.Add(index);
					index++;
				}
				else
				{
					this.tags.Add(t);
					selectedTagIndices.Add(this.tags.Count - 1);
				}
			}
		}
		#endregion Event overriding: DragDrop

		#region Event overriding: Keyboard
		/// <summary>
		/// Claims the arrows (alone, with Shift and with Control), Home, End and Delete as input
		/// keys, so they reach OnKeyDown instead of being used for focus navigation.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Delete:
				case Keys.End:
				case Keys.Home:
					return true;
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return true;
				case (Keys.Left | Keys.Shift):
				case (Keys.Up | Keys.Shift):
				case (Keys.Right | Keys.Shift):
				case (Keys.Down | Keys.Shift):
					return true;
				case (Keys.Left | Keys.Control):
				case (Keys.Up | Keys.Control):
				case (Keys.Right | Keys.Control):
				case (Keys.Down | Keys.Control):
					return true;
				default:
					break;
			}

			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Every key is marked handled, including keys this method does nothing with.
			e.Handled = true;

			if (e.KeyCode == Keys.Delete)
			{
				// The indices are copied and the selection cleared before removing, so
				// Tags_Changed has nothing to re-map. Removal runs from the end of the copy, so
				// with ascending indices the lower positions still to be removed do not shift.
				if (selectedTagIndices.Count < 1) return;
				int[] idx = SelectedTagIndices;
				selectedTagIndices.Clear();
				for (int i = idx.Length - 1; i >= 0; i--) tags.RemoveAt(idx[i]);
			}
			else if (e.KeyCode == Keys.Home)
			{
				if (tags.Count < 1) return;
				selectedTagIndices.Clear();
				selectedTagIndices.Add(0);
			}
			else if (e.KeyCode == Keys.End)
			{
				if (tags.Count < 1) return;
				selectedTagIndices.Clear();
				selectedTagIndices.Add(tags.Count - 1);
			}
			else if ((e.KeyCode == Keys.Down) && (e.Modifiers == Keys.None))
			{
				// Moves a single selection one past the first selected entry, clamped to the last
				// tag; with no selection it goes to 0. Up mirrors this, clamped to 0.
				if (tags.Count < 1) return;
				// Compute the currently selected item
				int downIndex = 0;
				if (selectedTagIndices.Count > 0)
				{
					downIndex = selectedTagIndices[0] + 1;
					if (downIndex > tags.Count - 1) downIndex = tags.Count - 1;
				}

				// Clear selection and go down
				selectedTagIndices.Clear();
				selectedTagIndices.Add(downIndex);
			}
			else if ((e.KeyCode == Keys.Up) && (e.Modifiers == Keys.None))
			{
				if (tags.Count < 1) return;
				// Compute the currently selected item
				int upIndex = 0;
				if (selectedTagIndices.Count > 0)
				{
					upIndex = selectedTagIndices[0] - 1;
					if (upIndex < 0) upIndex = 0;
				}

				// Clear selection and go up
				selectedTagIndices.Clear();
				selectedTagIndices.Add(upIndex);
			}
			else if ((e.KeyCode == Keys.Down) && (e.Modifiers == Keys.Shift))
			{
				// Compute the currently selected item
				int v = 0;
				// Extends from the first selected entry, skipping indices already selected; for
				// example, {2,3} gains 4. With no selection, index 0 is added.
				int downIndex = 0;
				if (selectedTagIndices.Count > 0)
				{
					v = selectedTagIndices[0];
					downIndex = v + 1;
					while (selectedTagIndices.Contains(downIndex)) downIndex++;
				}

				// Extend the selection downwards
				if (downIndex < tags.Count) selectedTagIndices.Add(downIndex);
			}
			else if ((e.KeyCode == Keys.Up) && (e.Modifiers == Keys.Shift))
			{
				// Compute the currently selected item
				int v = 0;
				int upIndex = 0;
				if (selectedTagIndices.Count > 0)
				{
					v = selectedTagIndices[0];
					upIndex = v - 1;
					while (selectedTagIndices.Contains(upIndex)) upIndex--;
				}

				// Extend the selection upwards
				if (upIndex >= 0) selectedTagIndices.Add(upIndex);
			}
			else if ((e.KeyCode == Keys.Up) && (e.Modifiers == Keys.Control))
			{
				// Moves each selected tag up one place in ascending order. croppingRestriction is
				// the highest index already taken, so a tag blocked by the top or by a tag that
				// stayed put also stays. For example, {0,1,3} leaves 0 and 1 in place and moves 3
				// to 2.
				if (selectedTagIndices.Count < 1) return;
				int[] idx = SelectedTagIndices;
				selectedTagIndices.Clear();
				int croppingRestriction = -1;
				for (int i = 0; i < idx.Length; i++)
				{
					int tagIndex = idx[i];
					int cNewIndex = tagIndex - 1;
					if (cNewIndex > croppingRestriction)
					{
						tags.ChangeIndex(tagIndex, cNewIndex);
						croppingRestriction = cNewIndex;
					}
					else
					{
						croppingRestriction = tagIndex;
					}
					// croppingRestriction now holds the tag's final index, so the selection
					// follows the moved tags.
					selectedTagIndices.Add(croppingRestriction);
				}
			}
			else if ((e.KeyCode == Keys.Down) && (e.Modifiers == Keys.Control))
			{
				// Mirror of Ctrl+Up, run from the last selected index down, with the limit
				// starting at tags.Count.
				if (selectedTagIndices.Count < 1) return;
				int[] idx = SelectedTagIndices;
				selectedTagIndices.Clear();
				int croppingRestriction = tags.Count;
				for (int i = idx.Length - 1; i >= 0; i--)
				{
					int tagIndex = idx[i];
					int cNewIndex = tagIndex + 1;
					if (cNewIndex < croppingRestriction)
					{
						tags.ChangeIndex(tagIndex, cNewIndex);
						croppingRestriction = cNewIndex;
					}
					else
					{
						croppingRestriction = tagIndex;
					}
					selectedTagIndices.Add(croppingRestriction);
				}
			}
		}
		#endregion Event overriding: Keyboard

		#region Data measurement
		/// <summary>
		/// Width of an item's slot without margin: the TextRenderer width of the caption plus
		/// horizontal padding. An empty caption is measured as "Tag", and a null tag takes no
		/// width.
		/// </summary>
		private int MeasureTagLength(Tag tag)
		{
			if (tag == null) return 0;
			string caption = GetTagCaption(tag);
			if (string.IsNullOrEmpty(caption)) caption = "Tag";
			return (int)TextRenderer.MeasureText(caption, this.Font).Width + itemPadding.Horizontal;
		}

		/// <summary>
		/// The caption is the info name, or "Tag" when Info is null, with "+P" appended when
		/// Parameters is non-empty; for example, a tag named Bold with parameters shows "Bold+P".
		/// </summary>
		private string GetTagCaption(Tag tag)
		{
			if (tag == null) return string.Empty;

			TagInfo info = tag.Info;
			string reval = "Tag";
			if (info != null) reval = info.Name;
			if (!string.IsNullOrEmpty(tag.Parameters)) reval += "+P";
			return reval;
		}
		#endregion Data measurement

		#region Helpers
		protected Tag GetTagAt(Point point)
		{
			int tagIndex = GetTagIndexAt(point);
			if (tagIndex >= 0) return tags[tagIndex];
			return null;
		}

		/// <summary>
		/// Converts the point to content coordinates by removing padding and adding the scroll
		/// offset; points left of or above the padding give -1.
		/// </summary>
		protected int GetTagIndexAt(Point point)
		{
			int x = point.X - Padding.Left;
			int y = point.Y + scrollBar.Value - Padding.Top;

			int ih = itemHeight + itemMargin.Vertical;

			if ((y < 0) || (x < 0)) return -1;
			switch (flowDirection)
			{
				case FlowDirection.TopDown:
					// In TopDown the row is y divided by the row height, and any x right of the
					// padding counts as a hit. With defaults, point y 60 at Value 0 gives (60 - 3)
					// / 25 = 2.
					int index = y / ih;
					if (index < tags.Count) return index;
					break;
				case FlowDirection.LeftToRight:
					int scrollBarWidth = scrollBar.Visible ? scrollBar.Width : 0;
					int currX = 0;
					int currY = 0;
					for (int i = 0; i < tags.Count; i++)
					{
						// Compute the current location
						Tag tag = tags[i];
						int tw = this.MeasureTagLength(tag) + itemMargin.Horizontal;
						// Replays the LeftToRight wrap. currX is measured from the padding, so
						// Padding.Left is added back for the edge test; gaps after a row's last
						// item return -1.
						if (((currX + tw + Padding.Left) > this.Width - scrollBarWidth) && (i > 0))
						{
							currY += itemHeight + itemMargin.Vertical;
							currX = 0;
						}
						// Check if the mouse click was in here
						if ((currY <= y) && (currY + itemHeight + itemMargin.Vertical > y) && (currX <= x) && (currX + tw > x))
						{
							return i;
						}
						currX += tw;
					}
					break;
				case FlowDirection.RightToLeft:
					break;
				case FlowDirection.BottomUp:
					break;
			}
			return -1;
		}

		/// <summary>
		/// Returns an item's slot, margins included, in content coordinates without the scroll
		/// offset. An out-of-range index or a flow direction not handled here gives (-1, -1, -1,
		/// -1).
		/// </summary>
		private Rectangle GetTagBounds(int index)
		{
			if ((index < 0) || (index >= tags.Count)) return new Rectangle(-1, -1, -1, -1);
			Tag tag = tags[index];
			int ih = itemHeight + itemMargin.Vertical;
			// Compute the base rectangle for the item
			Rectangle reval = new Rectangle();
			reval.Height = ih;
			switch (flowDirection)
			{
				case FlowDirection.TopDown:
					reval.Width = MeasureTagLength(tag) + itemMargin.Horizontal;
					reval.X = Padding.Left;
					reval.Y = Padding.Top + (index * ih);
					return reval;
				case FlowDirection.LeftToRight:
					int scrollBarWidth = scrollBar.Visible ? scrollBar.Width : 0;
					int x = Padding.Left;
					int y = Padding.Top;
					for (int i = 0; i <= index; i++)
					{
						Tag currTag = tags[i];
						int currWidth = MeasureTagLength(currTag) + itemMargin.Horizontal;
						if (((x + currWidth + Padding.Right) > this.Width - scrollBarWidth) && (i > 0))
						{
							y += ih;
							x = Padding.Left;
						}
						reval.X = x;
						reval.Y = y;
						reval.Width = currWidth;
						x += currWidth;
					}
					return reval;
			}
			return new Rectangle(-1, -1, -1, -1);
		}
		#endregion Helpers

		#region Helper methods
		/// <summary>
		/// Does nothing while the scroll bar is hidden. A tag above the viewport is scrolled to the
		/// top; one below is scrolled so its bottom meets the control's bottom. For example, bounds
		/// 228 to 253 at Value 0 in a control 200 high give offset 53.
		/// </summary>
		public void ScrollToIndex(int index)
		{
			if (!scrollBar.Visible) return;
			Rectangle tagBounds = GetTagBounds(index);
			int newScrollOffset = -1;
			if (tagBounds.Top - scrollBar.Value < 0)
			{
				// Tag is on top of the viewport => scroll up
				newScrollOffset = Math.Max(0, tagBounds.Top);
			}
			else if (tagBounds.Bottom - scrollBar.Value > Height)
			{
				// Tag is below of the viewport => scroll down
				newScrollOffset = Math.Max(0, tagBounds.Bottom - Height);
			}

			if (newScrollOffset < 0) return;
			// Clamped to the largest Value the scroll bar allows, Maximum - LargeChange + 1.
			if (newScrollOffset > scrollBar.Maximum - scrollBar.LargeChange + 1) newScrollOffset = scrollBar.Maximum - scrollBar.LargeChange + 1;
			scrollBar.Value = newScrollOffset;
		}
		#endregion Helper methods
	}
}
