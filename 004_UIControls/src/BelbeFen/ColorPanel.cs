/*
 * Lets the user pick a colour in a drop-down panel and reports when it is accepted. Every input
 * (palette swatch, named-colour list, eyedropper, lightness slider, the four number boxes) passes
 * its value to SetColor. SetColor stores it in the color field and pushes it back into the other
 * inputs and the two previews. The updating flag set meanwhile stops those pushed values from
 * re-entering SetColor through change events. Double-click, OK or Enter raise ColorAccepted, and
 * the handler reads Color.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Resources;

namespace BelbeFen
{
    /// <summary>
    /// Panel shown in the <see cref="ColorDropDown"/>: the colour is chosen from a palette, from
    /// the named colours or by capturing it from the screen, and can be fine-tuned by lightness,
    /// its red, green and blue parts and its transparency. OK (or Enter) accepts it.
    /// </summary>
    internal class ColorPanel : UserControl, ITranslatable
    {
        #region Fields

        Color color = Color.White;

        /// <summary>
        /// Set while the controls are filled from <see cref="Color"/>, so their change events do
        /// not feed back into it.
        /// </summary>
        bool updating;

        TabControl tabs;
        TabPage tabPalette;
        TabPage tabNamedColors;
        TabPage tabCapture;
        FlowLayoutPanel palettePanel;
        ListBox lbNamedColors;
        global::ColorPicker.EyedropColorPicker eyedropper;
        Label lZoom;
        NumericUpDown nudZoom;
        Label lLightness;
        global::ColorPicker.HSLColorSlider lightnessSlider;
        Label lRed, lGreen, lBlue, lTransparency;
        NumericUpDown nudRed, nudGreen, nudBlue, nudTransparency;
        Label lSelected, lSelectedWOTransparency;
        Panel pSelected, pSelectedWOTransparency;
        Button btnOK;

        #endregion
        #region Events

        /// <summary>
        /// Raised when the user accepts the current colour.
        /// </summary>
        public event EventHandler ColorAccepted;

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the colour shown and edited by the panel.
        /// </summary>
        public Color Color
        {
            get { return color; }
            // Passing null as the source makes SetColor refresh every control.
            set { SetColor(value, null); }
        }

        #endregion
        #region Init

        public ColorPanel()
        {
            // The controls must exist before FillPalette, FillNamedColors and SetColor use them.
            // Translate runs last, so it replaces the texts given in InitializeComponent with the
            // current language's.
            InitializeComponent();
            FillPalette();
            FillNamedColors();
            SetColor(color, null);
            Translate();
        }

        /// <summary>
        /// Lays the controls out by hand: the tabs on the left, the lightness slider beside them,
        /// then the colour-part rows, the two previews and OK. Both a double-click on a named
        /// colour and OK lead to AcceptColor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            tabs = new TabControl { Location = new Point(3, 3), Size = new Size(200, 200) };
            tabPalette = new TabPage("Palette");
            tabNamedColors = new TabPage("Named colors");
            tabCapture = new TabPage("Capture");
            tabs.TabPages.AddRange(new TabPage[] { tabPalette, tabNamedColors, tabCapture });

            palettePanel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(2) };
            tabPalette.Controls.Add(palettePanel);

            lbNamedColors = new ListBox { Dock = DockStyle.Fill, DrawMode = DrawMode.OwnerDrawFixed, ItemHeight = 16, IntegralHeight = false };
            lbNamedColors.DrawItem += new DrawItemEventHandler(lbNamedColors_DrawItem);
            lbNamedColors.SelectedIndexChanged += new EventHandler(lbNamedColors_SelectedIndexChanged);
            lbNamedColors.DoubleClick += new EventHandler(AcceptColor);
            tabNamedColors.Controls.Add(lbNamedColors);

            eyedropper = new global::ColorPicker.EyedropColorPicker { Location = new Point(6, 6), Size = new Size(120, 120) };
            eyedropper.SelectedColorChanged += new EventHandler<ColorEventArgs>(eyedropper_SelectedColorChanged);
            lZoom = new Label { Location = new Point(132, 6), Size = new Size(56, 16), Text = "Zoom" };
            nudZoom = new NumericUpDown { Location = new Point(132, 24), Size = new Size(50, 20), Minimum = 1, Maximum = 10, Value = eyedropper.Zoom };
            nudZoom.ValueChanged += new EventHandler(nudZoom_ValueChanged);
            tabCapture.Controls.AddRange(new Control[] { eyedropper, lZoom, nudZoom });

            lLightness = new Label { Location = new Point(204, 3), Size = new Size(34, 16), AutoEllipsis = true, Text = "Lightness" };
            lightnessSlider = new global::ColorPicker.HSLColorSlider { Location = new Point(208, 21), Size = new Size(24, 182) };
            lightnessSlider.SelectedValueChanged += new EventHandler(lightnessSlider_SelectedValueChanged);

            lRed = CreateLabel("Red", 0);
            nudRed = CreateNumeric(0, 255);
            lGreen = CreateLabel("Green", 1);
            nudGreen = CreateNumeric(1, 255);
            lBlue = CreateLabel("Blue", 2);
            nudBlue = CreateNumeric(2, 255);
            lTransparency = CreateLabel("Transparency", 3);
            nudTransparency = CreateNumeric(3, 255);

            lSelected = new Label { Location = new Point(238, 105), Size = new Size(85, 16), Text = "Selected" };
            pSelected = new Panel { Location = new Point(238, 121), Size = new Size(40, 24), BorderStyle = BorderStyle.FixedSingle };
            pSelected.Paint += new PaintEventHandler(pSelected_Paint);
            lSelectedWOTransparency = new Label { Location = new Point(238, 147), Size = new Size(85, 16), Text = "Without transparency" };
            pSelectedWOTransparency = new Panel { Location = new Point(238, 163), Size = new Size(40, 24), BorderStyle = BorderStyle.FixedSingle };

            btnOK = new Button { Location = new Point(284, 180), Size = new Size(40, 23), Text = "OK" };
            btnOK.Click += new EventHandler(AcceptColor);

            Controls.AddRange(new Control[] {
                tabs, lLightness, lightnessSlider,
                lRed, nudRed, lGreen, nudGreen, lBlue, nudBlue, lTransparency, nudTransparency,
                lSelected, pSelected, lSelectedWOTransparency, pSelectedWOTransparency, btnOK });
            Size = new Size(330, 208);
            ResumeLayout(false);
        }

        /// <summary>
        /// Rows are 24 pixels apart from y 5, so row 3 (Transparency) sits at y 77, beside its
        /// number box at y 75.
        /// </summary>
        private Label CreateLabel(string text, int row)
        {
            return new Label { Location = new Point(238, 5 + row * 24), Size = new Size(45, 16), AutoEllipsis = true, Text = text };
        }

        private NumericUpDown CreateNumeric(int row, int maximum)
        {
            // All four boxes share one handler, which rebuilds the colour from all of them
            // together.
            var nud = new NumericUpDown { Location = new Point(284, 3 + row * 24), Size = new Size(42, 20), Minimum = 0, Maximum = maximum };
            nud.ValueChanged += new EventHandler(nudPart_ValueChanged);
            return nud;
        }

        /// <summary>
        /// A row of greys from black to white, then eight hues each at three lightnesses.
        /// </summary>
        private void FillPalette()
        {
            var colors = new List<Color>();
            // Integer steps give the greys 0, 36, 72, 109, 145, 182, 218 and 255.
            for (int i = 0; i < 8; i++)
            {
                int v = i * 255 / 7;
                colors.Add(Color.FromArgb(v, v, v));
            }
            double[] hues = { 0, 30, 60, 120, 180, 240, 270, 300 };
            double[] lightnesses = { 0.25, 0.5, 0.75 };
            // Lightness is the outer loop, so the hues are added in three runs of eight; with the
            // greys that makes 32 swatches.
            foreach (double lightness in lightnesses)
                foreach (double hue in hues)
                {
                    // Starting from opaque red only fixes alpha at 255, since hue, saturation and
                    // lightness are all replaced. For example, hue 0 at lightness 0.25 becomes
                    // (128, 0, 0).
                    var hsl = new global::ColorPicker.HSLColor(Color.Red);
                    hsl.Hue = hue;
                    hsl.Saturation = 1;
                    hsl.Lightness = lightness;
                    colors.Add(hsl.Color);
                }

            foreach (Color c in colors)
            {
                var swatch = new Panel { Size = new Size(18, 18), Margin = new Padding(2), BackColor = c, BorderStyle = BorderStyle.FixedSingle };
                swatch.Click += new EventHandler(swatch_Click);
                swatch.DoubleClick += new EventHandler(swatch_DoubleClick);
                palettePanel.Controls.Add(swatch);
            }
        }

        /// <summary>
        /// The named colours, without the system colours (those follow the desktop theme).
        /// </summary>
        private void FillNamedColors()
        {
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color c = Color.FromKnownColor(known);
                // A > 0 leaves out Transparent. The items are Color values, which the draw and
                // selection handlers cast back.
                if (!c.IsSystemColor && c.A > 0)
                    lbNamedColors.Items.Add(c);
            }
        }

        #endregion
        #region Event Handlers

        void swatch_Click(object sender, EventArgs e)
        {
            Color c = ((Control)sender).BackColor;
            // Only the RGB of the swatch's BackColor is taken and the current alpha is kept: alpha
            // 128 with a red swatch gives (128, 255, 0, 0).
            SetColor(Color.FromArgb(color.A, c), sender);
        }

        void swatch_DoubleClick(object sender, EventArgs e)
        {
            // The colour is set first, so ColorAccepted handlers already read the swatch's colour.
            swatch_Click(sender, e);
            AcceptColor(sender, e);
        }

        void lbNamedColors_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // The list draws with index -1 when it has no item, and then only the background is
            // painted.
            if (e.Index < 0) return;
            Color c = (Color)lbNamedColors.Items[e.Index];
            // With ItemHeight 16 the swatch is 20 by 12 pixels, inset by 2, and the name starts 4
            // pixels to its right.
            Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
            using (Brush brush = new SolidBrush(c))
                e.Graphics.FillRectangle(brush, swatch);
            e.Graphics.DrawRectangle(SystemPens.GrayText, swatch);
            TextRenderer.DrawText(e.Graphics, c.Name, e.Font,
                new Rectangle(swatch.Right + 4, e.Bounds.Y, e.Bounds.Width - swatch.Right - 4, e.Bounds.Height),
                e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.DrawFocusRectangle();
        }

        void lbNamedColors_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SetColor clears this selection when another control changes the colour. That raises
            // this event, and the updating check keeps it from setting the colour again.
            if (updating || lbNamedColors.SelectedItem == null) return;
            SetColor(Color.FromArgb(color.A, (Color)lbNamedColors.SelectedItem), sender);
        }

        void eyedropper_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            SetColor(Color.FromArgb(color.A, e.Color), sender);
        }

        void nudZoom_ValueChanged(object sender, EventArgs e)
        {
            eyedropper.Zoom = (int)nudZoom.Value;
        }

        void lightnessSlider_SelectedValueChanged(object sender, EventArgs e)
        {
            // The slider supplies RGB and the current alpha stays. Because the slider is the
            // source, SetColor leaves its own position alone.
            SetColor(Color.FromArgb(color.A, lightnessSlider.SelectedHSLColor.Color), sender);
        }

        void nudPart_ValueChanged(object sender, EventArgs e)
        {
            // SetColor writes the four boxes one after another. Without this check, the first
            // write would rebuild the colour from the new red and the old green, blue and
            // transparency.
            if (updating) return;
            // Transparency is alpha inverted, so 55 in the box gives alpha 200.
            SetColor(Color.FromArgb(255 - (int)nudTransparency.Value,
                (int)nudRed.Value, (int)nudGreen.Value, (int)nudBlue.Value), sender);
        }

        void pSelected_Paint(object sender, PaintEventArgs e)
        {
            // A checkerboard under the colour shows how transparent it is.
            if (color.A < 255)
            {
                // The checkerboard is painted first so that the colour drawn over it blends by its
                // alpha. If the image is missing, only the colour is drawn.
                Image bg = Resources.Images.TransparencyBG;
                if (bg != null)
                    using (Brush backBrush = new TextureBrush(bg))
                        e.Graphics.FillRectangle(backBrush, pSelected.ClientRectangle);
            }
            using (Brush brush = new SolidBrush(color))
                e.Graphics.FillRectangle(brush, pSelected.ClientRectangle);
        }

        void AcceptColor(object sender, EventArgs e)
        {
            // The sender passed on is always the panel, whichever control triggered the accept.
            if (ColorAccepted != null)
                ColorAccepted(this, EventArgs.Empty);
        }

        #endregion
        #region Overrides

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning true marks Enter as handled, so it does not go on to the base dialog-key
            // handling.
            if (keyData == Keys.Enter)
            {
                AcceptColor(this, EventArgs.Empty);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        #endregion
        #region Helper Methods

        /// <summary>
        /// Stores the colour and shows it in every control except the one it came from, so a
        /// control the user is working with is not reset under the mouse.
        /// </summary>
        private void SetColor(Color value, object source)
        {
            // The field is set before any control changes, so handlers that run during the updates
            // already read the new value.
            color = value;
            updating = true;
            try
            {
                if (source != lightnessSlider)
                    lightnessSlider.SelectedHSLColor = new global::ColorPicker.HSLColor(value);
                if (source != nudRed && source != nudGreen && source != nudBlue && source != nudTransparency)
                {
                    nudRed.Value = value.R;
                    nudGreen.Value = value.G;
                    nudBlue.Value = value.B;
                    nudTransparency.Value = 255 - value.A;
                }
                if (source != lbNamedColors)
                    lbNamedColors.SelectedIndex = -1;
                pSelected.Invalidate();
                // This preview drops alpha, so (128, 255, 0, 0) shows as opaque red.
                pSelectedWOTransparency.BackColor = Color.FromArgb(255, value);
            }
            finally
            {
                // The reset sits in finally because a stuck flag would make the list and number
                // boxes ignore every later user change.
                updating = false;
            }
        }

        #endregion

        #region ITranslatable Members

        public void Translate()
        {
            // This runs again when the language changes and sets only texts, so the colour and
            // selection stay.
            tabPalette.Text = Strings.ColorPicker.Palette;
            tabNamedColors.Text = Strings.ColorPicker.NamedColors;
            tabCapture.Text = Strings.ColorPicker.Capture;
            lZoom.Text = Strings.ColorPicker.Zoom;
            lLightness.Text = Strings.ColorPicker.Lightness;
            lRed.Text = Strings.ColorPicker.Red;
            lGreen.Text = Strings.ColorPicker.Green;
            lBlue.Text = Strings.ColorPicker.Blue;
            lTransparency.Text = Strings.ColorPicker.Transparency;
            lSelected.Text = Strings.ColorPicker.Selected;
            lSelectedWOTransparency.Text = Strings.ColorPicker.SelectedWOTransparency;
            btnOK.Text = Strings.Forms.OKButton;
        }

        #endregion
    }
}
