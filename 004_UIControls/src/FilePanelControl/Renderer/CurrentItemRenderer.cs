using System;
using System.Collections.Generic;
using System.Drawing;

using Engine;
using Engine.DataItems;
using UIControls.DataItem;

namespace UIControls.FilePanelControl.Renderer
{
	#region class CurrentItemRenderer

	/// <summary>
	/// Renders the current item, the entry leading to the parent folder, as ".." with the parent
	/// folder image.
	/// </summary>
	class CurrentItemRenderer : IFileListViewRenderer
	{
		#region Constants

		private const string CParentText = "..";

		#endregion

		#region Constructor

		internal CurrentItemRenderer()
		{
		}

		#endregion

		#region Initialization

		public void Initialize()
		{
			this.appearance = Services.Get<IDataItemAppearanceService>().GetAppearance<CurrentItem>();
		}

		#endregion

		#region IFileListViewRenderer Members

		public int DrawOrder { get { return 1000; } }

		public string[] GetColumnIDsAvailableForType(Type itemType)
		{
			if (itemType == null || !typeof(CurrentItem).IsAssignableFrom(itemType))
				return new string[] { };

			return (string[])CColumnIDs.Clone();
		}

		public bool CanRender(Type itemType, IEnumerable<string> columnIDs)
		{
			if (itemType == null || columnIDs == null)
				return false;

			return typeof(CurrentItem).IsAssignableFrom(itemType);
		}

		public void Render(FileListViewItemRenderData renderData)
		{
			if (!renderData.IsGood())
				return;

			FileListView listView = renderData.ListView;
			Graphics g = renderData.Graphics;
			CurrentItem item = renderData.ItemToRender as CurrentItem;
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
					FileListViewRendererHelper.RenderItemData(g, columnRect, CParentText, color, font, image,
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
