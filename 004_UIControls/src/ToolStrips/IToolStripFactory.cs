/*
 * Builds a tool strip or a menu item from settings, is told when a strip is installed on a form,
 * and destroys strips by settings.
 */
using System.Windows.Forms;

namespace UIControls.ToolStrips
{
    public interface IToolStripFactory
    {
        ToolStrip CreateToolStrip(ToolStripSettings settings);
        ToolStripMenuItem CreateMenuItem(ToolStripSettings settings);
        void NotifyInstalled(ToolStripSettings settings, Form form);
        void Destroy(ToolStripSettings settings);
    }
}
