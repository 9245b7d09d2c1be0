/*
 * Delegate for operation events, passing the operation and its result arguments.
 */
namespace Engine.Operations
{
    public delegate void OperationResultEventHandler
        (OperationBase operation, OperationResultEventArgs arg);
}
