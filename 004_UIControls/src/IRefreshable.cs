/*
 * A single method that reloads the content the implementer shows.
 */
namespace UIControls
{
    public interface IRefreshable
    {
        void RefreshContent();
    }
}
