using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UIControls.Controls
{
	/// <summary>
	/// A button with a drop-down part at its right. A click on the drop-down part opens
	/// <see cref="SplitMenuStrip"/> (or the context menu); a click on the button performs
	/// <see cref="DefaultItem"/> when <see cref="UseDefaultItem"/> is set, and opens the menu when
	/// there is no default item. The button can show the text and image of the default item.
	/// </summary>
	public class SplitButton : Button
	{
		#region Constants

		/// <summary>
		/// Width of the drop-down part.
		/// </summary>
		private const int CSplitWidth = 16;

		#endregion

		#region Fields

		private ToolStripItem defaultItem = null;
		private ContextMenuStrip splitMenuStrip = null;
		private bool useDefaultItem = false;
		private bool showSplit = true;
		private bool alwaysShowSplitLine = false;
		private bool isDisplayText = true;
		private bool isDisplayImage = true;

		private bool isMouseOver = false;
		private bool skipNextClick = false;

		#endregion

		#region Constructor

		public SplitButton()
		{
			Padding = new Padding(0, 0, CSplitWidth, 0);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the menu item the button performs; its image is shown when
		/// <see cref="IsDisplayImage"/> is set and its text when <see cref="IsDisplayText"/> is set.
		/// </summary>
		[DefaultValue(null)]
		public ToolStripItem DefaultItem
		{
			get { return defaultItem; }
			set
			{
				defaultItem = value;
				if (isDisplayImage && value != null) Image = value.Image;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the menu opened by the drop-down part; the context menu when null.
		/// </summary>
		[DefaultValue(null)]
		public ContextMenuStrip SplitMenuStrip
		{
			get { return splitMenuStrip; }
			set { splitMenuStrip = value; }
		}

		/// <summary>
		/// Gets or sets whether a click on the button performs <see cref="DefaultItem"/>.
		/// </summary>
		[DefaultValue(false)]
		public bool UseDefaultItem
		{
			get { return useDefaultItem; }
			set { useDefaultItem = value; Invalidate(); }
		}

		/// <summary>
		/// Gets or sets whether the drop-down part is shown.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowSplit
		{
			get { return showSplit; }
			set
			{
				showSplit = value;
				Padding = new Padding(0, 0, value ? CSplitWidth : 0, 0);
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets whether the line between the button and the drop-down part is drawn also
		/// while the mouse is not over the button.
		/// </summary>
		[DefaultValue(false)]
		public bool AlwaysShowSplitLine
		{
			get { return alwaysShowSplitLine; }
			set { alwaysShowSplitLine = value; Invalidate(); }
		}

		/// <summary>
		/// Gets or sets whether the button shows the text of <see cref="DefaultItem"/>.
		/// </summary>
		[DefaultValue(true)]
		public bool IsDisplayText
		{
			get { return isDisplayText; }
			set { isDisplayText = value; Invalidate(); }
		}

		/// <summary>
		/// Gets or sets whether the button shows the image of <see cref="DefaultItem"/>.
		/// </summary>
		[DefaultValue(true)]
		public bool IsDisplayImage
		{
			get { return isDisplayImage; }
			set
			{
				isDisplayImage = value;
				if (value && defaultItem != null) Image = defaultItem.Image;
				Invalidate();
			}
		}

		/// <summary>
		/// The text of the default item while it is shown, the button's own text otherwise.
		/// </summary>
		public override string Text
		{
			get
			{
				if (isDisplayText && useDefaultItem && defaultItem != null) return defaultItem.Text;
				return base.Text;
			}
			set { base.Text = value; }
		}

		/// <summary>
		/// The menu the drop-down part opens.
		/// </summary>
		private ContextMenuStrip Menu
		{
			get { return splitMenuStrip ?? ContextMenuStrip; }
		}

		#endregion

		#region Overrides

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && showSplit && e.X >= Width - CSplitWidth && Menu != null)
			{
				skipNextClick = true;
				ShowMenu();
				return;
			}
			base.OnMouseDown(e);
		}

		protected override void OnClick(EventArgs e)
		{
			if (skipNextClick)
			{
				skipNextClick = false;
				return;
			}

			if (useDefaultItem && defaultItem != null)
			{
				if (defaultItem.Enabled) defaultItem.PerformClick();
			}
			else if (Menu != null)
				ShowMenu();

			base.OnClick(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// A press on the drop-down part gives no click; the flag lives only until the release.
			skipNextClick = false;
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			isMouseOver = true;
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			isMouseOver = false;
			base.OnMouseLeave(e);
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			if (!showSplit) return;

			Graphics g = pevent.Graphics;
			int left = Width - CSplitWidth;

			if (alwaysShowSplitLine || isMouseOver)
			{
				g.DrawLine(SystemPens.ButtonShadow, left, 4, left, Height - 5);
				g.DrawLine(SystemPens.ButtonHighlight, left + 1, 4, left + 1, Height - 5);
			}

			int ax = left + (CSplitWidth - 7) / 2 + 1;
			int ay = Height / 2 - 1;
			Brush brush = Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
			g.FillPolygon(brush, new Point[] { new Point(ax, ay), new Point(ax + 7, ay), new Point(ax + 3, ay + 4) });
		}

		#endregion

		#region Private methods

		private void ShowMenu()
		{
			Menu.Show(this, new Point(0, Height));
		}

		#endregion
	}
}
