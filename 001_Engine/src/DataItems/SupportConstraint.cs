namespace Engine.DataItems
{
	/// <summary>
	/// The constraint a support holder is offered under; None is 0, so no constraint is the
	/// default.
	/// </summary>
	public enum SupportConstraint
	{
		None
	}
}
