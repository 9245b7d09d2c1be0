/*
 * Dispatches a command-line string to the first registered interpreter whose CanRun accepts it, in
 * registration order. If none accepts it, the string goes to a default interpreter, which starts
 * as a DefaultCmdLineInterpreter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UIControls.ToolStrips.CommandBar
{
    internal class CommandLineInterpreter : ICommandLineInterpreter
    {
        internal CommandLineInterpreter()
        {
            
        }

        /// <summary>
        /// The setter ignores null, so the fallback can be replaced but not removed through this
        /// property.
        /// </summary>
        public CmdLineInterpreterItemBase DefaultInterpreter
        {
            get { return this.defaultInterpreter; }
            set 
            { 
                if(value != null)
                    this.defaultInterpreter = value;
            }
        }


        /// <summary>
        /// Registration order is dispatch priority. A repeated registration keeps its first
        /// position and returns true.
        /// </summary>
        public bool RegisterInterpreter(CmdLineInterpreterItemBase interpreter)
        {
            if (interpreter == null)
                return false;

            if (!this.registeredInterpreters.Contains(interpreter))
                this.registeredInterpreters.Add(interpreter);

            return true;
        }

        public bool UnregisterInterpreter(CmdLineInterpreterItemBase interpreter)
        {
            if (interpreter == null)
                return false;

            if (this.registeredInterpreters.Contains(interpreter))
                this.registeredInterpreters.Remove(interpreter);

            return true;
        }

        /// <summary>
        /// Only one interpreter runs per command: the loop stops at the first match, and the
        /// default runs only when none matched.
        /// </summary>
        public void RunCommand(string command)
        {
            bool succeeded = false;

            foreach (CmdLineInterpreterItemBase item in this.registeredInterpreters)
            {
                if (item.CanRun(command))
                {
                    item.RunCommand(command);
                    succeeded = true;
                    break;
                }
            }

            if (!succeeded && this.defaultInterpreter != null)
                this.defaultInterpreter.RunCommand(command);
        }

        private CmdLineInterpreterItemBase defaultInterpreter = new DefaultCmdLineInterpreter();
        private List<CmdLineInterpreterItemBase> registeredInterpreters = new List<CmdLineInterpreterItemBase>();
    }

    /// <summary>
    /// RunCommand is called only after CanRun returned true for the same string. The exception is
    /// the default interpreter, which receives every unmatched command without a CanRun check.
    /// </summary>
    public abstract class CmdLineInterpreterItemBase
    {
        public abstract bool CanRun(string strCommandLine);
        public abstract void RunCommand(string strCommandLine);
    }
}
