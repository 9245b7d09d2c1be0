/*
 * Enum of processor modes; ConvertOperationProcessorBase starts as Sequential, the zero value.
 */
namespace Engine.Operations
{
    public enum Parallelism
    {
        Sequential,
        Parallel
    }
}
