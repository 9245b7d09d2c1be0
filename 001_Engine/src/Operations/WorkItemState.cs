/*
 * Enum of work item lifecycle states; Unknown is the zero value.
 */
namespace Engine.Operations
{
    public enum WorkItemState
    {
        Unknown,
        Created,
        Started,
        Canceled,
        Finished,
        Failed
    }
}
