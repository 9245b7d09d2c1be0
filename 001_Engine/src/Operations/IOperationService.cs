/*
 * Declares the operation service: per-operation consumer lists, default options kept per operation
 * type, starting and killing operations, listing active ones, and the Started, StateChanged and
 * Finished events. IOperationConsumer receives the same three notifications for an operation it is
 * attached to.
 */
using Engine.DataItems;

namespace Engine.Operations
{
    public interface IOperationService
    {
        bool AddConsumer(OperationBase operation, IOperationConsumer newConsumer);

        bool RemoveConsumer(OperationBase operation, IOperationConsumer consumer);

        void ClearConsumers(OperationBase operation);


        /// <summary>
        /// Options are stored per operation type T, not per operation instance.
        /// </summary>
        void AddDefaultOptionsFor<T>(object newOptions) where T : OperationBase;

        void RemoveOptionsFor<T>() where T : OperationBase;


        bool StartOperation(OperationBase operation);

        bool StartOperation(OperationBase operation, IOperationConsumer consumer);

        void KillOperation(OperationBase operation);

        void KillAllOperation();


        OperationBase[] GetActiveOperations();


        event OperationResultEventHandler Started;

        event OperationResultEventHandler StateChanged;

        event OperationResultEventHandler Finished;


        void Cleanup();
    }

    public interface IOperationConsumer
    {
        void Started(OperationBase operation, OperationResultEventArgs state);

        void StateChanged(OperationBase operation, OperationResultEventArgs state);

        void Finished(OperationBase operation, OperationResultEventArgs state);
    }
}
