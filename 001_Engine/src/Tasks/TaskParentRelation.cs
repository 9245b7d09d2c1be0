/*
 * Enum placing a task before or after its parent, or with no parent.
 */
namespace Engine.Tasks
{
    public enum TaskParentRelation
    {
        NoParent,
        BeforeParent,
        AfterParent
    }
}
