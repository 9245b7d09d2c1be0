/*
 * Editing buffer for an AssociationItem. ResetCore copies the item's application path,
 * command-line format and pattern order into local fields. The setters change these copies and
 * call SetDirty only when the new value differs. UpdateCore writes the copies back to the item.
 * Patterns are copied entry by entry in both directions, so edits stay in the buffer until
 * UpdateCore runs, and patternOrder is null until ResetCore has run.
 */
using System.Collections.Generic;

using Engine.Bookmark;

namespace UIControls.Bookmarks.Editors
{
    public class AssociationItemEditorData : EditorDataBase
    {
        private string applicationPath;
        private string commandLineFormat;
        private Dictionary<string, ushort> patternOrder;

        public string ApplicationPath
        {
            get { return this.applicationPath; }
            set 
            {
                if (this.applicationPath != value)
                {
                    this.applicationPath = value;
                    SetDirty();
                }
            }
        }

        public string CommandLineFormat
        {
            get { return this.commandLineFormat; }
            set
            {
                if (this.commandLineFormat != value)
                {
                    this.commandLineFormat = value;
                    SetDirty();
                }
            }
        }

        /// <summary>
        /// Returns the buffer's own dictionary, so changes made through it do not call SetDirty.
        /// </summary>
        public Dictionary<string, ushort> PatternOrder
        {
            get { return this.patternOrder; }
        }

        public AssociationItemEditorData(AssociationItem item)
            : base(item)
        { }

        protected override void UpdateCore()
        {
            AssociationItem item = (AssociationItem)Item;
            item.ApplicationPath = this.applicationPath;
            item.CommandLineFormat = this.commandLineFormat;
            // Clearing first makes the item's patterns match the buffer exactly, which drops any
            // key removed while editing.
            item.PatternOrder.Clear();
            foreach (System.Collections.Generic.KeyValuePair<string, ushort> pair in this.patternOrder)
                item.PatternOrder.Add(pair.Key, pair.Value);
        }

        protected override void ResetCore()
        {
            AssociationItem item = (AssociationItem)Item;
            this.applicationPath = item.ApplicationPath;
            this.commandLineFormat = item.CommandLineFormat;
            // A new dictionary on each reset throws away any pattern edits that were not
            // committed.
            this.patternOrder = new Dictionary<string, ushort>();
            foreach (System.Collections.Generic.KeyValuePair<string, ushort> pair in item.PatternOrder)
                this.patternOrder.Add(pair.Key, pair.Value);
        }
    }
}
