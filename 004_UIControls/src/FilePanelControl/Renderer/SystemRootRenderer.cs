using Engine.DataItems;

namespace UIControls.FilePanelControl.Renderer
{
	#region class SystemRootRenderer

	/// <summary>
	/// Renders the system root item: its image and its path.
	/// </summary>
	class SystemRootRenderer : ImageTextRendererBase<SystemRootItem>
	{
		#region Constructor

		internal SystemRootRenderer()
		{
		}

		#endregion

		#region ImageTextRendererBase Members

		protected override string GetText(SystemRootItem item, string columnID)
		{
			return item.FullPath;
		}

		#endregion
	}

	#endregion
}
