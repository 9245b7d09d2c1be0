/*
 * Shows details of the folder view's active item: a scaled image at the top left and, to its
 * right, a title followed by name and value pairs that flow into rows. When the active item
 * changes, RefreshData releases the previous info through the details service, remembers the item
 * and starts a short timer. Each tick merges the service's info into a panel-owned copy, rebuilds
 * the entries and repaints. Ticking continues while the info's SourceRefCount is above zero.
 * Hiding the panel clears everything, and showing it refreshes from the active item.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Engine;
using Engine.DataItems;

#endregion

namespace UIControls.SpecialPanel
{
   public class SpecPanelItemDetails : SpecPanelBase
   {
      #region Constants

      public const string TabID = "ItemDetails";

      private const string CItemType_Title = "Title";

      private const string CItemType_NameValue = "NameValue";

      #endregion

      #region Fields

      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Polls the details info every 10 ms after an item is chosen, and also moves the first
      /// lookup out of RefreshData.
      /// </summary>
      private Timer detailFillTimer;
      /// <summary>
      /// Info obtained from the details service for currentItem; null means the next tick must
      /// fetch it.
      /// </summary>
      private ItemDetailsInfo currentInfo = null;
      private IZenItem currentItem = null;
      /// <summary>
      /// Panel-owned copy that each tick merges currentInfo into; its contents are what gets drawn.
      /// </summary>
      private ItemDetailsInfo ownInfo = null;

      private Image currentImage;
      /// <summary>
      /// A 48 by 48 image box at 1,1; the text area starts two pixels to the right of it, after
      /// Padding.Left.
      /// </summary>
      private readonly Rectangle imagePosition = new Rectangle(1, 1, 48, 48);
      /// <summary>
      /// Entries in drawing order; the first is the title, which has no Name.
      /// </summary>
      private List<Data> items = new List<Data>();

      private Font titleFont = null;

      #endregion

      public SpecPanelItemDetails()
      {
         id = TabID;

         InitializeComponent();
         SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
         SetStyle(ControlStyles.AllPaintingInWmPaint, true);
         SetStyle(ControlStyles.UserPaint, true);

         textID = "ItemDetailsTitle";

         titleFont = new Font(Font, FontStyle.Bold);

         detailFillTimer = new Timer();
         detailFillTimer.Enabled = false;
         detailFillTimer.Interval = 10;
         detailFillTimer.Tick += DetailFillTimer_Tick;

         Translate();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.SuspendLayout();

         Name = "SpecPanelItemDetails";
         Size = new Size(353, 50);
         Text = "Details";

         this.ResumeLayout(false);
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);

         Graphics g = e.Graphics;

         DrawImage(g);

         int textStart = Padding.Left + imagePosition.Right + 2;
         Rectangle area = new Rectangle(textStart, Padding.Top + 1, Width - textStart - Padding.Right,
            Height - Padding.Vertical);

         int rowH = 0;
         int spaceY = 2;
         int spaceX = 2;
         int cntX = 0;
         int cntY = 0;

         // calculate positions
         for (int a = 0; a < items.Count; a++)
         {
            Data item = items[a];
            // An entry is measured whenever IsSizeCached is false; setting Name or Value, or
            // changing the font, clears it.
            if (!item.IsSizeCached)
               item.Size = GetItemSize(item, area.Size);

            if (rowH < item.Size.Height)
               rowH = item.Size.Height;

            // Wraps to a new row when the entry would pass the right edge, but never for the first
            // entry of a row, so an over-wide entry still gets a row of its own. With width 300
            // and entries 120, 120 and 100 wide, the first two land at x 0 and 122, and the third
            // wraps because 244 + 100 exceeds 300.
            if (cntX > 0 && cntX + item.Size.Width > area.Width)
            {
               cntX = 0;
               cntY += rowH + spaceY;
               rowH = 0;
            }

            item.Location = new Point(cntX, cntY);
            cntX += item.Size.Width + spaceX;
         }

         // draw
         for (int a = 0; a < items.Count; a++)
         {
            Data item = items[a];
            DrawNameValuePair(g, area.Location, item);
         }
      }

      private void DrawImage(Graphics g)
      {
         if (null == currentImage)
            return;

         // scale image
         int maxW = imagePosition.Width;
         int maxH = imagePosition.Height;
         int imgW = currentImage.Width;
         int imgH = currentImage.Height;

         double f1 = (double) maxW/imgW;
         double f2 = (double) maxH/imgH;

         int H;
         int W;

         // Scales by the smaller factor so the whole image fits and keeps its proportions. A 96 by
         // 48 image gives factors 0.5 and 1, so it is drawn 48 by 24 and placed 12 pixels below
         // the box top; smaller images are scaled up.
         if (f1 > f2)
         {
            H = (int) (imgH*f2);
            W = (int) (imgW*f2);
         }
         else
         {
            W = (int) (imgW*f1);
            H = (int) (imgH*f1);
         }

         Rectangle r = new Rectangle(imagePosition.Left + (maxW - W)/2 + Padding.Left,
            imagePosition.Top + (maxH - H)/2 + Padding.Top, W, H);

         g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
         g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
         g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
         g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

         // draw image
         g.DrawImage(currentImage, r);
      }

      private void DrawNameValuePair(Graphics g, Point pos, Data item)
      {
         string name = item.FinalName;
         // An entry without a Name is the title, so its value uses the bold font and the title
         // color.
         Font font = string.IsNullOrEmpty(item.Name) ? titleFont : Font;

         Size sizeName = TextRenderer.MeasureText(name, Font);
         Size sizeValue = TextRenderer.MeasureText(item.Value, font);

         int dX = pos.X + item.Location.X;
         int dY = pos.Y + item.Location.Y;

         Rectangle rectName = new Rectangle(dX, dY, sizeName.Width, item.Size.Height);

         int valueW = sizeValue.Width;
         // If name and value do not fit the entry's width, the value gets only the remaining width
         // and is cut with an ellipsis.
         if (sizeName.Width + sizeValue.Width > item.Size.Width)
            valueW = item.Size.Width - sizeName.Width;

         Rectangle rectValue = new Rectangle(rectName.Right, rectName.Top, valueW, rectName.Height);

         if (!string.IsNullOrEmpty(item.Name))
            TextRenderer.DrawText(g, name, Font, rectName, appearance.DetailsNameColor, TextFormatFlags.SingleLine);

         if (!string.IsNullOrEmpty(item.Value))
         {
            Color clr = string.IsNullOrEmpty(item.Name) ? appearance.DetailsTitleColor : appearance.DetailsValueColor;
            TextRenderer.DrawText(g, item.Value, font, rectValue, clr,
               TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
         }
      }

      private Size GetItemSize(Data item, Size maximumSize)
      {
         Size nameSize = TextRenderer.MeasureText(item.FinalName, Font);
         Size valueSize = TextRenderer.MeasureText(item.Value, string.IsNullOrEmpty(item.Name) ? titleFont : Font);

         // An empty name, as for the title entry, can measure zero height, so the value's height
         // is used instead; both dimensions are capped by the text area.
         int h = nameSize.Height == 0 ? valueSize.Height : nameSize.Height;
         Size s = new Size(Math.Min(nameSize.Width + valueSize.Width, maximumSize.Width), Math.Min(h, maximumSize.Height));

         return s;
      }

      protected override void OnFontChanged(EventArgs e)
      {
         base.OnFontChanged(e);

         // Cached sizes depend on the font, so every entry is measured again on the next paint.
         for (int a = 0; a < items.Count; a++)
            items[a].RemoveSizeCache();
      }

      protected override void OnBeforePanelChanged()
      {
         // Unsubscribes from the view being replaced and, while visible, clears the display so no
         // details of its item remain.
         if (null != panel && panel is IFolderViewWithActiveItem)
         {
            IFolderViewWithActiveItem p = (IFolderViewWithActiveItem) panel;
            p.ActiveItemChanged -= FilePanel_ActiveItemChanged;

            RefreshData(null);
         }
      }

      protected override void OnAfterPanelChanged()
      {
         if (null != panel && panel is IFolderViewWithActiveItem)
         {
            IFolderViewWithActiveItem p = (IFolderViewWithActiveItem) panel;
            p.ActiveItemChanged += FilePanel_ActiveItemChanged;

            RefreshData(p.ActiveItem);
         }
      }

      protected override void OnVisibleChanged(EventArgs e)
      {
         base.OnVisibleChanged(e);

         // RefreshData does nothing while hidden, so details are loaded when the panel becomes
         // visible and dropped when it is hidden.
         if (IsVisible)
            RefreshData();
         else
            ClearData();
      }

      private void FilePanel_ActiveItemChanged(IFolderViewWithActiveItem sender, ItemChangeEventArgs arg)
      {
         RefreshData(arg.Item);
      }

      private void DetailFillTimer_Tick(object sender, EventArgs e)
      {
         if (null == currentInfo)
         {
            if (null == currentItem)
            {
               ClearData();
               return;
            }

            IItemDetailsService srv = Services.Get<IItemDetailsService>();
            currentInfo = srv.GetInfo(currentItem);
            if (null == currentInfo)
            {
               ClearData();
               return;
            }

            // Keeps the timer running while the info still has sources. The check below stops it
            // once SourceRefCount drops below one, so info that is complete on arrival is merged
            // in a single tick.
            if (currentInfo.SourceRefCount > 0)
               detailFillTimer.Start();

            ownInfo = new ItemDetailsInfo();
         }

         if (currentInfo.SourceRefCount < 1)
            detailFillTimer.Stop();

         ownInfo.MergeData(currentInfo);

         // Until the merged info has an image or a name, the entries already shown are left
         // unchanged.
         if (null == ownInfo.Image && string.IsNullOrEmpty(ownInfo.Name))
            return;

         currentImage = ownInfo.Image;
         items.Clear();
         // The title entry holds the item name as its Value, with no Name.
         items.Add(new Data {Value = ownInfo.Name});

         foreach (System.Collections.Generic.KeyValuePair<string, string> kvp in ownInfo.TextInfo)
            items.Add(new Data {Name = kvp.Key, Value = kvp.Value});

         Invalidate();
      }

      public override void RefreshData()
      {
         IFolderViewWithActiveItem folderView = panel as IFolderViewWithActiveItem;
         RefreshData(ReferenceEquals(null, folderView) ? null : folderView.ActiveItem);
      }

      private void RefreshData(IZenItem item)
      {
         // Invoke runs the call on the control's thread and waits, because the timer and the
         // entries are used on that thread.
         if (InvokeRequired)
            Invoke((MethodInvoker) delegate { RefreshData(item); });
         else
         {
            detailFillTimer.Stop();

            if (!IsVisible)
               return;

            if (null == item)
            {
               ClearData();
               return;
            }

            IItemDetailsService srv = Services.Get<IItemDetailsService>();
            // Releases the previous item's info before switching. With currentInfo null, the next
            // tick fetches info for the new item and creates a new ownInfo.
            srv.DontNeedInfo(currentInfo);

            currentInfo = null;

            currentItem = item;
            detailFillTimer.Start();
         }
      }

      private void ClearData()
      {
         detailFillTimer.Stop();
         ownInfo = null;
         currentInfo = null;
         currentItem = null;
         currentImage = null;
         items.Clear();
         Invalidate();
      }

      protected internal override void ThemeChanged()
      {
         base.ThemeChanged();
         Invalidate();
      }

      public override void Translate()
      {
         base.Translate();

         RefreshData();
      }

      #region nested type: Data

      private class Data
      {
         private string name;
         private string valueString;
         private Size size;
         private Point position;

         public string Name
         {
            get { return name; }
            set
            {
               // The cache flag is cleared only when the text actually changes.
               if (name != value)
               {
                  name = value;
                  isSizeCached = false;
               }
            }
         }

         public string FinalName
         {
            // Appends a colon to a non-empty name; the title's empty name stays empty, so no name
            // is drawn for it.
            get { return string.IsNullOrEmpty(name) ? string.Empty : string.Format("{0}:", name); }
         }

         public string Value
         {
            get { return valueString; }
            set
            {
               if (valueString != value)
               {
                  valueString = value;
                  isSizeCached = false;
               }
            }
         }

         public Size Size
         {
            get { return size; }
            set { size = value; }
         }

         public Point Location
         {
            get { return position; }
            set { position = value; }
         }

         #region Size caching

         private bool isSizeCached = false;

         public bool IsSizeCached
         {
            get { return isSizeCached; }
         }

         public void RemoveSizeCache()
         {
            isSizeCached = false;
         }

         #endregion
      }

      #endregion
   }
}
