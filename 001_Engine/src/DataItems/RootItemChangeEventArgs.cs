using System;

namespace Engine.DataItems
{
	/// <summary>
	/// Tells which type of root item changed (such as the drives) and how.
	/// </summary>
	public class RootItemChangeEventArgs : EventArgs
	{
		private readonly Type rootItemType;
		private readonly RootItemChangeType changeType;

		public RootItemChangeEventArgs(Type rootItemType, RootItemChangeType changeType)
		{
			this.rootItemType = rootItemType;
			this.changeType = changeType;
		}

		/// <summary>
		/// Gets the type of the root items that changed.
		/// </summary>
		public Type RootItemType
		{
			get { return rootItemType; }
		}

		/// <summary>
		/// Gets how the root items changed.
		/// </summary>
		public RootItemChangeType ChangeType
		{
			get { return changeType; }
		}
	}
}
