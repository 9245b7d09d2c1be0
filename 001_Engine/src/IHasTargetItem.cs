/*
 * Exposes a target item; GetTargetItem and done-target-items views read it first.
 */
namespace Engine
{
	using Engine.DataItems;

	public interface IHasTargetItem
	{
		IZenItem TargetItem { get; }
	}
}
