/*
 * Collects log entries for plugin handling and keeps two flags recording whether any Error or
 * Warning entry was added. The flags never reset once set. GetLogs hands out the entries as a
 * separate array.
 */
using System.Collections.Generic;

namespace Engine.Plugins
{
    public sealed class PluginLog
    {
        private List<LogItem> items = new List<LogItem>();
        private bool hadError = false;
        private bool hadWarning = false;

        public bool HadError
        {
            get { return this.hadError; }
        }

        public bool HadWarning
        {
            get { return this.hadWarning; }
        }

        public void Add(string message)
        {
            // Null or empty messages are ignored. This overload creates the item without a type
            // and leaves both flags untouched.
            if (string.IsNullOrEmpty(message)) return;
            this.items.Add(new LogItem(message));
        }

        public void Add(LogItemType logType, string message)
        {
            if (string.IsNullOrEmpty(message)) return;
            this.items.Add(new LogItem(logType, message));
            
            // The compound OR keeps a flag true once set, so a later entry of another type cannot
            // clear it.
            hadError |= (logType == LogItemType.Error);
            hadWarning |= (logType == LogItemType.Warning);
        }

        public void Add(LogItemType logType, string message, params object[] param)
        {
            if (string.IsNullOrEmpty(message)) return;
            this.items.Add(new LogItem(logType, message, param));
            
            hadError |= (logType == LogItemType.Error);
            hadWarning |= (logType == LogItemType.Warning);
        }

        /// <summary>
        /// Items from elsewhere skip the empty-message check, but each one still sets the flags by
        /// its Type.
        /// </summary>
        public void AddRange(IEnumerable<LogItem> logs)
        {
            foreach (LogItem log in logs)
            {
                this.items.Add(log);

                hadError |= (log.Type == LogItemType.Error);
                hadWarning |= (log.Type == LogItemType.Warning);
            }
        }

        public LogItem[] GetLogs()
        {
            // List.ToArray copies the entries, so later additions do not appear in an array
            // already returned.
            return this.items.ToArray();
        }
    }
}
