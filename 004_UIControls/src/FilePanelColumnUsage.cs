/*
 * Tracks one on/off flag per column ID in insertion order, with every flag from the constructor
 * starting false. Callers mark columns with SetValue and clear all marks with Reset.
 */
using System.Collections.Generic;
using Engine;
using System.Windows.Forms;

using Engine.DataItems;

using Resources;

namespace UIControls
{
    public class FilePanelColumnUsage
    {
        /// <summary>
        /// KeyValuePair is immutable, so every flag change replaces the whole entry at its index.
        /// </summary>
        List<KeyValuePair<string, bool>> columns = new List<KeyValuePair<string, bool>>();

        public FilePanelColumnUsage(IEnumerable<FilePanelColumn> columns) {
            foreach (FilePanelColumn column in columns) this.columns.Add(new KeyValuePair<string, bool>(column.ColumnType.ID, false));
        }

        public void AddColumn(string columnID, bool initvalue) {
            columns.Add(new KeyValuePair<string, bool>(columnID, initvalue));
        }

        public void RemoveColumn(string columnID) {
            int index = FindByID(columnID);
            if (index < 0) return;
            columns.RemoveAt(index);
        }

        /// <summary>
        /// A linear search that returns the first matching index, so with duplicate IDs only the
        /// first entry is ever found or changed. A null or empty ID returns -1.
        /// </summary>
        public int FindByID(string columnID) {
            if (string.IsNullOrEmpty(columnID)) return -1;
            for (int i = 0; i < columns.Count; i++) {
                KeyValuePair<string, bool> kvp = columns[i];
                if (kvp.Key == columnID) return i;
            }
            return -1;
        }

        public bool HasColumn(string columnID) {
            return FindByID(columnID) >= 0;
        }

        public bool GetValue(string columnID) {
            int index = FindByID(columnID);
            // An unknown ID reads as false instead of throwing.
            if (index < 0) return false;
            return this[index];
        }

        public void SetValue(string columnID) {
            int index = FindByID(columnID);
            if (index < 0) return;
            // This only ever sets the flag to true; Reset is the only way back to false.
            columns[index] = new KeyValuePair<string, bool>(columns[index].Key, true);
        }

        public bool this[int index] {
            get { return columns[index].Value; }
        }

        public void Reset() {
            for (int i = 0; i < columns.Count; i++) columns[i] = new KeyValuePair<string, bool>(columns[i].Key, false);
        }
    }
}
