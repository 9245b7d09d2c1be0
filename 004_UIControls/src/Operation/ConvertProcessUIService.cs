/*
 * Keeps a registry of convert-process UI info objects keyed by their ID. It accepts only entries
 * whose ProcessorType derives from ConvertOperationProcessorBase. Lookups and removals by
 * processor type turn the type into an ID through ConvertOperation.GetProcessorID. Because of
 * this, they find only entries whose ID equals that processor ID.
 */
using System;
using System.Collections.Generic;

using Engine;
using Engine.Operations;

namespace UIControls.Operation
{
	class ConvertProcessUIService : IConvertProcessUIService
	{
		internal ConvertProcessUIService() { }

		private Dictionary<string, ConvertProcessUIInfoBase> processUIs =
			new Dictionary<string, ConvertProcessUIInfoBase>();

		public bool RegisterInfo(ConvertProcessUIInfoBase info)
		{
			if (info == null) return false;
			if (info.ProcessorType == null) return false; // A convert processor class must be specified.
			if (! typeof(ConvertOperationProcessorBase).IsAssignableFrom(info.ProcessorType))
				return false; // And it must be a convert processor.

			// Registering the same instance again returns true. A different instance under an ID
			// that is already taken returns false, and the first instance stays registered.
			if (processUIs.ContainsKey(info.ID)) // Already registered.
				return ReferenceEquals(processUIs[info.ID], info);
			else // Otherwise add it.
			{
				processUIs.Add(info.ID, info);
				return true;
			}
		}
		public bool UnregisterInfo(ConvertProcessUIInfoBase info)
		{
			if (info == null) return false;
			if (info.ProcessorType == null) return false;

			return UnregisterInfo(info.ProcessorType);
		}
		/// <summary>
		/// Returns true whenever the processor ID is non-empty, even if nothing was registered
		/// under it.
		/// </summary>
		public bool UnregisterInfo(Type processor)
		{
			string id = ConvertOperation.GetProcessorID(processor);
			if (string.IsNullOrEmpty(id)) return false;

			if (processUIs.ContainsKey(id))
				processUIs.Remove(id); // Remove it.
			return true; // Return true anyway.
		}
		public ConvertProcessUIInfoBase GetInfoFor<T>() where T : ConvertOperationProcessorBase
		{
			return GetInfo(typeof(T));
		}
		public ConvertProcessUIInfoBase GetInfo(Type processorType)
		{
			if (processorType == null) return null;

			string id = ConvertOperation.GetProcessorID(processorType);

			if (processUIs.ContainsKey(id))
				return processUIs[id];
			else
				return null;
		}
		/// <summary>
		/// Iterates lazily, so the dictionary is read when the caller enumerates the result, not
		/// when this method is called.
		/// </summary>
		public IEnumerable<ConvertProcessUIInfoBase> GetAllInfo()
		{
			foreach (ConvertProcessUIInfoBase info in processUIs.Values)
				yield return info;
		}
	}
}
