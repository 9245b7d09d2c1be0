using System.Windows.Forms;
using Engine.DataItems;
using Engine.Bookmark;
namespace Engine
{
	/// <summary>
	/// Implements a context for an action on IZenItems
	/// </summary>
	public class ZenItemActionContext : SingleItemActionContext
	{
		/// <summary>
		/// Returns the contained IZenItem.
		/// </summary>
		public IZenItem ZenItem
		{
			get
			{
				return this.Item as IZenItem;
			}
		}

		/// <summary>
		/// Returns the ActionType of the context.
		/// </summary>
		public ActionType Action
		{
			get
			{
				return this.action;
			}
		}
		/// <summary>
		/// Stays ActionType.None unless the constructor sets it.
		/// </summary>
		private ActionType action = ActionType.None;

		/// <summary>
		/// Creates an instance of the ZenItemActionContext.
		/// </summary>
		public ZenItemActionContext(IZenItem item, ActionType action)
			: base(item)
		{
			this.action = action;
		}
	}

	/// <summary>
	/// Implements a context for an action on BookmarkItems.
	/// </summary>
	public class BookmarkItemActionContext : SingleItemActionContext
	{
		/// <summary>
		/// Null when the action did not come from a folder view.
		/// </summary>
		private readonly IFolderView target;

		/// <summary>
		/// Returns the contained BookmarkItem.
		/// </summary>
		public BookmarkItemBase BookmarkItem
		{
			get
			{
				return this.Item as BookmarkItemBase;
			}
		}

		/// <summary>
		/// Returns an IFolderView when the View was the action
		/// source. Otherwise null.
		/// </summary>
		public IFolderView Target
		{
			get
			{
				return this.target;
			}
		}
		/// <summary>
		/// Creates an instance of the BookmarkItemActionContext.
		/// </summary>
		public BookmarkItemActionContext(BookmarkItemBase item, IFolderView target)
			: base(item)
		{
			this.target = target;
		}
	}

	/// <summary>
	/// This class can be used whenever a button action is originated.
	/// </summary>
	public class ButtonActionContext
	{
		private readonly Control panel;
		private readonly Keys pressedKey;

		/// <summary>
		/// Gets the foreground Control when the ButtonAction is requested.
		/// </summary>
		public Control Panel
		{
			get
			{
				return panel;
			}
		}

		/// <summary>
		/// Gets the key that raised the ButtonAction.
		/// </summary>
		public Keys PressedKey
		{
			get
			{
				return pressedKey;
			}
		}

		/// <summary>
		/// Gets or sets the Handled state of the context. Should be true 
		/// when a call to an action method has been done. False otherwise.
		/// </summary>
		public bool Handled
		{
			get
			{
				return handled;
			}
			set
			{
				handled = value;
			}
		}

		/// <summary>
		/// Builds a context without a foreground panel, for key actions with no panel.
		/// </summary>
		public ButtonActionContext(Keys pressedKey)
			: this(null, pressedKey)
		{
		}

		private bool handled = false;
		public ButtonActionContext(Control panel, Keys pressedKey)
		{
			this.panel = panel;
			this.pressedKey = pressedKey;
		}
	}

	/// <summary>
	/// This class is used for each GeneralAction.
	/// </summary>
	public class GeneralActionContext
	{
		private readonly string actionID;
		/// <summary>
		/// Gets the ActionID of the GeneralAction.
		/// </summary>
		public string ActionID
		{
			get
			{
				return this.actionID;
			}
		}

		public GeneralActionContext(string actionID)
		{
			this.actionID = actionID;
		}
	}
}
