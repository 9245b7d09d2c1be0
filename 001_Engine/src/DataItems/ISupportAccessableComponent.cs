namespace Engine.DataItems
{
	/// <summary>
	/// Implemented by supports that tell the kind of accessible component of their item.
	/// </summary>
	public interface ISupportAccessableComponent
	{
		AccessibleComponentType AccessorType { get; }
	}
}
