/*
 * Exposes a read-only flag that tells whether a drag is in progress.
 */
using System.Windows.Forms;

namespace UIControls
{
    public interface IDragSource
    {
        bool IsDragging { get; }
    }
}
