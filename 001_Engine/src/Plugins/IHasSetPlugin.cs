/*
 * Contract for objects that accept a Plugin through one setter method.
 */
namespace Engine.Plugins
{
    public interface IHasSetPlugin
    {
        void SetPlugin(Plugin plugin);
    }
}
