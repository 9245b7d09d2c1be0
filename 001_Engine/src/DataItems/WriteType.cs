/*
 * Enum of ways a write can treat its target; None is zero.
 */
namespace Engine.DataItems
{
    public enum WriteType
    {
        None,

        ContinueItem,

        OverWrite,

        Append,

        NewItem
    }
}
