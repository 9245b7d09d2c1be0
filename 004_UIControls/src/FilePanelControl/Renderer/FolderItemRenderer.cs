/*
 * Draws a folder row cell by cell. Render checks the render data and takes the row's text colour
 * and font from the shared helper. It then lets RenderColumns walk the visible columns and fills
 * each cell by its column ID. Initialize must run before Render, because the appearance and
 * behaviour settings it stores are read for every cell. While they are still null, names get no
 * brackets, no image is drawn and attributes are shown as text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Engine;
using Engine.DataItems;
using UIControls.DataItem;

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
			// Any other type gets an empty array rather than null. FolderItem and any type derived
			// from it get the five columns.
			if (itemType == null || !typeof(FolderItem).IsAssignableFrom(itemType))
				return new string[] { };

			return new string[] { "NAME", "EXTENSION", "SIZE", "DATE", "ATTRIBUTES" };
		}

		public bool CanRender(Type itemType, IEnumerable<string> columnIDs)
		{
			if (itemType == null || columnIDs == null)
				return false;

			// The column IDs are not matched here, so any non-null set is accepted for a folder
			// type.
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

			Graphics g = renderData.Graphics;
			FolderItem item = renderData.ItemToRender as FolderItem;
			if (item == null)
				return;

			Color color = FileListViewRendererHelper.GetDefaultItemForeColor(renderData);
			Font font = FileListViewRendererHelper.GetItemFont(renderData);

			// A null column list lets the helper offer every visible column the row may still be
			// drawn on. IDs not handled below are still marked drawn but left blank.
			FileListViewRendererHelper.RenderColumns(renderData, null, (columnID, columnRect, extension) =>
			{
				switch (columnID)
				{
					case "NAME":
						FileListViewRendererHelper.RenderItemData(g, columnRect, settings != null && settings.ShowSquareBracketsToFolders ? "[" + item.Name + "]" : item.Name, color, font,
							FileListViewRendererHelper.GetItemImage(appearance, item, columnRect), extension);
						break;
					case "EXTENSION":
						FileListViewRendererHelper.RenderItemData(g, columnRect, item.Extension, color, font);
						break;
					case "SIZE":
						{
							long size = item.Size;
							// A size of zero or less shows an empty cell. Otherwise the size
							// string is fitted to the cell width.
							string sizeString = size > 0 ? Helper.GetFileSizeString(size, g, font, columnRect.Width) : string.Empty;
							// With an extension, the left-aligned image-and-text overload is used,
							// so the extension image can be placed beside the text. Without one,
							// the size is right aligned.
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
							// There are four slots for the four attributes checked, filled in
							// order. Unused slots stay null and RenderImages skips them. For
							// example, a read-only hidden folder gets ReadOnly in slot 0, Hidden
							// in slot 1, and slots 2 and 3 stay null.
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
			});
		}
		#endregion

		#region Fields

		private ItemAppearance appearance = null;

		private UIControls.FilePanelControl.Settings.FilePanelBehaviorSettings settings = null;

		#endregion
	}

	#endregion
}
