/*
 * Builds the command bar tool strip and its toggle menu item from stored ToolStripSettings. The
 * tool strip is created only when the settings name ToolStripCommandBar's full type name.
 */
using System.Windows.Forms;

namespace UIControls.ToolStrips.CommandBar
{
  public class CommandBarToolStripFactory : IToolStripFactory
  {
    #region fields

    public const string ToolStripID = "487AF17D-C53D-4E08-8815-2C7120652625";

    #endregion

    #region IToolStripFactory Members

    public ToolStrip CreateToolStrip(ToolStripSettings settings)
    {
      if (settings == null)
        return null;
      // Settings for any other type give null rather than a tool strip.
      if (settings.TypeID != typeof(ToolStripCommandBar).FullName)
        return null;

      var result = new ToolStripCommandBar();
      result.Tag = settings;
      result.Location = settings.Location;
      // Tag and settings.ToolStrip link the strip and its settings in both directions.
      settings.ToolStrip = result;
      return result;
    }

    public ToolStripMenuItem CreateMenuItem(ToolStripSettings settings)
    {
      if (settings == null)
        return null;
      var item = new ToolStripMenuItem();
      item.Tag = settings;
      item.Text = Resources.Strings.MainForm.CommandBarTitle;
      // The check mark mirrors the saved visibility.
      item.Checked = settings.Visible;
      item.Enabled = true;
      return item;
    }

    public void NotifyInstalled(ToolStripSettings settings, Form form)
    {
    }

    public void Destroy(ToolStripSettings settings)
    {
    }

    #endregion
  }
}
