/*
 * Three image sizes, named after the dimensions 16, 32 and 48.
 */
namespace UIControls.DataItem
{
    public enum ImageSize
    {
        Image16,
        Image32,
        Image48
    }
}
