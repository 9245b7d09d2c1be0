using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Engine.DataItems;
using UIControls.Controls;
using UIControls.DataItem;
using UIControls.FilePanelControl.Extension;
using UIControls.FilePanelControl.Order;
using UIControls.FilePanelControl.Settings;

namespace UIControls.FilePanelControl.Renderer
{
    #region static class FileListViewRendererHelper

    /// <summary>
    /// Drawing routines shared by the file list view and its item renderers: column headers, row
    /// backgrounds, item texts and images.
    /// </summary>
    public static class FileListViewRendererHelper
    {
        #region Constants

        /// <summary>
        /// Text is drawn left aligned, vertically centred and cut with an ellipsis.
        /// </summary>
        private const TextFormatFlags CDefaultTextFlags = TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.Left |
            TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;

        /// <summary>
        /// Space between an image and the text beside it.
        /// </summary>
        private const int CImageGap = 3;

        #endregion

        #region Header

        /// <summary>
        /// Draws the header cell of a column at the given position, with the sort arrow when the
        /// list is ordered by this column.
        /// </summary>
        public static void RenderColumn(FileListView listView, Graphics g, Point position, FilePanelColumn column)
        {
            if (listView == null || g == null || column == null || column.Width < 1) return;

            FileListViewAppearance appearance = listView.Appearance;
            Rectangle rect = new Rectangle(position.X, position.Y, column.Width, listView.ColumnHeight);

            using (SolidBrush br = new SolidBrush(appearance.ColumnBackColor))
                g.FillRectangle(br, rect);
            DrawColumnBorder(g, rect, appearance.ColumnBorderStyle, appearance.ColumnBorderColor, appearance.ColumnBorderSides);

            Rectangle textRect = new Rectangle(rect.X + 4, rect.Y, rect.Width - 8, rect.Height);

            FilePanelOrderInfo order = listView.Order;
            if (order != null && order.OrderColumnID == column.ColumnType.ID && order.OrderingType != OrderingType.NoOrder)
            {
                Image arrow = order.OrderingType == OrderingType.Ascending ? Resources.Images.ArrowUp_16 : Resources.Images.ArrowDown_16;
                if (arrow != null && textRect.Width > arrow.Width)
                {
                    Rectangle arrowRect = new Rectangle(textRect.Right - arrow.Width, rect.Y + (rect.Height - arrow.Height) / 2, arrow.Width, arrow.Height);
                    g.DrawImage(arrow, arrowRect);
                    textRect.Width -= arrow.Width + CImageGap;
                }
            }

            Font font = listView.HeaderFont ?? listView.Font;
            string text = column.ColumnType.Text;
            if (TextRenderer.MeasureText(g, text, font).Width > textRect.Width) text = column.ColumnType.ShortText;
            TextRenderer.DrawText(g, text, font, textRect, appearance.ColumnTextColor, CDefaultTextFlags);
        }

        /// <summary>
        /// Draws the border of a header cell on the given sides.
        /// </summary>
        private static void DrawColumnBorder(Graphics g, Rectangle rect, ColumnHeaderBorderStyle style, Color color, BorderSides sides)
        {
            if (style == ColumnHeaderBorderStyle.None || sides == BorderSides.None) return;

            Color topLeft = color;
            Color bottomRight = color;
            if (style == ColumnHeaderBorderStyle.Raised3D) topLeft = ControlPaint.LightLight(color);
            if (style == ColumnHeaderBorderStyle.Sunken3D) bottomRight = ControlPaint.LightLight(color);

            int right = rect.Right - 1;
            int bottom = rect.Bottom - 1;
            using (Pen penTopLeft = new Pen(topLeft))
            using (Pen penBottomRight = new Pen(bottomRight))
            {
                if ((sides & BorderSides.Top) == BorderSides.Top) g.DrawLine(penTopLeft, rect.Left, rect.Top, right, rect.Top);
                if ((sides & BorderSides.Left) == BorderSides.Left) g.DrawLine(penTopLeft, rect.Left, rect.Top, rect.Left, bottom);
                if ((sides & BorderSides.Bottom) == BorderSides.Bottom) g.DrawLine(penBottomRight, rect.Left, bottom, right, bottom);
                if ((sides & BorderSides.Right) == BorderSides.Right) g.DrawLine(penBottomRight, right, rect.Top, right, bottom);
            }
        }

        #endregion

        #region Rows

        /// <summary>
        /// Draws the background of a row: the second back colour on every other row, then the
        /// highlight of a special, selected, dragged or drag target item and the frame of the active
        /// item.
        /// </summary>
        public static void RenderLine(FileListViewItemRenderData renderData)
        {
            if (!renderData.IsGood()) return;

            FileListView listView = renderData.ListView;
            Graphics g = renderData.Graphics;
            RenderingOptions options = renderData.Options;
            Rectangle rect = new Rectangle(0, renderData.Position.Y, listView.Width, listView.ItemHeight);

            if (renderData.ItemIndex % 2 == 1) FillRectangle(g, rect, listView.BackColor2);
            if (Has(options, RenderingOptions.Highlighted)) FillRectangle(g, rect, Color.FromArgb(64, listView.SelectedItemForeColor));
            if (Has(options, RenderingOptions.Selected)) FillRectangle(g, rect, listView.SelectedItemBackColor);
            if (Has(options, RenderingOptions.Dragged)) FillRectangle(g, rect, listView.DraggedItemBackColor);

            Rectangle frame = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            if (Has(options, RenderingOptions.Active))
            {
                FillRectangle(g, rect, listView.ActiveItemBackColor);
                DrawFrame(g, frame, listView.ActiveItemBorderColor, listView.ActiveItemBorderStyle);
            }
            if (Has(options, RenderingOptions.DraggedOver))
            {
                FillRectangle(g, rect, listView.DragTargetItemBackColor);
                DrawFrame(g, frame, listView.DragTargetItemBorderColor, listView.DragTargetItemBorderStyle);
            }
        }

        /// <summary>
        /// Returns the text colour of the row for its state.
        /// </summary>
        public static Color GetDefaultItemForeColor(FileListViewItemRenderData renderData)
        {
            FileListView listView = renderData.ListView;
            RenderingOptions options = renderData.Options;

            if (Has(options, RenderingOptions.DraggedOver)) return listView.DragTargetItemTextColor;
            if (Has(options, RenderingOptions.Dragged)) return listView.DraggedItemForeColor;
            if (Has(options, RenderingOptions.Selected)) return listView.SelectedItemForeColor;
            if (Has(options, RenderingOptions.Active)) return listView.ActiveItemForeColor;
            return listView.ForeColor;
        }

        /// <summary>
        /// Returns the text font of the row: the active item has its own.
        /// </summary>
        internal static Font GetItemFont(FileListViewItemRenderData renderData)
        {
            return Has(renderData.Options, RenderingOptions.Active) ? renderData.ListView.ActiveItemFont : renderData.ListView.ItemFont;
        }

        /// <summary>
        /// Walks the visible columns of the row from the left, up to the right edge of the list
        /// view, and calls <paramref name="renderColumn"/> with the column ID, the cell (inset 2
        /// pixels top and bottom) and the column's extension for each column the row may still be
        /// drawn on and <paramref name="columnIDs"/> holds (any, when null); each such column is then
        /// marked drawn.
        /// </summary>
        internal static void RenderColumns(FileListViewItemRenderData renderData, string[] columnIDs,
            Action<string, Rectangle, FilePanelItemExtension> renderColumn)
        {
            FileListView listView = renderData.ListView;
            int x = 0;
            int y = renderData.Position.Y + 2;
            int height = listView.ItemHeight - 4;

            for (int i = 0; i < listView.ColumnSet.CountColumns; i++)
            {
                FilePanelColumn column = listView.ColumnSet[i];
                if (!column.Visible || column.Width < 1)
                    continue;

                string columnID = column.ColumnType.ID;
                if ((columnIDs == null || Array.IndexOf(columnIDs, columnID) >= 0) && renderData.CanDrawOnColumn(columnID))
                {
                    renderColumn(columnID, new Rectangle(x, y, column.Width, height), GetExtension(renderData, columnID));
                    renderData.SetColumnDrawn(columnID);
                }

                x += column.Width;
                if (x >= listView.Width)
                    break;
            }
        }

        /// <summary>
        /// Returns the image of the item for a cell: the 32 pixel one when the cell is at least 36
        /// pixels high, else the 16 pixel one; null without an appearance.
        /// </summary>
        internal static Image GetItemImage(ItemAppearance appearance, IZenItem item, Rectangle cell)
        {
            return appearance == null ? null : appearance.GetImage(item, cell.Height >= 36 ? ImageSize.Image32 : ImageSize.Image16);
        }

        /// <summary>
        /// Returns the first extension of the row that belongs to the given column, or null.
        /// </summary>
        private static FilePanelItemExtension GetExtension(FileListViewItemRenderData renderData, string columnID)
        {
            if (renderData.Extensions == null)
                return null;
            foreach (FilePanelItemExtension extension in renderData.Extensions)
                if (extension.Appearance != null && extension.Appearance.ColumnType == columnID)
                    return extension;
            return null;
        }

        #endregion

        #region Item data

        /// <summary>
        /// Draws a text in the cell, left aligned and vertically centred.
        /// </summary>
        public static void RenderItemData(Graphics g, Rectangle rect, string text, Color color, Font font)
        {
            RenderItemData(g, rect, text, color, font, CDefaultTextFlags);
        }

        /// <summary>
        /// Draws a text in the cell with the given format.
        /// </summary>
        public static void RenderItemData(Graphics g, Rectangle rect, string text, Color color, Font font, TextFormatFlags flags)
        {
            if (g == null || font == null || string.IsNullOrEmpty(text) || rect.Width < 1) return;
            TextRenderer.DrawText(g, text, font, rect, color, flags);
        }

        /// <summary>
        /// Draws an image and a text in the cell, together with the image of the item extension
        /// where its appearance asks for it. The place the extension image was drawn to is stored in
        /// its appearance, so its tooltip can be found.
        /// </summary>
        public static void RenderItemData(Graphics g, Rectangle rect, string text, Color color, Font font, Image image, FilePanelItemExtension extension)
        {
            if (g == null || rect.Width < 1) return;

            FilePanelExtensionAppearance.DiplayType displayType =
                (extension == null || extension.Appearance == null) ? FilePanelExtensionAppearance.DiplayType.None : extension.Appearance.DisplayType;
            int x = rect.X;

            // image of the item, and the extension around it
            int imageSize = image == null ? 0 : Math.Min(rect.Height, image.Height);
            if (displayType == FilePanelExtensionAppearance.DiplayType.BeforeIcon)
                x += RenderExtension(g, extension, x, rect) + CImageGap;
            if (image != null)
            {
                Rectangle imageRect = new Rectangle(x, rect.Y + (rect.Height - imageSize) / 2, imageSize, imageSize);
                if (displayType == FilePanelExtensionAppearance.DiplayType.InsteadOfIcon)
                    RenderExtension(g, extension, x, rect);
                else
                {
                    g.DrawImage(image, imageRect);
                    if (displayType == FilePanelExtensionAppearance.DiplayType.OverIcon)
                        RenderExtension(g, extension, x, rect);
                }
                x += imageSize + CImageGap;
            }
            if (displayType == FilePanelExtensionAppearance.DiplayType.AfterIcon)
                x += RenderExtension(g, extension, x, rect) + CImageGap;

            // text, and the extension around it
            if (displayType == FilePanelExtensionAppearance.DiplayType.BeforeText)
                x += RenderExtension(g, extension, x, rect) + CImageGap;
            if (displayType == FilePanelExtensionAppearance.DiplayType.InsteadOfText)
            {
                RenderExtension(g, extension, x, rect);
                return;
            }

            Rectangle textRect = new Rectangle(x, rect.Y, rect.Right - x, rect.Height);
            if (displayType == FilePanelExtensionAppearance.DiplayType.AfterText && font != null && !string.IsNullOrEmpty(text))
            {
                int extensionWidth = GetExtensionSize(extension, rect) + CImageGap;
                int textWidth = TextRenderer.MeasureText(g, text, font, textRect.Size, CDefaultTextFlags).Width;
                textWidth = Math.Min(textWidth, textRect.Width - extensionWidth);
                RenderItemData(g, textRect, text, color, font);
                RenderExtension(g, extension, x + Math.Max(textWidth, 0) + CImageGap, rect);
                return;
            }
            RenderItemData(g, textRect, text, color, font);
        }

        /// <summary>
        /// Draws images side by side from the left of the cell, vertically centred; null entries
        /// are skipped.
        /// </summary>
        public static void RenderImages(Graphics g, Rectangle rect, Image[] images)
        {
            if (g == null || images == null) return;

            int x = rect.X;
            foreach (Image image in images)
            {
                if (image == null) continue;
                if (x + image.Width > rect.Right) break;
                g.DrawImage(image, new Rectangle(x, rect.Y + (rect.Height - image.Height) / 2, image.Width, image.Height));
                x += image.Width + 1;
            }
        }

        /// <summary>
        /// Draws an image with the given opacity (0 transparent .. 1 opaque).
        /// </summary>
        public static void DrawTransparentImage(Graphics g, Image image, Rectangle rect, float opacity)
        {
            if (g == null || image == null) return;

            ColorMatrix matrix = new ColorMatrix();
            matrix.Matrix33 = opacity;
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                g.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        #endregion

        #region Private helpers

        private static bool Has(RenderingOptions options, RenderingOptions flag)
        {
            return (options & flag) == flag;
        }

        private static void FillRectangle(Graphics g, Rectangle rect, Color color)
        {
            if (color.A == 0) return;
            using (SolidBrush br = new SolidBrush(color)) g.FillRectangle(br, rect);
        }

        private static void DrawFrame(Graphics g, Rectangle rect, Color color, DashStyle style)
        {
            if (color.A == 0) return;
            using (Pen pen = new Pen(color))
            {
                pen.DashStyle = style;
                g.DrawRectangle(pen, rect);
            }
        }

        /// <summary>
        /// Returns the image shown for an extension of the given kind; animations draw their own.
        /// </summary>
        private static Image GetExtensionImage(FilePanelItemExtension extension)
        {
            switch (extension.DataType)
            {
                case ExtensionDataType.Info: return Resources.Images.SignInfo_16;
                case ExtensionDataType.Warning: return Resources.Images.SignWarning_16;
                case ExtensionDataType.Error: return Resources.Images.SignError_16;
                default: return null;
            }
        }

        /// <summary>
        /// Returns the width the extension image takes in a cell.
        /// </summary>
        private static int GetExtensionSize(FilePanelItemExtension extension, Rectangle cell)
        {
            Image image = (extension.DataType == ExtensionDataType.Animation && extension.Animation != null)
                ? extension.Animation.GetActualImage() : GetExtensionImage(extension);
            if (image == null) return 0;
            return Math.Min(cell.Height, image.Height);
        }

        /// <summary>
        /// Draws the extension image at x, vertically centred in the cell, and stores where it was
        /// drawn. Returns the width taken.
        /// </summary>
        private static int RenderExtension(Graphics g, FilePanelItemExtension extension, int x, Rectangle cell)
        {
            int size = GetExtensionSize(extension, cell);
            if (size < 1) return 0;

            Rectangle imageRect = new Rectangle(x, cell.Y + (cell.Height - size) / 2, size, size);
            if (extension.DataType == ExtensionDataType.Animation && extension.Animation != null)
                extension.Animation.DrawActualImage(g, imageRect);
            else
                g.DrawImage(GetExtensionImage(extension), imageRect);
            extension.Appearance.ImageBounds = imageRect;
            return size;
        }

        #endregion
    }

    #endregion
}
