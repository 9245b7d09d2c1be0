/*
 * Declares a registry of scroll bar renderers, registered by object and removed or fetched by
 * string ID.
 */
namespace UIControls.Controls.ScrollBar
{
    public interface IScrollBarRendererService
    {
        void RegisterRenderer(IScrollBarRenderer renderer);
        void UnregisterRenderer(string rendererID);
        IScrollBarRenderer[] GetRenderers();
        IScrollBarRenderer Get(string rendererID);
    }
}
