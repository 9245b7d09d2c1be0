// Stand-in for the project's WinAPIIconHandler, which asked the Windows shell for the icon the
// system shows for a file extension (SHGetFileInfo with the "use file attributes" flag). The
// framework can only take the icon of an existing file (WinAPI.GetNormalIcon does that), so no
// icon is known for a bare extension here: null is given back and the callers fall back to their
// own images.
using System.Drawing;

namespace Engine
{
    /// <summary>
    /// Gets the system icons of file extensions (stand-in: none are known).
    /// </summary>
    public static class WinAPIIconHandler
    {
        /// <summary>
        /// The two sizes of the system icons: small (16 px) and large (32 px).
        /// </summary>
        public enum SystemIconSize
        {
            Small,
            Large
        }

        /// <summary>
        /// Gets the icon of the given extension in the given size, or null when none is known.
        /// </summary>
        public static Icon IconFromExtension(string extension, SystemIconSize size)
        {
            return null;
        }
    }
}
