using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Engine
{
	/// <summary>
	/// Routes item, key and named actions to the handlers registered for them. The tables are plain
	/// dictionaries with no locking.
	/// </summary>
	internal class ActionService : IActionService
	{
		/// <summary>
		/// Creates an instance of ActionService.
		/// </summary>
		internal ActionService()
		{
		}

		/// <summary>
		/// The registration table for enter actions.
		/// </summary>
		private Dictionary<Type, SingleItemActionHandler> enterActions = new Dictionary<Type, SingleItemActionHandler>();

		/// <summary>
		/// The registration table for button actions.
		/// </summary>
		private Dictionary<ButtonRegistrationItem, ButtonActionHandler> buttonActions = new Dictionary<ButtonRegistrationItem, ButtonActionHandler>();

		/// <summary>
		/// The registration table for general actions.
		/// </summary>
		private Dictionary<string, GeneralActionHandler> generalActions = new Dictionary<string, GeneralActionHandler>();

		/// <summary>
		/// This class is only used internally for data 
		/// storage.
		/// </summary>
		private class ButtonRegistrationItem
		{
			private readonly Type panelType;
			private readonly Keys key;

			/// <summary>
			/// Gets the PanelType of the ButtonRegistrationItem.
			/// </summary>
			public Type PanelType
			{
				get
				{
					return this.panelType;
				}
			}

			/// <summary>
			/// Gets the Key of the ButtonRegistrationItem.
			/// </summary>
			public Keys Key
			{
				get
				{
					return this.key;
				}
			}

			public ButtonRegistrationItem(Type panelType, Keys key)
			{
				this.panelType = panelType;
				this.key = key;
			}

			public override bool Equals(object obj)
			{
				if (!(obj is ButtonRegistrationItem)) return false;
				if (object.ReferenceEquals(this, obj)) return true;
				ButtonRegistrationItem test = (ButtonRegistrationItem)obj;
				if (this.panelType == test.panelType && this.key == test.key) return true;
				return false;
			}


			/// <summary>
			/// Equal items must hash equally. The null case uses a separate formula because a null
			/// type has no hash code.
			/// </summary>
			public override int GetHashCode()
			{
				if (this.panelType == null) return this.key.GetHashCode() + 12546;
				return (this.panelType.GetHashCode() + this.key.GetHashCode()) / 2;
			}
		}


		/// <summary>
		/// A strict search matches only the exact type. Otherwise the first registered type the
		/// item can be assigned to wins, in dictionary enumeration order, which is not defined when
		/// several match.
		/// </summary>
		private SingleItemActionHandler FindItemAction(Type type, bool strict)
		{
			if (this.enterActions.ContainsKey(type)) return this.enterActions[type];
			if (strict) return null;
			foreach (KeyValuePair<Type, SingleItemActionHandler> kvp in this.enterActions)
			{
				if (kvp.Key.IsAssignableFrom(type)) return kvp.Value;
			}
			return null;
		}


		#region IActionService Members

		/// <summary>
		/// Registers the passed handler as the target of a call when an <see cref="SingleItemActionContext"/> with the passed ItemType is published.
		/// Returns true if successful; otherwise false. If the registration was already done with the same arguments,
		/// the call returns true.
		/// </summary>
		public bool RegisterItemActionHandler(Type itemType, SingleItemActionHandler actionHandler)
		{
			if (itemType == null || actionHandler == null) return false;
			// A second registration for the same type keeps the first handler. It reports success
			// only if the handler is the same delegate.
			if (this.enterActions.ContainsKey(itemType)) return (this.enterActions[itemType] == actionHandler);
			this.enterActions.Add(itemType, actionHandler);
			return true;
		}

		/// <summary>
		/// Deletes a registered action handler for the passed ItemType. Returns false only when no ItemType is passed.
		/// </summary>
		public bool UnregisterItemActionHandler(Type itemType)
		{
			if (itemType == null) return false;
			this.enterActions.Remove(itemType);
			return true;
		}

		/// <summary>
		/// Finds and calls a registered action handler for the item that the context contains. 
		/// This item does not have to be exactly the one that has been registered. A registration for a type 
		/// the item is assignable to is sufficient. The search will start for the exact type of the item. 
		/// Returns true if successful; otherwise false.
		/// </summary>
		public bool CallItemAction(IActionSource source, SingleItemActionContext context)
		{
			if (source == null || context == null) return false;
			if (!source.CanDoSingleItemAction(context)) return false;

			// context.Item is not checked for null here, so a context without an item throws on
			// GetType.
			object item = context.Item;

			SingleItemActionHandler handler = this.FindItemAction(item.GetType(), false);
			if (handler != null) handler(source, context);
			return (handler != null);
		}

		#endregion

		#region IActionService Members

		/// <summary>
		/// Registers the passed action as the handler when 
		/// a registered key is pressed on the foreground panel. 
		/// Returns true if successful; otherwise false. Returns 
		/// false when the passed key is Keys.None. If an entry with 
		/// the same key already exists, returns whether it is the passed action.
		/// </summary>
		public bool RegisterButtonAction(Keys key, ButtonActionHandler action)
		{
			return RegisterButtonAction(null, key, action);
		}

		/// <summary>
		/// Registers the passed action as the handler when 
		/// a registered key is pressed on the foreground panel 
		/// of the passed panelType. Returns true if successful; 
		/// otherwise false. Returns false when the passed key is 
		/// Keys.None. If an entry with the same key and panelType 
		/// already exists, returns whether it is the passed action.
		/// </summary>
		public bool RegisterButtonAction(Type panelType, Keys key, ButtonActionHandler action)
		{
			if (action == null || key == Keys.None) return false;

			// The strict lookup keeps a panel-specific registration from being refused just
			// because a global one exists for the same key.
			ButtonActionHandler existing = this.FindButtonActionByKey(panelType, key, true);
			if (existing != null) return (existing == action);

			ButtonRegistrationItem rItem = new ButtonRegistrationItem(panelType, key);
			this.buttonActions.Add(rItem, action);
			return true;
		}

		/// <summary>
		/// Removes a registration that has been done with the passed key.
		/// </summary>
		public bool UnregisterButtonAction(Keys key)
		{
			return UnregisterButtonAction(null, key);
		}

		/// <summary>
		/// Removes a registration that has been done with passed key and panelType.
		/// </summary>
		public bool UnregisterButtonAction(Type panelType, Keys key)
		{
			// A missing registration still returns true; only Keys.None is refused.
			if (key == Keys.None) return false;
			ButtonRegistrationItem rItem = new ButtonRegistrationItem(panelType, key);
			if (this.buttonActions.ContainsKey(rItem)) this.buttonActions.Remove(rItem);
			return true;
		}


		/// <summary>
		/// Lookup order: the exact panel type, then each base type up to object, then the
		/// registration with no panel type. A null source type checks only the registration with no
		/// panel type.
		/// </summary>
		private ButtonActionHandler FindButtonActionByKey(Type sourceType, Keys key, bool strict)
		{
			ButtonRegistrationItem rItem = new ButtonRegistrationItem(sourceType, key);
			if (this.buttonActions.ContainsKey(rItem)) return this.buttonActions[rItem];
			if (strict) return null;
			if (sourceType == null) return null;

			Type currentType;
			for (currentType = sourceType.BaseType; currentType != null; currentType = currentType.BaseType)
			{
				rItem = new ButtonRegistrationItem(currentType, key);
				if (this.buttonActions.ContainsKey(rItem)) return this.buttonActions[rItem];
			}
			rItem = new ButtonRegistrationItem(null, key);
			if (this.buttonActions.ContainsKey(rItem)) return this.buttonActions[rItem];
			return null;
		}

		/// <summary>
		/// Uses the pressed key of the passed ButtonActionContext to find 
		/// and call the action registered without a panel type. Returns true 
		/// if the action could be found; otherwise false.
		/// </summary>
		public bool CallButtonAction(ButtonActionContext context)
		{
			if (context == null) return false;
			// With no source there is no panel type, so only registrations made without one can
			// match.
			ButtonActionHandler handler = this.FindButtonActionByKey(null, context.PressedKey, false);
			if (handler != null) handler(null, context);
			return (handler != null);
		}

		/// <summary>
		/// Uses the pressed key of the passed ButtonActionContext to find 
		/// and call the registered action for the type of the source, its 
		/// base types or, at last, without a panel type. Returns true if the action 
		/// could be found; otherwise false.
		/// </summary>
		public bool CallButtonAction(IActionSource source, ButtonActionContext context)
		{
			if (context == null || source == null) return false;
			if (!source.CanDoButtonAction(context)) return false;
			// The runtime type of the source is used, so panels derived from a registered panel
			// type inherit its key bindings.
			Type currentType = source.GetType();

			ButtonActionHandler handler = this.FindButtonActionByKey(currentType, context.PressedKey, false);
			if (handler != null) handler(source, context);
			return (handler != null);
		}

		#endregion

		#region IActionService Members

		/// <summary>
		/// This method registers the passed handler as the target of a call
		/// when the <see cref="GeneralActionContext.ActionID"/> 
		/// of the passed context matches with the passed actionID. If the 
		/// registration was already done with the same arguments, the call 
		/// returns true. Returns true if successful; otherwise false.
		/// </summary>
		public bool RegisterGeneralActionHandler(string actionID, GeneralActionHandler actionHandler)
		{
			if (string.IsNullOrEmpty(actionID) || actionHandler == null) return false;
			if (this.generalActions.ContainsKey(actionID)) return (this.generalActions[actionID] == actionHandler);

			this.generalActions.Add(actionID, actionHandler);
			return true;
		}

		/// <summary>
		/// Deletes a registered action handler for a given
		/// target.
		/// </summary>
		public bool UnregisterGeneralActionHandler(string actionID)
		{
			if (string.IsNullOrEmpty(actionID)) return false;
			if (this.generalActions.ContainsKey(actionID)) this.generalActions.Remove(actionID);
			return true;
		}

		/// <summary>
		/// Gets informed whether the passed actionID is registered.
		/// </summary>
		public bool IsRegisteredGeneralAction(string actionID)
		{
			// A null actionID throws ArgumentNullException from the dictionary, unlike the other
			// general-action methods.
			return generalActions.ContainsKey(actionID);
		}

		/// <summary>
		/// This method uses the <see cref="GeneralActionContext.ActionID"/> 
		/// of the passed context to find a matching registration. If found the 
		/// registered handler will be called. Returns true if successful; otherwise false.
		/// </summary>
		public bool CallGeneralAction(IActionSource source, GeneralActionContext context)
		{
			if (context == null || source == null) return false;
			// The registration is checked before asking the source, so sources are only consulted
			// for IDs that have a handler.
			if (!this.generalActions.ContainsKey(context.ActionID)) return false;
			if (!source.CanDoGeneralAction(context)) return false;
			GeneralActionHandler handler = this.generalActions[context.ActionID];
			if (handler != null) handler(source, context);
			return (handler != null);
		}

		#endregion
	}
}
