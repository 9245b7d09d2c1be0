using System;
using System.Collections.Generic;
using System.Drawing;

using Engine;
using Engine.DataItems;
using UIControls.DataItem;

namespace UIControls.FilePanelControl.Renderer
{
	#region class SystemRootRenderer

	/// <summary>
	/// Renders the system root item: its image and its path.
	/// </summary>
	class SystemRootRenderer : IFileListViewRenderer
	{
		#region Constructor

		internal SystemRootRenderer()
		{
		}

		#endregion

		#region Initialization

		public void Initialize()
		{
			this.appearance = Services.Get<IDataItemAppearanceService>().GetAppearance<SystemRootItem>();
		}

		#endregion

		#region IFileListViewRenderer Members

		public int DrawOrder { get { return 1000; } }

		public string[] GetColumnIDsAvailableForType(Type itemType)
		{
			if (itemType == null || !typeof(SystemRootItem).IsAssignableFrom(itemType))
				return new string[] { };

			return (string[])CColumnIDs.Clone();
		}

		public bool CanRender(Type itemType, IEnumerable<string> columnIDs)
		{
			if (itemType == null || columnIDs == null)
				return false;

			return typeof(SystemRootItem).IsAssignableFrom(itemType);
		}

		public void Render(FileListViewItemRenderData renderData)
		{
			if (!renderData.IsGood())
				return;

			FileListView listView = renderData.ListView;
			Graphics g = renderData.Graphics;
			SystemRootItem item = renderData.ItemToRender as SystemRootItem;
			if (item == null)
				return;

			bool isActive = (renderData.Options & RenderingOptions.Active) == RenderingOptions.Active;
			Color color = FileListViewRendererHelper.GetDefaultItemForeColor(renderData);

			int x = 0;
			int y = renderData.Position.Y + 2;
			int height = listView.ItemHeight - 4;
			Font font = (isActive ? listView.ActiveItemFont : listView.ItemFont);
			Image image = appearance == null ? null : appearance.GetImage(item, height >= 36 ? ImageSize.Image32 : ImageSize.Image16);

			for (int i = 0; i < listView.ColumnSet.CountColumns; i++)
			{
				FilePanelColumn column = listView.ColumnSet[i];
				if (!column.Visible || column.Width < 1)
					continue;

				if (Array.IndexOf(CColumnIDs, column.ColumnType.ID) >= 0 && renderData.CanDrawOnColumn(column.ColumnType.ID))
				{
					Rectangle columnRect = new Rectangle(x, y, column.Width, height);
					FileListViewRendererHelper.RenderItemData(g, columnRect, item.FullPath, color, font, image,
						FolderItemRenderer.GetExtension(renderData, column.ColumnType.ID));
					renderData.SetColumnDrawn(column.ColumnType.ID);
				}

				x += column.Width;
				if (x >= listView.Width)
					break;
			}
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
