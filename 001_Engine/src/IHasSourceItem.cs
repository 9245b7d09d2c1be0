/*
 * Exposes, read-only, the item an object takes as its source.
 */
namespace Engine
{
	using Engine.DataItems;

	public interface IHasSourceItem
	{
		IZenItem SourceItem { get; }
	}
}
