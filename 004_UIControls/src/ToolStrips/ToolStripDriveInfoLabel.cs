using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using Engine;
using Engine.DataItems;
using Engine.DomainSystem;
using Resources;

namespace UIControls.ToolStrips
{
    public class ToolStripDriveInfoLabel : ToolStripLabel, IRefreshable, ITranslatable
    {
        #region Properties
        public IFolderView FolderViewControl
        {
            get { return folderView; }
            set
            {
                folderView = value;
                // Setting the view refreshes at once; the constructor taking a view does not, so
                // Text stays empty until a refresh.
                RefreshContent();
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Az aktuális panelmegjelenítő interfész mutató
        /// </summary>
        private IFolderView folderView = null;

        /// <summary>
        /// A meghajtó foglaltsági aránya...
        /// </summary>
        private Double percent = Double.NaN;
        #endregion

        #region CTOR
        public ToolStripDriveInfoLabel()
        {
        }

        public ToolStripDriveInfoLabel(IFolderView folderView)
        {
            this.folderView = folderView;
        }
        #endregion

        // Nem csak ebből képes meghívódni - legyen elég publikus azaz...
        /// <summary>
        /// Szabványos tartalomfrissítési eljárás.
        /// </summary>
        public void RefreshContent()
        {
            if (this.folderView == null) return;

            IDomainService domainService = Services.Get<IDomainService>();

            // cél: jelen panelbe lévő megnyitott meghajtó kiírása

            // összeállítjuk mit nézünk:
            IZenItem item = this.folderView.CurrentFolder == "\\\\" ? SystemRootItem.Item : domainService.GetTopParent(this.folderView.CurrentFolder);
            
            // refreshelés
            this.RefreshContent(item);
        }

        /// <summary>
        /// A meghajtóinformációt kiírja.
        /// </summary>
        /// <param name="item">Meghajtót ábrázoló objektum.</param>
        protected void RefreshContent(IZenItem item)
        {
            IFixedSizeContainer fsItem = item as IFixedSizeContainer;
            if (fsItem == null)
            {
                // NaN is the marker OnPaint uses to skip the bar and draw plain text.
                this.percent = double.NaN;  // ilyenkor oszlop sincs...
                Text = string.Empty;        // ilyenkor feliratot sem
                return;                     // ilyenkor sehova se érdemes...
            }

            // Sizes are refreshed before reading so the label shows current free space.
            fsItem.RefreshSize();

            // ez a kitöltöttségi százalék
            // oszlopdiagrammhoz
            if (fsItem.TotalSize == 0) this.percent = double.NaN;
                else this.percent = (double)fsItem.UsedSize / (double)fsItem.TotalSize;
            
            // szöveggel kiírt szabad csak
            double free = fsItem.TotalSize == 0 ? 0 : (double)fsItem.FreeSize / (double)fsItem.TotalSize;
            // Invariant culture keeps the dot separator; e.g. free 0.1234 gives "12.3%".
            string freeStr = string.Format(CultureInfo.InvariantCulture, "{0:0.#}%", free * 100);
            this.Text = string.Format(Strings.ToolStrip.DriveInfoLabelFormat, Helper.GetFileSizeString(fsItem.FreeSize, 6), freeStr, Helper.GetFileSizeString(fsItem.TotalSize, 6));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ToolStripAppearance appear = ToolStripAppearance.Get();

            // Nincs mit kirajzolni
            // (vagy ha nincs aktív a rajzolás)
            if (Double.IsNaN(this.percent) || !appear.DisplayProgressIndicator)
            {
                base.OnPaint(e);        // sima szöveg.
                return;                 // átvette'
            }

            // kirajzolás...
            Graphics gra = e.Graphics;

            #region Paraméterek lekérdezése,
            // nem foglalkozunk azzal a kis széllel,
            // amelyet az elem elfoglal tőle befelé
            int height = Height - 1; 
            // One is subtracted so the rectangle's right and bottom edges fall inside the item
            // bounds.
            int width = Width - 1;
            #endregion

            #region 1. Border rajzlás, ahol az oszlop végződik

            // Pen
            using (Pen pen = new Pen(appear.ProgressBorderColor))
            {
                // The bar occupies the bottom four pixel rows; the border frames that strip.
                gra.DrawRectangle(pen, 0, height - 3, width, 3);
            }
            #endregion

            #region 2. Háttér válllal
            if (appear.ProgressBG != Color.Transparent)
            {
                using (SolidBrush brush = new SolidBrush(appear.ProgressBG))
                {
                    gra.FillRectangle(brush, 0, height - 2, width, 2);
                }
            }
            #endregion

            Color color1, color2, color3;
            color1 = appear.ProgressColorOK;
            color2 = appear.ProgressColorWarning;
            color3 = appear.ProgressColorFull;
            

            #region 3. Oszlop kirajzolása
            if (appear.DisplayProgressAsGradient)
            {
                // elkészítjük a beviteleket
                ColorBlend gradientColors = new ColorBlend(5);
                gradientColors.Colors = new Color[] { color1, color1, color2, color2, color3 };
                // Colour stays OK up to 50% use, blends to warning by 70%, holds warning to 90%,
                // then blends to full at 100%.
                gradientColors.Positions = new float[] { 0.0f, 0.5f, 0.7f, 0.9f, 1f };

                // element létrehozása
                using (LinearGradientBrush brush =
                    new LinearGradientBrush(new Rectangle(0, 0, width, height),
                    color1, color3, LinearGradientMode.Horizontal))
                {
                    // gradients behozása
                    brush.InterpolationColors = gradientColors;

                    // értelmes világban rajzolási művelet
                    gra.FillRectangle(brush, 1, height - 2, (int)(width * this.percent), 2);
                }

            }
            // mert ez "lincárisan" lenne jobban számolható
            // de azt tesszük, hogy csak az aktuálisat jelenítjük meg.
            else
            {
                // kell más ecsetszín?
                Color color = color1;
                // Non-gradient mode mirrors the same bands: e.g. 0.6 used gives factor (0.6-0.5)*5
                // = 0.5, halfway between OK and warning; 0.95 gives (0.95-0.9)*10 = 0.5 between
                // warning and full.
                if (this.percent >= 0.7 && this.percent < 0.9) color = color2;
                else if (this.percent > 0.5 && this.percent < 0.7) color = Helper.GetCloserColor(color1, color2, (this.percent - 0.5) * 5);
                else if (this.percent >= 0.9) color = Helper.GetCloserColor(color2, color3, (this.percent - 0.9) * 10);

                // ecset használata
                using (SolidBrush brush = new SolidBrush(color))
                    gra.FillRectangle(brush, 1, height - 2, (int)(width * this.percent), 2);
            }
            #endregion

            // alapműködés
            base.OnPaint(e);
        }

        /// <summary>
        /// Ez az interfész szabványos fordítási eljárása.
        /// </summary>
        public void Translate()
        {
            // Translation just re-runs the refresh, which rebuilds Text from the localized format
            // string.
            RefreshContent();
        }
    }
}
