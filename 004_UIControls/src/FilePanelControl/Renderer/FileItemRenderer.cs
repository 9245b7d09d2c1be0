using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Engine.DataItems;
using Engine;
using UIControls.DataItem;
using UIControls.FilePanelControl.Extension;
using System.IO;

namespace UIControls.FilePanelControl.Renderer
{
	#region class FileItemRenderer

	/// <summary>
	/// Renders a standard item
	/// </summary>
	class FileItemRenderer : IFileListViewRenderer
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
        internal FileItemRenderer()
		{
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Gets an implementation of IDataItemAppearanceService and initializes the applicance fields for performance.
		/// </summary>
		public void Initialize()
		{
			// Looked up once here rather than per row, because Render runs for every visible item
			// on each paint.
			this.appearance = Services.Get<IDataItemAppearanceService>().GetAppearance<FileItem>() as FileItemAppearance;
            this.settings = UIControls.FilePanelControl.Settings.FilePanelBehaviorSettings.GetFileListViewBehavior();
		}

		#endregion

		#region IFileListViewRenderer Members

		/// <summary>
		/// The highest possible value, so this renderer is ordered after all others.
		/// </summary>
		public int DrawOrder { get { return int.MaxValue; } }

		/// <summary>
		/// Returns a list of column IDs that can be rendered by this class.
		/// </summary>
		/// <param name="itemType">The type of item being rendered.</param>
		/// <returns>A list of column IDs that can be rendered. If no columns can be rendered, an empty list will be returned.</returns>
		public string[] GetColumnIDsAvailableForType(Type itemType)
		{
			if (itemType == null)
				return new string[] { };

			if (!typeof(FileItem).IsAssignableFrom(itemType))
				return new string[] { };

			return new string[] { "NAME", "EXTENSION", "SIZE", 
                "DATE", "ATTRIBUTES" };
		}

		/// <summary>
		/// Returns true if this renderer can render the specified type and columns.
		/// </summary>
		/// <param name="itemType">The item type to render.</param>
		/// <param name="columnIDs">The column IDs to render.</param>
		/// <returns>True if this renderer can render the specified type and columns.</returns>
		public bool CanRender(Type itemType, IEnumerable<string> columnIDs)
		{
			// A null type or column list means nothing can be rendered.
			if (itemType == null ||
				columnIDs == null)
				return false;

			if (!typeof(FileItem).IsAssignableFrom(itemType))
				return false;
			else
			{
				// The loop does not change the result: any FileItem type returns true whether or
				// not a column matches.
				foreach (string columnID in columnIDs)
				{
					if (columnID == "NAME" ||
						columnID == "EXTENSION" ||
						columnID == "DATE" ||
						columnID == "SIZE" ||
                        columnID == "ATTRIBUTES")
						return true;
				}

				// Default renderer will always work
				return true;
			}
		}

		/// <summary>
		/// Renders the item data.
		/// </summary>
		/// <param name="renderData">The data required to render the item.</param>
		public void Render(FileListViewItemRenderData renderData)
		{
			if (!renderData.IsGood())
				return;
			FilePanelColumn column;

			FileListView listView = renderData.ListView;
			Graphics g = renderData.Graphics;
			FileItem item = renderData.ItemToRender as FileItem;
			if (item == null)
				return;

			// Active and selected rows use the default foreground so per-item colours don't clash
			// with the highlight.
			bool isActive = (renderData.Options & RenderingOptions.Active) == RenderingOptions.Active;
            bool isSelected = (renderData.Options & RenderingOptions.Selected) == RenderingOptions.Selected;

			Color defaultColor = FileListViewRendererHelper.GetDefaultItemForeColor(renderData);
			Color nameColor = (isSelected || isActive ? defaultColor : appearance.GetColor(item, "NAME", defaultColor));

			int x = 0;
			// Rows are inset 2px top and bottom, which is why the height is reduced by 4.
			int y = renderData.Position.Y + 2;
			int height = listView.ItemHeight - 4;
			Font font = (isActive ? listView.ActiveItemFont : listView.ItemFont);

			for (int i = 0; i < listView.ColumnSet.CountColumns; i++)
			{
				column = listView.ColumnSet[i];
				if (!column.Visible ||
                    column.Width < 1)
					continue;

				// Check if this column can be drawn
				if (!renderData.CanDrawOnColumn(column.ColumnType.ID))
				{
					x += column.Width;

					// Don't need to draw off of control
					if (x >= listView.Width)
						break;
					continue;
				}

				// Columns are laid out left to right from x = 0 in ColumnSet order; hidden or
				// zero-width columns take no space.
				Rectangle columnRect = new Rectangle(x, y, column.Width, height);

				// Check for column extensions
				FilePanelItemExtension extension = null;
                if (renderData.Extensions != null)
                {
                    // The first extension whose column type matches this column is used; any later
                    // matches are ignored.
                    for (int j = 0; j < renderData.Extensions.Count; j++)
                    {
                        FilePanelItemExtension itemExtension = renderData.Extensions[j];
                        if (itemExtension.Appearance.ColumnType == column.ColumnType.ID)
                        {
                            extension = itemExtension;
                            break;
                        }
                    }
                }

				switch (column.ColumnType.ID)
				{
					case "NAME":
						{
							Image image = null;
							// A 32px icon needs at least 36px of row height; e.g. ItemHeight 40
							// gives height 36 and picks the 32px image, ItemHeight 39 falls back
							// to 16px.
							if (height >= 36)
							{
								// Use 32px image if possible
								image = (appearance.IsImageCached(item, ImageSize.Image32) ? appearance.GetImage(item, ImageSize.Image32) : appearance.GetDefaultImage(item, ImageSize.Image32));
							}
							else
								image = (appearance.IsImageCached(item, ImageSize.Image16) ? appearance.GetImage(item, ImageSize.Image16) : appearance.GetDefaultImage(item, ImageSize.Image16));

							FileListViewRendererHelper.RenderItemData(g, columnRect, item.Name, nameColor, font, image, extension);
						}
						break;
					case "EXTENSION":
						FileListViewRendererHelper.RenderItemData(g, columnRect, item.Extension, nameColor, font);
						break;
					case "SIZE":
						{
							// Size column width should only be 30% of the column, up to a max width of 35px
							int sizeColumnWidth = (int)(columnRect.Width * 0.3);
							if (sizeColumnWidth > 35)
								sizeColumnWidth = 35;

							// Need column width minus size width for name width
							int nameColumnWidth = columnRect.Width - sizeColumnWidth;
							// The available width is passed so the size string can be formatted to
							// fit it.
							string sizeString = Helper.GetFileSizeString(item.Size, g, font, nameColumnWidth);
							Rectangle sizeColumn = new Rectangle(columnRect.X, columnRect.Y, nameColumnWidth, columnRect.Height);

							// Only show other color when not selected and not active
                            Color sizeColor = defaultColor;
                            if (!isActive && !isSelected)
                                sizeColor = appearance.GetColor(item, "SIZE", defaultColor);

							FileListViewRendererHelper.RenderItemData(g, sizeColumn, sizeString, sizeColor, font, TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
						}
						break;
					case "DATE":
						// Shows the creation date in a fixed year-first format, not the
						// modification date.
						FileListViewRendererHelper.RenderItemData(g, columnRect, item.CreateDate.ToString("yyyy.MM.dd HH:mm"), defaultColor, font);
						break;
                    case "ATTRIBUTES":
                        {
                            if (settings.DisplayAttributeIcons)
                            {
                                // Draw attribute images
                                Image[] images = new Image[6];
                                int imageCount = 0;
                                if ((item.Attributes & FileAttributes.Archive) == FileAttributes.Archive)
                                    images[imageCount++] = Resources.Images.Attribute_Archive_12;
                                if ((item.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                    images[imageCount++] = Resources.Images.Attribute_ReadOnly_12;
                                if ((item.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                                    images[imageCount++] = Resources.Images.Attribute_Hidden_12;
                                if ((item.Attributes & FileAttributes.System) == FileAttributes.System)
                                    images[imageCount++] = Resources.Images.Attribute_System_12;
                                if ((item.Attributes & FileAttributes.Compressed) == FileAttributes.Compressed)
                                    images[imageCount++] = Resources.Images.Attribute_Compressed_12;
                                if ((item.Attributes & FileAttributes.Encrypted) == FileAttributes.Encrypted)
                                    images[imageCount++] = Resources.Images.Attribute_Encrypted_12;
                                FileListViewRendererHelper.RenderImages(g, columnRect, images);
                            }
                            else
                            {
                                // Draw attribute string
                                FileListViewRendererHelper.RenderItemData(g, columnRect, Helper.GetFileAttributeString(item.Attributes), defaultColor, font);
                            }
                        }
                        break;
				}

				// Marks the column as drawn so renderers later in the order skip it.
				renderData.SetColumnDrawn(column.ColumnType.ID);
				x += column.Width;

				// Don't need to draw off of control
				if (x >= listView.Width)
					break;
			}
		}
		#endregion

		#region Fields

		/// <summary>
		/// Appearance manager
		/// </summary>
		private FileItemAppearance appearance = null;

		private UIControls.FilePanelControl.Settings.FilePanelBehaviorSettings settings = null;

		#endregion
	}

	#endregion
}
