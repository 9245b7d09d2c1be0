/*
 * Keeps a list of registered extension sources: null registrations are ignored, duplicates are
 * kept, and GetSources returns a copied array.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace UIControls.FilePanelControl.Extension
{
	internal class ItemExtensionSourceService : IItemExtensionSourceService
	{
		private List<IExtensionSource> sources = new List<IExtensionSource>();
				
		internal ItemExtensionSourceService()
		{
		}

		public void RegisterExtensionSource(IExtensionSource source)
		{
			if (source == null)
				return;
			sources.Add(source);
		}

		public void UnregisterExtensionSource(IExtensionSource source)
		{
			if (source == null)
				return;
			// Removes only the first matching occurrence.
			sources.Remove(source);
		}

		public IExtensionSource[] GetSources()
		{
			return sources.ToArray();
		}
	}
}
