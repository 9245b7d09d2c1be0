/*
 * Kinds of file panel item extension data: unknown, info, warning, error and animation.
 */
using UIControls.Animation;

namespace UIControls.FilePanelControl.Extension
{
    public enum ExtensionDataType
    {
        Unknown,
        Info,
        Warning,
        Error,
        Animation
    }
}
