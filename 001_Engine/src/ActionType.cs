namespace Engine
{
	/// <summary>
	/// Specifies the types of actions that can be triggered by hardware events.
	/// </summary>
	public enum ActionType
	{
		/// <summary>
		/// No action is specified. This can be used to disable a trigger, which is defined as
		/// sofware part of the application.
		/// </summary>
		None,

		/// <summary>
		/// This action type indicates that entering an itemcontainer with the currentfileitem is the required outcome
		/// of the action.
		/// </summary>
		EnterItem,

		/// <summary>
		/// This action type indicates that opening contextmenu for currentfileitem is the required outcome
		/// of the action.
		/// </summary>
		LongRightClick,
	}
}
