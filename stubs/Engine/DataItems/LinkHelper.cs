// Stand-in for the project's LinkHelper, which read the reparse data of a junction or symbolic
// link through the Windows file system control calls to find where the link points. The .NET
// Framework has no call for that, so the link's own path is given as its target: the system
// follows the link whenever that path is used, so listing the "target" lists the linked folder.
namespace Engine.DataItems
{
    /// <summary>
    /// Tells where a link points (stand-in: to its own path, which the system resolves).
    /// </summary>
    public static class LinkHelper
    {
        /// <summary>
        /// Gets the target and kind of the link at the given path.
        /// </summary>
        public static LinkInfo GetTarget(string path)
        {
            if (string.IsNullOrEmpty(path))
                return LinkInfo.Empty;
            return new LinkInfo(path, ReparsePointType.Symlink);
        }
    }
}
