namespace Engine.Tasks.Problems
{
	/// <summary>
	/// Contains possible programmed user actions in the form of intiliazed constants.
	/// </summary>
	public static class AnswerActions
	{
		/// <summary>
		/// These IDs are fixed strings; changing one breaks matching against answers that use the
		/// old ID.
		/// </summary>
		public const string NoneID = "EvteVia.OfficialAnswerAction.None";
		public const string RetryID = "EvteVia.OfficialAnswerAction.Retry";
		public const string IgnoreID = "EvteVia.OfficialAnswerAction.Ignore";
		public const string ForceActionID = "EvteVia.OfficialAnswerAction.ForceAction";
		public const string ForceActionForOlderID = "EvteVia.OfficialAnswerAction.ForceActionForOlder";
		public const string ForceActionForDifferentSizeID = "EvteVia.OfficialAnswerAction.ForceActionForDifferentSize";
		public const string ForceActionAdminID = "EvteVia.OfficialAnswerAction.ForceActionAdmin";
		public const string AppendToTargetID = "EvteVia.OfficialAnswerAction.AppendToTarget";
		public const string UseNewNameID = "EvteVia.OfficialAnswerAction.UseNewName";
		public const string RenameTargetID = "EvteVia.OfficialAnswerAction.RenameTarget";
		public const string ContinueTargetID = "EvteVia.OfficialAnswerAction.ContinueTarget";

		/// <summary>
		/// <b>None action.</b> Indicates no user action has been set.
		/// </summary>
		public static readonly AnswerAction None = null;

		/// <summary>
		/// <b>Retry action.</b> Indicates that an action should be re-tried.
		/// </summary>
		public static readonly AnswerAction Retry = new AnswerAction(RetryID);

		/// <summary>
		/// <b>Ignore action.</b> Indicates that the action should be ignored and the operation should continue with errors.
		/// </summary>
		public static readonly AnswerAction Ignore = new AnswerAction(IgnoreID);

		/// <summary>
		/// <b>Force action.</b> Indicates that the action should be forcibly executed.
		/// </summary>
		public static readonly AnswerAction ForceAction = new AnswerAction(ForceActionID);

		/// <summary>
		/// <b>Force action for older.</b> Indicates that the action should be forcibly executed, if the target item is older than the source.
		/// </summary>
		public static readonly AnswerAction ForceActionForOlder = new AnswerAction(ForceActionForOlderID);

		/// <summary>
		/// <b>Force action for different size.</b> Indicates that the action should be forcibly executed, if the target item has different size than the source.
		/// </summary>
		public static readonly AnswerAction ForceActionForDifferentSize = new AnswerAction(ForceActionForDifferentSizeID);

		/// <summary>
		/// <b>Force action with target item overwriting.</b> Indicates that the action should be forcibly executed. ForceDelete is sent when the original operation cannot write to the target item.
		/// In this case the application uses notifier operation to gain additional permissions to overwrite the target item.
		/// </summary>
		public static readonly AnswerAction ForceActionAdmin = new AnswerAction(ForceActionAdminID);

		/// <summary>
		/// <b>Append to target action.</b> Indicates that the action should be carried using CreateAppend (assuming this is an opearion supporting CreateAppend stream).
		/// </summary>
		public static readonly AnswerAction AppendToTarget = new AnswerAction(AppendToTargetID);

		/// <summary>
		/// <b>Use new name for the action.</b> Should be sent as AnswerActionWithData with a new name of the item - eg. for replacing the name of an already existing target item.
		/// </summary>
		public static readonly AnswerActionWithData<string> UseNewName = new AnswerActionWithData<string>(UseNewNameID);

		/// <summary>
		/// <b>Rename target action.</b> Should be sent as AnswerActionWithData with a new name of the item - renames the already existing item - actual overwriting of another target item is forbidden and prior to sendiing this action the user must ensure the safety of the operation.
		/// </summary>
		public static readonly AnswerActionWithData<string> RenameTarget = new AnswerActionWithData<string>(RenameTargetID);

		/// <summary>
		/// <b>Continue an operation with a target item</b>. Used for semi-asnwered problems, where the problem cannot contain the user answer as it is the UserAction itself. See EvteVia.Operations.MakeDirOperation for an example, where the user answers can be Abort and Continue.
		/// </summary>
		public static readonly AnswerAction ContinueTarget = new AnswerAction(ContinueTargetID);
	}
}
