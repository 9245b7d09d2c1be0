namespace Engine
{
	/// <summary>
	/// General method, that describes a button action handler.
	/// </summary>
	/// <param name="context">The context of the button action, that specifies the details of the
	/// stimuli of the action.</param>
	public delegate void ButtonActionHandler(IActionSource source, ButtonActionContext context);
}
