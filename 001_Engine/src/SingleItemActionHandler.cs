namespace Engine
{
	/// <summary>
	/// A method that handles an action performed on a single item.
	/// </summary>
	/// <param name="source">The source of the action.</param>
	/// <param name="context">The context (parameters) and item of the action.</param>
	public delegate void SingleItemActionHandler(IActionSource source, SingleItemActionContext context);
}
