namespace Engine
{
	/// <summary>
	/// The general method, used for executing various actions with no relations to specific
	/// items.
	/// </summary>
	/// <param name="context">The context of the action (parameters of the action.)</param>
	public delegate void GeneralActionHandler(IActionSource source, GeneralActionContext context);
}
