namespace Engine.DataItems
{
	/// <summary>
	/// The kind of accessible component an item stands for; None is 0 and is the default.
	/// </summary>
	public enum AccessibleComponentType
	{
		None
	}
}
