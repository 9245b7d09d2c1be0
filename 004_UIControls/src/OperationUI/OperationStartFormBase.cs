/*
 * Draws a semi-transparent floating start window with its own background panel, icon and caption
 * on top of FloatingFormBase. OnPaintBackground fills a two-part gradient panel below the top 60
 * pixels. OnPaint then draws the form image in the top-left 60x60 square and a caption box to its
 * right. The caption font is grown until the title is tall enough for that box. Colors come from
 * the shared Appearance, and SetupControlButtons hides the minimize and pin buttons.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using UIControls;
using UIControls.FloatingForm;
using UIControls.Tooltip;

using Engine;
using Engine.DataItems;
using Resources;


namespace UIControls.OperationUI
{
    #region Enums

    #endregion


    #region Event Args

    #endregion


    // a floating form for Start
    public partial class OperationStartFormBase : FloatingFormBase
    {
        #region Class Implementation

        public OperationStartFormBase()
        {
            InitializeComponent();
        }
        #endregion


        #region Events

        #endregion


        #region Event Handling

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            Graphics g = e.Graphics;
            FloatingFormAppearance appearance = this.Appearance;

            // Below these sizes the panel, which starts 60 pixels down with 10-pixel margins, has
            // no room and nothing extra is drawn.
            if ((this.Width > 80) && (this.Height > 70))
            {
                // draw first half
                if (this.Height != 110)
                {
                    // The upper part runs from y 60 to Height-50 and the lower part from there to
                    // Height-10. For Height 200 the upper part covers y 60 to 150 and the lower
                    // part y 150 to 190, with their gradients meeting in
                    // AlternativeMainBackColor1.
                    using (Brush brGrad = new LinearGradientBrush(new Point(10, 60), new Point(10, this.Height - 50),
                                                                  appearance.AlternativeMainBackColor2,
                                                                  appearance.AlternativeMainBackColor1))
                        g.FillRectangle(brGrad, new Rectangle(10, 60, this.Width - 20, this.Height - 110));
                }

                // draw second half: the half with the captin box
                using (Brush brGrad = new LinearGradientBrush(new Point(10, this.Height - 50), new Point(10, this.Height - 10),
                                                              appearance.AlternativeMainBackColor1,
                                                              appearance.AlternativeMainBackColor2))
                    g.FillRectangle(brGrad, new Rectangle(10, this.Height - 50, this.Width - 20, 40));

                // draw borders
                using (Pen pen = new Pen(appearance.MainTextColor))
                {
                    // The outline spans both parts, ending 10 pixels above the bottom, and the
                    // line at Height-50 separates the caption box from the upper part.
                    g.DrawRectangle(pen, 10, 60, this.Width - 20, this.Height - 70);
                    g.DrawLine(pen, 10, this.Height - 50, this.Width - 10, this.Height - 50);
                }
            }
        }   // OnPaintBackground() end


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            #region draw image

            // draw image
            if (base.FormImage != null)
                g.DrawImageUnscaled(FormImage, new Point((60 - FormImage.Width) / 2, (60 - FormImage.Height) / 2));

            #endregion



            #region draw FormTitle
            // draw FormTitle
            float fontSize = 1.0f;
            // Starts at 1 point and grows in 0.2-point steps until the measured title is at least
            // 26 pixels high, so it fits the 30-pixel caption box. Each font replaced in the loop
            // is disposed first.
            Font font = new Font(this.Font.FontFamily, fontSize);
            Size textSize = TextRenderer.MeasureText(g, this.Text, font);
            while (textSize.Height < 26)
            {
                fontSize += 0.2f;
                font.Dispose();
                font = new Font(this.Font.FontFamily, fontSize);
                textSize = TextRenderer.MeasureText(g, this.Text, font);
            }

            Color shadowColor = Color.FromArgb(42, Color.Black);
            Rectangle rect;

            // FormCaption Shadow
            if (Appearance.CaptionCastShadow)
            {
                // The shadow sits 3 pixels right and down of the caption box and is one pixel
                // wider.
                rect = new Rectangle(63, 18, this.Width - 99, 31);
                using (SolidBrush shadowBr = new SolidBrush(shadowColor))
                    g.FillRectangle(shadowBr, rect);
            }

            // caption
            Rectangle captionRect = new Rectangle(60, 15, this.Width - 100, 30);
            // The caption is filled with BackColor1 at half alpha, so the background stays partly
            // visible.
            using (SolidBrush myBrush = new SolidBrush(Color.FromArgb(128, this.BackColor1)))
                g.FillRectangle(myBrush, captionRect);

            // Caption Border
            using (Pen pen = new Pen(Color.FromArgb(128, Color.Black)))
            {
                g.DrawRectangle(pen, captionRect);
            }

            // caption text shadow
            if (Appearance.CaptionCastShadow)
            {
                // Drawn 2 pixels right and down before the real text, so the real text lands on
                // top of it.
                rect = new Rectangle(62, 17, this.Width - 100, 30);
                TextRenderer.DrawText(g, this.Text, font, rect, shadowColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            // caption text
            TextRenderer.DrawText(g, this.Text, font, captionRect, this.TitleTextColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            font.Dispose();

            #endregion
        }   // OnPaint() end

        #endregion


        #region Private Methods

        // this methid set Control Buttons
        protected override void SetupControlButtons()
        {
            // move padding a little bit
            ControlBoxPadding = new System.Windows.Forms.Padding(4);

            // set buttons style
            this.ControlButtonStyle = FloatingFormBase.ControlButtonsStyle.TopRightRectangle;

            // set visibility
            SetControlButtonVisibility(ControlButtonType.Minimize, false);
            // Only the remaining control buttons show, in the top-right rectangle style.
            SetControlButtonVisibility(ControlButtonType.Pin, false);
        }

        #endregion
    }   // class OperationStartFormBase end
}   // namespace end
