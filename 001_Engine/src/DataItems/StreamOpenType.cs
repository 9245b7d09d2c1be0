using Path = System.IO.Path;

using SReg = System.Text.RegularExpressions;

namespace Engine.DataItems
{
    /// <summary>
    /// Values are implicitly 0, 1 and 2, so reordering members changes their stored numbers.
    /// </summary>
    public enum StreamOpenType
    {
        /// <summary>
        /// Open a stream for read operation.
        /// </summary>
        OpenForRead,

        /// <summary>
        /// Open a stream for write operation.
        /// </summary>
        OpenForWrite,

        /// <summary>
        /// Create a new stream for write operation.
        /// </summary>
        CreateForWrite
    }
}
