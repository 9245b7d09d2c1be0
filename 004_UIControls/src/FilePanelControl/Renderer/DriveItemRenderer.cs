using Engine;
using Engine.DataItems;

namespace UIControls.FilePanelControl.Renderer
{
	#region class DriveItemRenderer

	/// <summary>
	/// Renders a drive item: its image and name, and in the description column its type (label)
	/// and free and total space.
	/// </summary>
	class DriveItemRenderer : ImageTextRendererBase<DriveItem>
	{
		#region Constructor

		internal DriveItemRenderer()
		{
		}

		#endregion

		#region ImageTextRendererBase Members

		protected override string GetText(DriveItem item, string columnID)
		{
			return columnID == "NAME" ? item.Name : GetDescription(item);
		}

		#endregion

		#region Helpers

		/// <summary>
		/// "Name [type]", followed by the free and the total space when the size is known.
		/// </summary>
		private string GetDescription(DriveItem item)
		{
			string typeString = Appearance == null ? null : Appearance.GetTypeString(item);
			string text = string.IsNullOrEmpty(typeString) ? item.Name : string.Format("{0} [{1}]", item.Name, typeString);

			IFixedSizeContainer container = item as IFixedSizeContainer;
			if (container != null && container.TotalSize > 0)
				text += string.Format("   {0} / {1}", Helper.GetFileSizeString(container.FreeSize, 6), Helper.GetFileSizeString(container.TotalSize, 6));
			return text;
		}

		#endregion
	}

	#endregion
}
