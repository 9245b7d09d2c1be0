/*
 * Paints the panel background in BackColor, then draws lines along the chosen edges. Each setter
 * for sides, color or width stores the value and calls Invalidate, so the next background paint
 * uses it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace UIControls.Controls
{
	public class BorderedPanel : Panel
	{
		private BorderSides borderSides = BorderSides.None;
		
		public BorderSides BorderSides {
			get { return borderSides; }
			set { borderSides = value; Invalidate(); }
		}
		
		private Color borderColor = SystemColors.ControlDarkDark;
		
		public Color BorderColor {
			get { return borderColor; }
			set { borderColor = value; Invalidate(); }
		}
		
		private float borderWidth = 1;
		
		public float BorderWidth {
			get { return borderWidth; }
			set { borderWidth = value; Invalidate(); }
		}
		
		public BorderedPanel() : base() {}
		
		protected override void OnPaintBackground(PaintEventArgs e) {
			Graphics g = e.Graphics;
			
			g.Clear(this.BackColor);
			
			// Each side is tested as its own bit flag, so any combination of the four edges can be
			// drawn in one pass.
			if (borderSides > 0) {
				using(Pen p = new Pen(borderColor)){
					p.Width = borderWidth;
					// The left line sits on column 0, so a pen wider than 1 has part of its
					// centered stroke clipped outside the panel.
					if ((borderSides & BorderSides.Left) == BorderSides.Left) g.DrawLine(p, 0,            0,        0,     Height-1);
					// Drawn at x = Width-1, which is the last column, so a 1-pixel
					// right border falls inside the client area. Wider pens show partly.
					if ((borderSides & BorderSides.Right) == BorderSides.Right) g.DrawLine(p, Width-1,      0,        Width-1, Height-1);
					if ((borderSides & BorderSides.Top) == BorderSides.Top) g.DrawLine(p, 0,            0,        Width, 0);
					if ((borderSides & BorderSides.Bottom) == BorderSides.Bottom) g.DrawLine(p, 0,            Height-1, Width, Height-1);
				}
			}
		}
	}
}
