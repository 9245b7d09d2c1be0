/*
 * Declares a registry of UI infos for convert processors, keyed by processor type and fetched by
 * Type or by generic argument.
 */
using System;
using System.Collections.Generic;
using Engine.Operations;

namespace UIControls.Operation
{
    public interface IConvertProcessUIService
    {
        bool RegisterInfo(ConvertProcessUIInfoBase info);
        /// <summary>
        /// Removal works either by processor type or by the info object itself.
        /// </summary>
        bool UnregisterInfo(Type processor);
        bool UnregisterInfo(ConvertProcessUIInfoBase info);
        ConvertProcessUIInfoBase GetInfo(Type processorType);
        ConvertProcessUIInfoBase GetInfoFor<T>() where T : ConvertOperationProcessorBase;
        IEnumerable<ConvertProcessUIInfoBase> GetAllInfo();
    }
}
