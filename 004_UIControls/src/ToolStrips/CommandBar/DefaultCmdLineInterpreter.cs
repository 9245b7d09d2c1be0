/*
 * Runs a non-empty command line as a CommandRunnerOperation through the operation service. The
 * working path is the active panel's current folder.
 */
using Engine;
using Engine.Operations;

namespace UIControls.ToolStrips.CommandBar
{
  internal class DefaultCmdLineInterpreter : CmdLineInterpreterItemBase
  {
    public DefaultCmdLineInterpreter()
    { }

    public override bool CanRun(string strCommandLine)
    {
      return !string.IsNullOrEmpty(strCommandLine);
    }

    public override void RunCommand(string strCommandLine)
    {
      if (string.IsNullOrEmpty(strCommandLine))
        return;

      var service = Services.Get<IPanelService>();

      var command = new Engine.Operations.CommandRunnerOperation(strCommandLine);
      var panel = service.ActivePanel as Engine.IFolderView;
      // The path stays null when the active panel is not an IFolderView.
      command.CurrentPath = panel == null ? null : panel.CurrentFolder;

      var srv = Services.Get<IOperationService>();
      srv.StartOperation(command);
    }
  }
}
