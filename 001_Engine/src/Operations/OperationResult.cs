/*
 * Enum of operation outcomes; Successful is the zero value.
 */
namespace Engine.Operations
{
    public enum OperationResult
    {
        Successful,
        Canceled, Failed, TimedOut,
        Question, Warning, Error, Unknown
    }
}
