using System;

namespace Engine.Operations
{
    /// <summary>
    /// Stellt Informationen für das <see cref="OperationResultEventArgs"/>-Ereignis bereit.
    /// </summary>
    public class OperationResultEventArgs : EventArgs
    {
        /// <summary>
        /// These fields are readonly and set once in the constructor, so every listener sees the
        /// same values.
        /// </summary>
        private readonly OperationResult result;
        private readonly OperationState state;
        private readonly object data;

        /// <summary>
        /// Dient dazu das Ergebnis einer Operation abzurufen.
        /// </summary>
        public OperationResult Result
        {
            get { return result; }
        }

        /// <summary>
        /// Dient dazu den Zustand einer Operation abzurufen.
        /// </summary>
        public OperationState State
        {
            get { return state; }
        }

        /// <summary>
        /// Dient dazu das ausgelesene regestrierte Objekt abzurufen.
        /// </summary>
        public object Data
        {
            get { return data; }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Engine.Operations.OperationResultEventArgs"/>-Klasse.
        /// </summary>
        /// <param name="result"></param>
        /// <param name="state"></param>
        public OperationResultEventArgs(OperationResult result, OperationState state)
            : this(result, state, null)
        {
        }


        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Engine.Operations.OperationResultEventArgs"/>-Klasse.
        /// </summary>
        /// <param name="result"></param>
        /// <param name="state"></param>
        /// <param name="data"></param>
        public OperationResultEventArgs(OperationResult result, OperationState state, object data)
        {
            // The two-argument constructor chains here with null, so Data is null when no data was
            // supplied.
            this.result = result;
            this.state = state;
            this.data = data;
        }
    }
}
