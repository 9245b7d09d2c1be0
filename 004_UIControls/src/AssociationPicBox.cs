/*
 * A Windows Forms control that shows the icon of an association item, with its shortcut text in
 * the top-left corner, a gold tint while the mouse is over it, and a border whose color changes
 * when it is selected. Setting Association resolves the item's application path through the domain
 * service into a FileItem and asks the appearance service for its 32-pixel image. KeepImage lets
 * an image that is already set survive that assignment. Most setters call Invalidate, so OnPaint
 * redraws the image, overlay, border and label from the current fields.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Engine;
using Engine.Bookmark;
using Engine.DomainSystem;
using Engine.DataItems;

using UIControls.DataItem;

namespace UIControls
{
	public class AssociationPicBox:System.Windows.Forms.Control
	{
		private System.ComponentModel.IContainer components = null;

		private Image image;
		/// <summary>
		/// When true and an image already exists, assigning Association keeps the current image
		/// instead of reloading it.
		/// </summary>
		private bool keepImage=false;

		private AssociationItem association=null;

		private Keys shortcut=Keys.None;

		private Color borderColor=Color.Black;
		private Color textBackColor=Color.Black;

		/// <summary>
		/// Set by OnMouseEnter and cleared by OnMouseLeave; OnPaint reads it to decide whether to
		/// draw the gold overlay.
		/// </summary>
		private bool flag_mouseOver=false;
		private Color selectedBorderColor=Color.Red;

		private bool isSelected=false;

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
			// AssociationPicBox
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.Name = "AssociationPicBox";
			this.Size = new System.Drawing.Size(48, 48);
			this.ResumeLayout(false);
		}

		public AssociationPicBox()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			InitializeComponent();
		}

		public Image Image 
		{ 
			get 
			{ 
				return this.image; 
			}
			set 
			{ 
				this.image = value; 
				Invalidate(); 
			} 
		}

		public bool KeepImage 
		{ 
			get 
			{
				return keepImage; 
			}
			set 
			{ 
				keepImage = value; 
			} 
		}

		public AssociationItem Association 
		{ 
			get 
			{
				return association; 
			}
			set 
			{ 
				association = value; 
				// LoadImage clears the image before looking it up, so a lookup that fails leaves
				// the control with no image.
				if (!this.keepImage || this.image == null) 
					LoadImage(); 
			} 
		}

		/// <summary>
		/// Backs Text directly; setting Text alone does not repaint, but the Shortcut setter calls
		/// Invalidate after setting it.
		/// </summary>
		string text;
		[System.ComponentModel.Browsable(true), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.Bindable(true), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
		public override string Text
		{
			get => this.text;
            set => this.text = value;
        }

		public Keys Shortcut 
		{ 
			get 
			{
				return shortcut; 
			}
			set 
			{ 
				shortcut = value; 
				// The shortcut's string form becomes the label drawn in the corner.
				this.Text = Helper.ConvertKeysToString(shortcut).ToString();
				Invalidate(); 
			} 
		}

		public Color BorderColor 
		{ 
			get 
			{
				return borderColor; 
			}
			set 
			{ 
				borderColor = value; 
				Invalidate(); 
			} 
		}

		public Color TextBackColor 
		{ 
			get 
			{
				return textBackColor; 
			}
			set 
			{ 
				textBackColor = value; 
				Invalidate(); 
			} 
		}

		public Color SelectedBorderColor 
		{ 
			get 
			{
				return selectedBorderColor; 
			}
			set 
			{ 
				selectedBorderColor = value;
				// The selected color is only visible while selected, so a repaint is only needed
				// then.
				if (this.isSelected)
					Invalidate(); 
			} 
		}

		public bool IsSelected 
		{ 
			get 
			{
				return this.isSelected; 
			}
			set 
			{ 
				// Assigning the same value does nothing, which avoids a needless repaint.
				if (this.isSelected != value) 
				{ 
					this.isSelected = value; 
					Invalidate(); 
				} 
			} 
		}

        protected override void OnPaint(PaintEventArgs e)
        {
            // Without an image nothing is drawn, not even the border or the shortcut label.
            if (this.image == null)
                return;

            Graphics g = e.Graphics;
            
            Rectangle rBackImg;


            // Centers the image: for a 48x48 control and a 32x32 image, x = y = 8; for a 64x64
            // image, x = -8 and the edges are clipped.
            int x = ((this.Width - image.Width) / 2);
            int y = ((this.Height - image.Height) / 2);
            rBackImg=new Rectangle(
                x < 0 ? 0 : x,
                y < 0 ? 0 : y,
                x < 0 ? this.Width-1 : image.Width,
                y < 0 ? this.Height-1 : image.Height
                );

            g.DrawImageUnscaled(image, x, y);

            Brush backBrush;
            if (this.flag_mouseOver)
            {
                // Alpha 128 gives a half-transparent gold layer over the whole control.
                backBrush=new SolidBrush(Color.FromArgb(128,Color.Gold));
                try
                {
                    g.FillRectangle(backBrush,0,0,this.Width-1,this.Height-1);
                }
                finally
                {
                    if (backBrush != null)
                        backBrush.Dispose();
                }
            }

            // The selected color replaces the normal border color and also tints the label
            // background below.
            Color bordercolor=this.isSelected ? this.selectedBorderColor : this.borderColor;

            using (Pen borderPen=new Pen(bordercolor))
            {
                g.DrawRectangle(borderPen,0,0,this.Width-1,this.Height-1);
            }

            Size textsize=TextRenderer.MeasureText(g,this.Text,this.Font);
            // The label box sits at the top-left corner and is padded by 6 pixels in width and 4
            // in height around the measured text.
            Rectangle rTextBack=new Rectangle(0,0,textsize.Width+6,textsize.Height+4);

            backBrush=new SolidBrush(Color.FromArgb(128,bordercolor));
            try
            {
                g.FillRectangle(backBrush,rTextBack);
            }
            finally
            {
                if (backBrush != null)
                    backBrush.Dispose();
            }

            TextRenderer.DrawText(g,this.Text,this.Font,rTextBack,this.ForeColor,
                TextFormatFlags.HorizontalCenter|TextFormatFlags.VerticalCenter);

        }
	
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			flag_mouseOver=true;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			flag_mouseOver=false;
			Invalidate();
		}

		private void LoadImage()
		{
			image=null;

			if (association == null ||
				string.IsNullOrEmpty(association.ApplicationPath))
				return;


			IDomainService ds = Services.Get<IDomainService>();


			//parse association path
			object ai;
			// Convert returns a plain object; only a FileItem result goes on to the image lookup.
			ai = ds.Convert(association.ApplicationPath);

			FileItem fi = ai as FileItem;

			if (fi == null)
				return;

			IDataItemAppearanceService dias = Services.Get<IDataItemAppearanceService>();

			//set image for item
			Image ii;
			// If TryGetImage fails, image stays null and OnPaint draws nothing.
			if (dias.TryGetImage(fi, ImageSize.Image32, out ii))
				image = ii;


		}
	}
}
