using System;
using System.Collections.Generic;
using System.Drawing;

using Engine;
using Engine.DataItems;
using UIControls.DataItem;

namespace UIControls.FilePanelControl.Renderer
{
	#region class ImageTextRendererBase

	/// <summary>
	/// Renders the items of one type by their image and a text in the NAME and DESCRIPTION
	/// columns; a subclass tells the text of each column.
	/// </summary>
	/// <typeparam name="TItem">The item type rendered.</typeparam>
	abstract class ImageTextRendererBase<TItem> : IFileListViewRenderer where TItem : class, IZenItem
	{
		#region Initialization

		public void Initialize()
		{
			this.appearance = Services.Get<IDataItemAppearanceService>().GetAppearance<TItem>();
		}

		#endregion

		#region IFileListViewRenderer Members

		/// <summary>
		/// Drawn before the folder renderer, so a drive's columns are drawn as a drive.
		/// </summary>
		public int DrawOrder { get { return 1000; } }

		public string[] GetColumnIDsAvailableForType(Type itemType)
		{
			if (itemType == null || !typeof(TItem).IsAssignableFrom(itemType))
				return new string[] { };

			return (string[])CColumnIDs.Clone();
		}

		public bool CanRender(Type itemType, IEnumerable<string> columnIDs)
		{
			if (itemType == null || columnIDs == null)
				return false;

			return typeof(TItem).IsAssignableFrom(itemType);
		}

		public void Render(FileListViewItemRenderData renderData)
		{
			if (!renderData.IsGood())
				return;

			TItem item = renderData.ItemToRender as TItem;
			if (item == null)
				return;

			Color color = FileListViewRendererHelper.GetDefaultItemForeColor(renderData);
			Font font = FileListViewRendererHelper.GetItemFont(renderData);
			FileListViewRendererHelper.RenderColumns(renderData, CColumnIDs, (columnID, columnRect, extension) =>
				FileListViewRendererHelper.RenderItemData(renderData.Graphics, columnRect, GetText(item, columnID), color, font,
					FileListViewRendererHelper.GetItemImage(appearance, item, columnRect), extension));
		}
		#endregion

		#region Protected members

		/// <summary>
		/// Returns the text shown for the item in the column (NAME or DESCRIPTION).
		/// </summary>
		protected abstract string GetText(TItem item, string columnID);

		/// <summary>
		/// The appearance of the item type, or null.
		/// </summary>
		protected ItemAppearance Appearance { get { return appearance; } }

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
