/*
 * Enum of how a root item changed; None is the zero value.
 */
namespace Engine.DataItems
{
    public enum RootItemChangeType
    {
        None,
        Added,
        Removed,
        Changed
    }
}
