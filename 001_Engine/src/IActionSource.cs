namespace Engine
{
	/// <summary>
	/// Describes an object that can process action contexts - like items, buttons or general
	/// ones.
	/// </summary>
	public interface IActionSource
	{
		/// <summary>
		/// Determines whether this instance can do an action based on the specified 
		/// item context.
		/// </summary>
		/// <param name="context">The context of the item action.</param>
		/// <returns>
		/// 	<c>true</c> if this instance can do the action, negative otherwise.
		/// </returns>
		bool CanDoSingleItemAction(SingleItemActionContext context);
		
		/// <summary>
		/// Determines whether this instance can do the specified action based on button action context.
		/// </summary>
		/// <param name="context">The context of the button action.</param>
		/// <returns>	<c>true</c> if this instance can do the action,  otherwise, <c>false</c>. </returns>
		bool CanDoButtonAction(ButtonActionContext context);
		
		/// <summary>
		/// Determines whether this instance can do the specified action based on general action context.
		/// </summary>
		/// <param name="context">The context of the general action.</param>
		/// <returns>	<c>true</c> if this instance can do the action,  otherwise, <c>false</c>. </returns>
		bool CanDoGeneralAction(GeneralActionContext context);
	}
}
