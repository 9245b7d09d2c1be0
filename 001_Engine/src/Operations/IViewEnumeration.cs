/*
 * Cursor contract over items with MoveNext, CurrentItem and an IsReady flag.
 */
using Engine.DataItems;

namespace Engine.Operations
{
    public interface IViewEnumeration
    {
        IZenItem CurrentItem { get; }

        bool MoveNext();

        bool IsReady { get; }
    }
}
