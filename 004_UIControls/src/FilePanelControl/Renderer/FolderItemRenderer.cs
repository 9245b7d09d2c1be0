using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Engine;
using Engine.DataItems;
using UIControls.DataItem;
using UIControls.FilePanelControl.Extension;

namespace UIControls.FilePanelControl.Renderer
{
	#region class FolderItemRenderer

	/// <summary>
	/// Renders a folder item: its image and name, its size once known, its date and attributes.
	/// </summary>
	class FolderItemRenderer : IFileListViewRenderer
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		internal FolderItemRenderer()
		{
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Looks up the folder appearance and the behaviour settings once.
		/// </summary>
		public void Initialize()
		{
			this.appearance = Services.Get<IDataItemAppearanceService>().GetAppearance<FolderItem>();
			this.settings = UIControls.FilePanelControl.Settings.FilePanelBehaviorSettings.GetFileListViewBehavior();
		}

		#endregion

		#region IFileListViewRenderer Members

		/// <summary>
		/// Drawn after the renderers of more special folder kinds (drives), before the file
		/// renderer.
		/// </summary>
		public int DrawOrder { get { return 2000; } }

		public string[] GetColumnIDsAvailableForType(Type itemType)
		{
			if (itemType == null || !typeof(FolderItem).IsAssignableFrom(itemType))
				return new string[] { };

			return new string[] { "NAME", "EXTENSION", "SIZE", "DATE", "ATTRIBUTES" };
		}

		public bool CanRender(Type itemType, IEnumerable<string> columnIDs)
		{
			if (itemType == null || columnIDs == null)
				return false;

			return typeof(FolderItem).IsAssignableFrom(itemType);
		}

		/// <summary>
		/// Renders the item data.
		/// </summary>
		/// <param name="renderData">The data required to render the item.</param>
		public void Render(FileListViewItemRenderData renderData)
		{
			if (!renderData.IsGood())
				return;

			FileListView listView = renderData.ListView;
			Graphics g = renderData.Graphics;
			FolderItem item = renderData.ItemToRender as FolderItem;
			if (item == null)
				return;

			bool isActive = (renderData.Options & RenderingOptions.Active) == RenderingOptions.Active;
			Color color = FileListViewRendererHelper.GetDefaultItemForeColor(renderData);

			int x = 0;
			int y = renderData.Position.Y + 2;
			int height = listView.ItemHeight - 4;
			Font font = (isActive ? listView.ActiveItemFont : listView.ItemFont);

			for (int i = 0; i < listView.ColumnSet.CountColumns; i++)
			{
				FilePanelColumn column = listView.ColumnSet[i];
				if (!column.Visible || column.Width < 1)
					continue;

				if (renderData.CanDrawOnColumn(column.ColumnType.ID))
				{
					Rectangle columnRect = new Rectangle(x, y, column.Width, height);
					FilePanelItemExtension extension = GetExtension(renderData, column.ColumnType.ID);

					switch (column.ColumnType.ID)
					{
						case "NAME":
							{
								ImageSize imageSize = height >= 36 ? ImageSize.Image32 : ImageSize.Image16;
								Image image = appearance == null ? null : appearance.GetImage(item, imageSize);
								FileListViewRendererHelper.RenderItemData(g, columnRect, item.Name, color, font, image, extension);
							}
							break;
						case "EXTENSION":
							FileListViewRendererHelper.RenderItemData(g, columnRect, item.Extension, color, font);
							break;
						case "SIZE":
							{
								long size = item.Size;
								string sizeString = size > 0 ? Helper.GetFileSizeString(size, g, font, columnRect.Width) : string.Empty;
								if (extension != null)
									FileListViewRendererHelper.RenderItemData(g, columnRect, sizeString, color, font, null, extension);
								else
									FileListViewRendererHelper.RenderItemData(g, columnRect, sizeString, color, font, TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
							}
							break;
						case "DATE":
							FileListViewRendererHelper.RenderItemData(g, columnRect, item.CreateDate.ToString("yyyy.MM.dd HH:mm"), color, font);
							break;
						case "ATTRIBUTES":
							if (settings != null && settings.DisplayAttributeIcons)
							{
								Image[] images = new Image[4];
								int imageCount = 0;
								if ((item.Attributes & FileAttributes.Archive) == FileAttributes.Archive)
									images[imageCount++] = Resources.Images.Attribute_Archive_12;
								if ((item.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
									images[imageCount++] = Resources.Images.Attribute_ReadOnly_12;
								if ((item.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
									images[imageCount++] = Resources.Images.Attribute_Hidden_12;
								if ((item.Attributes & FileAttributes.System) == FileAttributes.System)
									images[imageCount++] = Resources.Images.Attribute_System_12;
								FileListViewRendererHelper.RenderImages(g, columnRect, images);
							}
							else
								FileListViewRendererHelper.RenderItemData(g, columnRect, Helper.GetFileAttributeString(item.Attributes), color, font);
							break;
					}

					renderData.SetColumnDrawn(column.ColumnType.ID);
				}

				x += column.Width;
				if (x >= listView.Width)
					break;
			}
		}
		#endregion

		#region Helpers

		/// <summary>
		/// Returns the first extension of the row that belongs to the given column, or null.
		/// </summary>
		internal static FilePanelItemExtension GetExtension(FileListViewItemRenderData renderData, string columnID)
		{
			if (renderData.Extensions == null)
				return null;
			foreach (FilePanelItemExtension extension in renderData.Extensions)
				if (extension.Appearance != null && extension.Appearance.ColumnType == columnID)
					return extension;
			return null;
		}

		#endregion

		#region Fields

		private ItemAppearance appearance = null;

		private UIControls.FilePanelControl.Settings.FilePanelBehaviorSettings settings = null;

		#endregion
	}

	#endregion
}
