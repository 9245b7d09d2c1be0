/*
 * Declares sources that supply a FilePanelItemExtension for an item, and a service that registers,
 * removes and lists those sources.
 */
using Engine.DataItems;

namespace UIControls.FilePanelControl.Extension
{
    public interface IExtensionSource
    {
        FilePanelItemExtension GetItemExtension(IZenItem item);
    }

    public interface IItemExtensionSourceService
    {
        void RegisterExtensionSource(IExtensionSource source);
        void UnregisterExtensionSource(IExtensionSource source);
        IExtensionSource[] GetSources();
    }
}
