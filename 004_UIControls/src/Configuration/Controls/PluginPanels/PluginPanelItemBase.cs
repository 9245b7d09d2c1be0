/*
 * A WinForms control that shows one plugin's details in a panel and draws its own hover highlight
 * and borders. Assigning Plugin runs RefreshPanelItem, which copies logo, name, description and
 * version into protected fields through FillData, calls Translate and repaints. Mouse enter and
 * leave only invalidate; the paint step itself checks where the cursor is. Subclasses draw their
 * content with PaintImageText.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Engine.Plugins;
using Resources;
using UIControls.Controls;

namespace UIControls.Configuration.Controls.PluginPanels
{
	public class PluginPanelItemBase:UserControl, IPluginPanelItem, ITranslatable
	{
		Plugin plugin = null;
		public Plugin Plugin
		{
			get
			{
				return plugin;
			}
			protected internal set
			{
				plugin = value;
				// Every assignment triggers a full refill, translate and repaint.
				RefreshPanelItem();
			}
		}
		
		public BorderSides BorderSides
		{
			get
			{
				return borderSides;
			}
			set
			{
				borderSides = value;
				Invalidate();
			}
		}
		BorderSides borderSides = BorderSides.None;
		
		protected Image logo = null;
		protected string title;
		protected string description;
		protected string version;

		System.ComponentModel.IContainer components = null;

		public PluginPanelItemBase()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Translate();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// The cursor is tested at paint time, so the highlight relies on the Invalidate calls
			// in the mouse enter and leave handlers.
			e.Graphics.Clear(ClientRectangle.Contains(PointToClient(Control.MousePosition))?Color.LightYellow:BackColor);
			if(BorderSides > 0)
			{
				if((BorderSides & BorderSides.Left) == BorderSides.Left)
					e.Graphics.DrawLine(SystemPens.ControlDarkDark,0,0,0,Height-1);
				if((BorderSides & BorderSides.Right) == BorderSides.Right)
					e.Graphics.DrawLine(SystemPens.ControlDarkDark,Width-1,0,Width-1,Height-1);
				if((BorderSides & BorderSides.Top) == BorderSides.Top)
					e.Graphics.DrawLine(SystemPens.ControlDarkDark,0,0,Width,0);
				if((BorderSides & BorderSides.Bottom) == BorderSides.Bottom)
					e.Graphics.DrawLine(SystemPens.ControlDarkDark,0,Height-1,Width,Height-1);
			}
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			Invalidate();
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			Invalidate();
		}

		#region IPluginPanelItem Members

		public virtual void RefreshPanelItem()
		{
			FillData();
			Translate();
			Invalidate();		
		}
		#endregion
		
		#region ITranslatable Members
		
		protected virtual void FillData()
		{
			PluginIdentity pi = Plugin.Get<PluginIdentity>();
			PluginInfoBase ip = Plugin.Get<PluginInfoBase>();
			// If either part is absent, its fields keep their previous values rather than being
			// cleared.
			if(ip != null)
			{
				logo = ip.Logo;
				title = ip.Name;
				description = ip.Description;
			}
			if(pi != null)
			{
				version = pi.Version.ToString();
			}
		}

		public virtual void Translate()
		{
		}
		#endregion
		
		#region Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
		
		
		protected void PaintImageText(Graphics g, Image image, string text, Rectangle drawRect, Padding imagePadding, Padding textPadding, Color textColor)
		{
			int x = drawRect.X;
			int y = drawRect.Y;
			if(image != null)
			{
				x += imagePadding.Left;
				y += imagePadding.Top;
				g.DrawImage(image,x,y);
				// Text starts after the image: with X=0, image width 16, image padding left 2 and
				// right 4, and text padding left 3, text x is 25.
				x += image.Width+imagePadding.Right;
				// Resetting y lines up the text with the rectangle's top instead of the image's
				// top padding.
				y = drawRect.Y;
			}
			if(!string.IsNullOrEmpty(text))
			{
				x += textPadding.Left;
				y += textPadding.Top;
				using(Brush tb = new SolidBrush(textColor)){
				g.DrawString(text,Font,tb,x,y);}
			}
		}

	}
}
