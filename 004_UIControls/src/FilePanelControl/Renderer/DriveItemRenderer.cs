using System;
using System.Collections.Generic;
using System.Drawing;

using Engine;
using Engine.DataItems;
using UIControls.DataItem;

namespace UIControls.FilePanelControl.Renderer
{
	#region class DriveItemRenderer

	/// <summary>
	/// Renders a drive item: its image and name, and in the description column its type (label)
	/// and free and total space.
	/// </summary>
	class DriveItemRenderer : IFileListViewRenderer
	{
		#region Constructor

		internal DriveItemRenderer()
		{
		}

		#endregion

		#region Initialization

		public void Initialize()
		{
			this.appearance = Services.Get<IDataItemAppearanceService>().GetAppearance<DriveItem>();
		}

		#endregion

		#region IFileListViewRenderer Members

		/// <summary>
		/// Drawn before the folder renderer, so a drive's columns are drawn as a drive.
		/// </summary>
		public int DrawOrder { get { return 1000; } }

		public string[] GetColumnIDsAvailableForType(Type itemType)
		{
			if (itemType == null || !typeof(DriveItem).IsAssignableFrom(itemType))
				return new string[] { };

			return (string[])CColumnIDs.Clone();
		}

		public bool CanRender(Type itemType, IEnumerable<string> columnIDs)
		{
			if (itemType == null || columnIDs == null)
				return false;

			return typeof(DriveItem).IsAssignableFrom(itemType);
		}

		public void Render(FileListViewItemRenderData renderData)
		{
			if (!renderData.IsGood())
				return;

			FileListView listView = renderData.ListView;
			Graphics g = renderData.Graphics;
			DriveItem item = renderData.ItemToRender as DriveItem;
			if (item == null)
				return;

			bool isActive = (renderData.Options & RenderingOptions.Active) == RenderingOptions.Active;
			Color color = FileListViewRendererHelper.GetDefaultItemForeColor(renderData);

			int x = 0;
			int y = renderData.Position.Y + 2;
			int height = listView.ItemHeight - 4;
			Font font = (isActive ? listView.ActiveItemFont : listView.ItemFont);
			ImageSize imageSize = height >= 36 ? ImageSize.Image32 : ImageSize.Image16;

			for (int i = 0; i < listView.ColumnSet.CountColumns; i++)
			{
				FilePanelColumn column = listView.ColumnSet[i];
				if (!column.Visible || column.Width < 1)
					continue;

				if (Array.IndexOf(CColumnIDs, column.ColumnType.ID) >= 0 && renderData.CanDrawOnColumn(column.ColumnType.ID))
				{
					Rectangle columnRect = new Rectangle(x, y, column.Width, height);
					Image image = appearance == null ? null : appearance.GetImage(item, imageSize);

					switch (column.ColumnType.ID)
					{
						case "NAME":
							FileListViewRendererHelper.RenderItemData(g, columnRect, item.Name, color, font, image,
								FolderItemRenderer.GetExtension(renderData, column.ColumnType.ID));
							break;
						case "DESCRIPTION":
							FileListViewRendererHelper.RenderItemData(g, columnRect, GetDescription(item), color, font, image,
								FolderItemRenderer.GetExtension(renderData, column.ColumnType.ID));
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
		/// "Name [type]", followed by the free and the total space when the size is known.
		/// </summary>
		private string GetDescription(DriveItem item)
		{
			string typeString = appearance == null ? null : appearance.GetTypeString(item);
			string text = string.IsNullOrEmpty(typeString) ? item.Name : string.Format("{0} [{1}]", item.Name, typeString);

			IFixedSizeContainer container = item as IFixedSizeContainer;
			if (container != null && container.TotalSize > 0)
				text += string.Format("   {0} / {1}", Helper.GetFileSizeString(container.FreeSize, 6), Helper.GetFileSizeString(container.TotalSize, 6));
			return text;
		}

		#endregion

		#region Fields

		/// <summary>
		/// The columns this renderer draws.
		/// </summary>
		private static readonly string[] CColumnIDs = new string[] { "NAME", "DESCRIPTION" };

		private ItemAppearance appearance = null;

		#endregion
	}

	#endregion
}
