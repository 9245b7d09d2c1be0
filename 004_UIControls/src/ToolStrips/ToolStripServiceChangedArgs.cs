/*
 * Event data for ItemsChanged: the affected settings and the kind of change they went through.
 */
using System;

namespace UIControls.ToolStrips
{
    public class ToolStripServiceChangedArgs : EventArgs
    {
        private readonly ToolStripSettings settings;

        public ToolStripSettings Settings
        {
            get { return this.settings; }
        }

        public ToolStripServiceChangedType ChangeType
        {
            get { return this.changeType; }
        }
        /// <summary>
        /// The None initializer is always overwritten by the constructor.
        /// </summary>
        private readonly ToolStripServiceChangedType changeType = ToolStripServiceChangedType.None;

        public ToolStripServiceChangedArgs(ToolStripSettings settings, ToolStripServiceChangedType changeType)
        {
            this.settings = settings;
            this.changeType = changeType;
        }
    }
}
