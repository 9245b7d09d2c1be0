/*
 * Declares registration of command line interpreters, a default interpreter that can be read and
 * set, and running a command string.
 */
using Engine;

namespace UIControls.ToolStrips.CommandBar
{
    public interface ICommandLineInterpreter
    {
		bool RegisterInterpreter(CmdLineInterpreterItemBase interpreter);
		bool UnregisterInterpreter(CmdLineInterpreterItemBase interpreter);

        void RunCommand(string command);

        CmdLineInterpreterItemBase DefaultInterpreter { get; set; }

    }
}
