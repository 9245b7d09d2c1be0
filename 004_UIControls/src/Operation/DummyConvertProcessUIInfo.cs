using System;

using Engine.Operations;

namespace UIControls.Operation {
    /// <summary>
    /// Defines a dummy <see cref="ConvertProcessUIInfoBase"/> implementation. This dummy equipper
    /// is used as a fallback processor, for each <see cref="ConvertOperationProcessorBase"/> instance
    /// has not been registered with an <see cref="ConvertProcessUIInfoBase"/> instance.
    /// </summary>
    internal class DummyConvertProcessUIInfo : ConvertProcessUIInfoBase {
        /// <summary>
        /// Initializes a new instance of the DummyConvertProcessUIInfo class.
        /// </summary>
        public DummyConvertProcessUIInfo(Type processorType) : base(processorType) {
            // The processor type name is used as the display text, since no localized text exists
            // for unregistered processors.
            Text = ProcessorType.Name;
        }

        /// <summary>
        /// Overrides <see cref="ConvertProcessUIInfoBase.CreateUI"/>,
        /// and returns <c>null</c> all the time.
        /// </summary>
        /// <param name="processor">
        /// The processor, which requests the equipper UI piece. Depending on the instance the 
        /// equipper UI can offer the user extra possibilities, but in this case these properties
        /// has not been used.
        /// </param>
        /// <returns>
        /// Returns <c>null</c>, since no UI piece is associated to the processor.
        /// </returns>
        /// <seealso cref="ConvertProcessUIBase"/>
        /// <seealso cref="ConvertProcessUIInfoBase"/>
        public override ConvertProcessUIBase CreateUI(ConvertOperationProcessorBase processor) {
            // Callers must handle a null UI, meaning the processor has no settings to edit.
            return null;
        }
    }
}
