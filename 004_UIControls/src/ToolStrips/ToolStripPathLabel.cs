using System.Drawing;
using System.Windows.Forms;

using UIControls;
using UIControls.Controls;

namespace UIControls.ToolStrips {
	/// <summary>
	/// Toolbar label that stretches over the width its owner has left and draws long paths with a
	/// middle ellipsis.
	/// </summary>
	public class ToolStripPathLabel : ToolStripLabel {
		//============================
		public ToolStripPathLabel() {
		}

		//------------------------------
		public override Size GetPreferredSize(Size constrainingSize) {
			Size preferredSize = base.GetPreferredSize(constrainingSize);
			// Without an owner the other items' widths are unknown, so only the constraint passed
			// in can limit the size.
			if(Owner == null) {
				// Only after this item is placed in a ToolStrip can we use its size to calculate the remaining available width.
				// So we will simply return our actual size until we are caled a second time.
				if(constrainingSize.IsEmpty)
					return preferredSize;
				// Are we constrained?
				if((constrainingSize.Width - Padding.Horizontal - Margin.Horizontal) < preferredSize.Width
					|| (constrainingSize.Height - Padding.Vertical - Margin.Vertical) < preferredSize.Height)
					// reduce our width only
					return new Size(
						constrainingSize.Width < preferredSize.Width
							? constrainingSize.Width - Padding.Horizontal - Margin.Horizontal
							: preferredSize.Width,
						constrainingSize.Height < preferredSize.Height
							? constrainingSize.Height - Padding.Vertical - Margin.Vertical
							: preferredSize.Height
					);
				return preferredSize;
			}
			else {
				// Example: owner 500 wide with padding and margin 0, other items 120 and 80 wide
				// with margin 2 each: 500 - 122 - 82 = 296, minus 10 gives 286.
				int newWidth = Owner.Width - Owner.Padding.Horizontal - Owner.Margin.Horizontal;
				foreach(ToolStripItem item in Owner.Items)
					if(item != this)
						newWidth -= item.Width + item.Margin.Horizontal;

				// The 10 pixels leave slack so the label does not push the last item into
				// overflow; the result can go negative when other items fill the strip.
				return new Size(newWidth - 10, preferredSize.Height);
			}
		}

		//------------------------------
		protected override void OnPaint(PaintEventArgs e) {
			ToolStripAppearance appearance = ToolStripAppearance.Get();
			// Do the drawing
			TextFormatFlags tff = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
			// Measuring first keeps short paths free of an ellipsis; PathEllipsis is added only
			// when the text is wider than the label.
			Size measure = TextRenderer.MeasureText(e.Graphics, Text, Font, new Size(Width, Height), tff);
			if(Width < measure.Width)
				tff |= TextFormatFlags.PathEllipsis;
			TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, 0, Width, Height), appearance.TextColor, tff);
		}

	}
}
