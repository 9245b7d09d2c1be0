/*
 * Exposes one item, read-only; the done-target-items view falls back to it.
 */
namespace Engine
{
	using Engine.DataItems;

	public interface IHasItem
	{
		IZenItem Item { get; }
	}
}
