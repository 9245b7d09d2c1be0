using System.Windows.Forms;
using Engine;

namespace UIControls.ToolStrips {
  /// <remarks>
  /// Panel toolstrips are toolstrips that are always visible when some panel is shown (opposed to
  /// regular toolstrips that are only visible when os app is focused).
  /// </remarks>
  public class PanelToolStripSettings : ToolStripSettings {
    private Control panel;
    /// <summary>
    /// The control that these commands are drawn onto, and some additional implementations for
    /// this panel can be found in it.
    /// </summary>
    public Control Panel { get { return panel; } set { panel = value; } }
    
    /// <summary>
    /// An implementation of the IFolderView interface, or null if the namespace view is not used
    /// </summary>
    public IFolderView FolderView { get { return panel as IFolderView; } }

    /// <summary>
    /// Whether the attachment has been registered to control this toolstrip
    /// </summary>
    public bool AttachmentRegistered { get { return attachmentRegistered; } set { attachmentRegistered = value; } }
    private bool attachmentRegistered = false;

    /// <summary>
    /// Constructor
    /// </summary>
    public PanelToolStripSettings() {}
    
    /// <summary>
    /// Constructor with id
    /// </summary>
    public PanelToolStripSettings(string id) : base(id) {}
  }
}
