/*
 * Delegate for work item bodies; arguments arrive as a params object array.
 */
namespace Engine.Operations
{
    public delegate void WorkItemMethod(params object[] args);
}
