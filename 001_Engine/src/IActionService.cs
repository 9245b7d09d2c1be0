namespace Engine
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// The service that handles item action and hardware action handler registration, and 
	/// action execution (calling handlers.)
	/// </summary>
	public interface IActionService
	{
		/// <summary>
		/// This method can be used for registering an item action handler.
		/// </summary>
		/// <param name="itemType">The type that represent the item. This type can be an interface too.</param>
		/// <param name="actionHandler">The <see cref="ItemActionHandler"/> that is decribed by the method,
		/// and handles the action for the item specified by <paramref name="itemType"/>.</param>
		/// <returns>True: there is no action or standard action handler for the <paramref name="itemType"/>,
		/// and the specified action is established for the item.</returns>
		bool RegisterItemActionHandler(Type itemType, SingleItemActionHandler actionHandler);

		/// <summary>
		/// Unregisters an item action handler associated with the
		/// specified item type.
		/// </summary>
		/// <param name="itemType">The type that represent the item. This type can be an interface too.</param>
		/// <returns>True: the action handler has been unregistered, false: no such item type,
		/// calling is prohibited.</returns>
		bool UnregisterItemActionHandler(Type itemType);

		/// <summary>
		/// Calls the item action associated with the specified context.
		/// </summary>
		/// <param name="source">The source of the action.</param>
		/// <param name="context">The context (parameters) and item of the action.</param>
		/// <returns>True: The item action has been handled.</returns>
		bool CallItemAction(IActionSource source, SingleItemActionContext context);

		/// <summary>
		/// Registers a <see cref="ButtonActionHandler"/> for a button pattern. This action will be
		/// called at any <see cref="ILayoutPanel"/>.
		/// </summary>
		/// <param name="panelType">The type of layout panel.</param>
		/// <param name="key">The key pattern.</param>
		/// <param name="action">The action handler.</param>
		/// <returns>True: The action handler has been successfully registered.</returns>
		bool RegisterButtonAction(Type panelType, Keys key, ButtonActionHandler action);
		
		/// <summary>
		/// Registers a <see cref="ButtonActionHandler"/> for a button pattern, with any type of
		/// <see cref="ILayoutPanel"/> as context.
		/// </summary>
		/// <param name="key">The key pattern.</param>
		/// <param name="action">The action handler.</param>
		/// <returns>True: The action handler has been successfully registered.</returns>
		bool RegisterButtonAction(Keys key, ButtonActionHandler action);

		/// <summary>
		/// Unregisters the action handler for a button <see cref="Keys">pattern</see> associated with
		/// the specified window type.
		/// </summary>
		/// <param name="panelType">The type of layout panel.</param>
		/// <param name="key">The key pattern.</param>
		/// <returns>True: The button action has been unregistered.</returns>
		bool UnregisterButtonAction(Type panelType, Keys key);

		/// <summary>
		/// Unregisters the action handler for a button <see cref="Keys">pattern</see> with
		/// any type of <see cref="ILayoutPanel"/> context.
		/// </summary>
		/// <param name="key">The key pattern.</param>
		/// <returns>True: The button action has been unregistered.</returns>
		bool UnregisterButtonAction(Keys key);

		/// <summary>
		/// Calls the appropiate erarlier registered action for the specified data.
		/// </summary>
		/// <param name="context">The button action context with event args.</param>
		/// <remarks>
		/// The context have to define a <see cref="LayoutPanel"/> as parent of the key
		/// event.
		/// </remarks>
		/// <returns>True: The action has been called.</returns>
		bool CallButtonAction(ButtonActionContext context);

		/// <summary>
		/// Calls the appropiate erarlier registered action for the specified data.
		/// </summary>
		/// <param name="context">The button action context with event args.</param>
		/// <remarks>
		/// The context have to define a <see cref="LayoutPanel"/> as parent of the key
		/// event.
		/// </remarks>
		/// <returns>True: The action has been called.</returns>
		bool CallButtonAction(IActionSource source, ButtonActionContext context);

		/// <summary>
		/// Registers a new general action handler.
		/// </summary>
		/// <param name="actionID">The ID of the action (QualifiedName recommended to avoid name conflicts.)</param>
		/// <param name="actionHandler">The method that handles the action call.</param>
		/// <returns>True: The <paramref name="actionID">ActionID</paramref> has been successfully registered.</returns>
		bool RegisterGeneralActionHandler(string actionID, GeneralActionHandler actionHandler);

		/// <summary>
		/// Removes an earlier registered general action handler.
		///</summary>
		/// <param name="actionID">ID of the action, that have to be unregistered.</param>
		/// <returns>True: The action has been successfully unregistered.</returns>
		bool UnregisterGeneralActionHandler(string actionID);

		/// <summary>
		/// Determines whether the specified generic action is registered.
		/// </summary>
		/// <param name="actionID">The ID of the action (QualifiedName recommended to avoid name conflicts.)</param>
		/// <returns>
		/// 	<c>true</c> if the action ID is registered; otherwise, <c>false</c>.
		/// </returns>
		bool IsRegisteredGeneralAction(string actionID);

		/// <summary>
		/// Tries to call the specified general action.
		/// </summary>
		/// <param name="source">The owner of the action.</param>
		/// <param name="context">The context (parameters) of the action</param>
		/// <returns>True: The action has been successfully called.</returns>
		bool CallGeneralAction(IActionSource source, GeneralActionContext context);
	}
}
