using Engine.DataItems;

namespace UIControls.FilePanelControl.Renderer
{
	#region class CurrentItemRenderer

	/// <summary>
	/// Renders the current item, the entry leading to the parent folder, as ".." with the parent
	/// folder image.
	/// </summary>
	class CurrentItemRenderer : ImageTextRendererBase<CurrentItem>
	{
		#region Constants

		private const string CParentText = "..";

		#endregion

		#region Constructor

		internal CurrentItemRenderer()
		{
		}

		#endregion

		#region ImageTextRendererBase Members

		protected override string GetText(CurrentItem item, string columnID)
		{
			return CParentText;
		}

		#endregion
	}

	#endregion
}
