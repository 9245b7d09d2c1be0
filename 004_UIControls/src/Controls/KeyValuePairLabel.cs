/*
 * Draws a "key:" prefix in its own color, followed by a value that is cut with an end ellipsis
 * when the panel is too narrow, and reports a preferred size from the measured text. Setting Key,
 * Value or HAlign reruns layout and repaints, while KeyColor only repaints. OnPaint and
 * GetPreferredSize build the key text the same way, so a null or empty key takes no width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace UIControls.Controls
{
	/// <summary>
	/// Provides a panel/label combo that sizes automatically and can use autoellipsis.
	/// </summary>
	public class KeyValuePairLabel : Panel
	{
		/// <summary>
		/// Applies to the key text only; the value is drawn in ForeColor. Changing it does not
		/// alter the measured size, so only a repaint is needed.
		/// </summary>
		private Color keyColor = SystemColors.ControlText;
		public Color KeyColor
		{
			get { return keyColor; }
			set
			{
				keyColor = value;
				Invalidate();
			}
		}

		private string key;
		public string Key
		{
			get { return key; }
			set
			{
				key = value;
				// PerformLayout lets a laid-out parent pick up the new size from GetPreferredSize
				// before the repaint.
				PerformLayout();
				Invalidate();
			}
		}

		private string value;
		public string Value
		{
			get { return value; }
			set
			{
				this.value = value;
				PerformLayout();
				Invalidate();
			}
		}

		/// <summary>
		/// Chooses the vertical text flag in OnPaint's switch; any value other than Top, Center or
		/// Bottom adds no vertical flag.
		/// </summary>
		VerticalAlignment halign = VerticalAlignment.Center;
		public VerticalAlignment HAlign
		{
			get { return halign; }
			set
			{
				halign = value;
				PerformLayout();
				Invalidate();
			}
		}

		public KeyValuePairLabel()
		{
			InitializeComponent();

			SetStyle(ControlStyles.ContainerControl, false);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			// ResizeRedraw makes a width change recompute where the value's ellipsis falls.
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.UserPaint, true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// TextRenderer.MeasureText gives Size.Empty for an empty string, so with no key the
			// value starts at the left padding.
			string keyText = string.IsNullOrEmpty(key) ? string.Empty : string.Format("{0}:", key);

			// Precalculate contents size
			Size sizeKey = TextRenderer.MeasureText(keyText, this.Font);
			Size sizeValue = TextRenderer.MeasureText(value, this.Font);

			// Precaluclate cell rectangles/flags
			TextFormatFlags tff = TextFormatFlags.SingleLine;
			// Without a parent the value keeps its full measured width. Example: Width 200,
			// padding 4 per side and a key 60 wide give valueWidth 132, so a value measuring 180
			// is drawn in 132 pixels with an ellipsis.
			int valueWidth = int.MaxValue;
			if (this.Parent != null)
				valueWidth = Math.Max(this.Width - this.Padding.Horizontal - sizeKey.Width, 0);
			Rectangle rectKey = new Rectangle(
				this.Padding.Left, this.Padding.Top,
				sizeKey.Width, this.Height - this.Padding.Vertical);
			Rectangle rectValue = new Rectangle(
				rectKey.Right, rectKey.Top,
				Math.Min(sizeValue.Width, valueWidth), rectKey.Height);
			switch (halign)
			{
				case VerticalAlignment.Top:
					tff |= TextFormatFlags.Top;
					break;
				case VerticalAlignment.Center:
					tff |= TextFormatFlags.VerticalCenter;
					break;
				case VerticalAlignment.Bottom:
					tff |= TextFormatFlags.Bottom;
					break;
			}

			// Draw
			if (!string.IsNullOrEmpty(keyText))
				TextRenderer.DrawText(e.Graphics,
					keyText, this.Font,
					rectKey,
					keyColor, tff);
			// Only the value gets EndEllipsis; the key always gets its full measured width.
			if (!string.IsNullOrEmpty(value))
				TextRenderer.DrawText(e.Graphics,
					value, this.Font,
					rectValue,
					ForeColor, tff | TextFormatFlags.EndEllipsis);
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			// The limit is the parent's client area minus its padding, with a further 30 pixels
			// kept free horizontally.
			Size available = new Size(int.MaxValue, int.MaxValue);
			if (this.Parent != null)
				available = new Size(
					Math.Max(this.Parent.Width - this.Parent.Padding.Horizontal - 30, 0),
					Math.Max(this.Parent.Height - this.Parent.Padding.Vertical, 0));
			string keyText = string.IsNullOrEmpty(key) ? string.Empty : string.Format("{0}:", key);

			// Calc preferred sizes of key/value separately
			Size sizeKey = TextRenderer.MeasureText(keyText, this.Font);
			Size sizeValue = TextRenderer.MeasureText(value, this.Font);
			// An empty key measures zero high, so the value's height is used instead.
			int realHeight = sizeKey.Height == 0 ? sizeValue.Height : sizeKey.Height;

			// Combine
			Size retSize = new Size(
				Math.Min(this.Padding.Horizontal + sizeKey.Width + sizeValue.Width, available.Width),
				Math.Min(this.Padding.Vertical + realHeight, available.Height));

			return retSize;
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// KeyValuePairLabel
			// 
			this.Name = "KeyValuePairLabel";
			this.Size = new System.Drawing.Size(264, 26);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
