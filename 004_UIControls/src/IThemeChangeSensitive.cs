/*
 * A callback the implementer receives when the theme changes.
 */
namespace UIControls
{
    public interface IThemeChangeSensitive
    {
        void ThemeChanged();
    }
}
