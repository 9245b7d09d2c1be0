/*
 * Provides one shared root item with the fixed path "\\" and an empty name, folder-free parts and
 * extension.
 */
namespace Engine.DataItems
{
	public sealed class SystemRootItem : IZenItem
	{
public const string Path = @"\\";
const ItemActionType availableActions = ItemActionType.Execute | ItemActionType.Active;

		/// <summary>
		/// The private constructor makes this field the only instance.
		/// </summary>
		public static readonly SystemRootItem Item = new SystemRootItem();

		#region Constructor


		private SystemRootItem()
		{
		}

		#endregion Constructor

		#region Public properties

		public string FullPath
		{
			get { return Path; }
		}

		public string FullName
		{
			get { return string.Empty; }
		}

		public string Folder
		{
			get { return Path; }
		}

		public string Name
		{
			get { return string.Empty; }
		}

		public string Extension
		{
			get { return string.Empty; }
		}

		#endregion Public properties

		#region Public methods

		public bool CanDoAction(ItemActionType action)
		{
			const ItemActionType mask = ItemActionType.Execute | ItemActionType.Active;
			// The result is true only when every bit of action lies in Execute|Active. For
			// example, Execute gives true, a flag outside the mask gives false, and a zero action
			// gives true.
			return ((long)mask & (long)action) == (long)action;
		}

		#endregion Public methods
	}
}
