using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Engine;
using Engine.Configuration;

using UIControls.FilePanelControl.Column;

namespace UIControls
{
    /// <summary>
    /// The ordered columns a <see cref="FileListView"/> shows for the item types the set supports.
    /// A set with an ID keeps its columns in the <see cref="FilePanelColumnSettings"/> section of
    /// the same ID.
    /// </summary>
    public class FilePanelColumnSet : IEnumerable<FilePanelColumn>
    {
        #region private fields
        private readonly string id;
        private List<FilePanelColumn> columns = new List<FilePanelColumn>();
        private List<Type> supportedTypes = new List<Type>();
        #endregion

        #region ctor
        /// <summary>
        /// Creates a set without ID; its columns are not kept in the settings.
        /// </summary>
        public FilePanelColumnSet()
        {
        }

        /// <summary>
        /// Creates a set with the given ID.
        /// </summary>
        /// <param name="id">The ID of the set and of its settings section</param>
        public FilePanelColumnSet(string id)
        {
            this.id = id;
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets the ID of this set.
        /// </summary>
        public string ID
        {
            get { return id; }
        }

        /// <summary>
        /// Gets the number of columns, hidden ones included.
        /// </summary>
        public int CountColumns
        {
            get { return columns.Count; }
        }

        /// <summary>
        /// Gets the column at the given position.
        /// </summary>
        public FilePanelColumn this[int index]
        {
            get { return columns[index]; }
        }

        /// <summary>
        /// Gets the width of the visible columns together.
        /// </summary>
        public int Width
        {
            get
            {
                int width = 0;
                foreach (FilePanelColumn column in columns)
                    if (column.Visible) width += column.Width;
                return width;
            }
        }
        #endregion

        #region columns
        /// <summary>
        /// Adds a column of the given type at the end of the set.
        /// </summary>
        /// <param name="columnType">The column type; null adds nothing</param>
        public void AddColumn(FilePanelColumnType columnType)
        {
            if (columnType == null) return;
            columns.Add(new FilePanelColumn(columnType));
        }

        public int IndexOf(FilePanelColumn column)
        {
            return columns.IndexOf(column);
        }

        /// <summary>
        /// Returns the position of the column whose type has the given ID, or -1.
        /// </summary>
        public int IndexOfID(string columnTypeID)
        {
            for (int i = 0; i < columns.Count; i++)
                if (columns[i].ColumnType.ID == columnTypeID) return i;
            return -1;
        }

        public void Insert(int index, FilePanelColumn column)
        {
            columns.Insert(index, column);
        }

        public void RemoveAt(int index)
        {
            columns.RemoveAt(index);
        }

        /// <summary>
        /// Returns the distance of the column's left edge from the left of the list, counting the
        /// visible columns before it.
        /// </summary>
        public int GetColumnLeftPosition(FilePanelColumn column)
        {
            int left = 0;
            foreach (FilePanelColumn c in columns)
            {
                if (c == column) break;
                if (c.Visible) left += c.Width;
            }
            return left;
        }

        /// <summary>
        /// Takes over the columns loaded from the settings: their order, widths and visibility.
        /// Loaded columns whose type is not in this set are left out; columns of this set that
        /// were not loaded follow at the end.
        /// </summary>
        /// <param name="loaded">The loaded columns</param>
        public void MergeColumns(List<FilePanelColumn> loaded)
        {
            if (loaded == null) return;
            List<FilePanelColumn> merged = new List<FilePanelColumn>();
            foreach (FilePanelColumn column in loaded)
            {
                if (column == null || IndexOfID(column.ColumnType.ID) < 0) continue;
                if (merged.Exists(c => c.ColumnType.ID == column.ColumnType.ID)) continue;
                merged.Add(column);
            }
            foreach (FilePanelColumn column in columns)
            {
                if (!merged.Exists(c => c.ColumnType.ID == column.ColumnType.ID)) merged.Add(column);
            }
            columns = merged;
        }
        #endregion

        #region supported types
        /// <summary>
        /// Adds item types this set is used for.
        /// </summary>
        public void AddSupportedTypes(params Type[] types)
        {
            foreach (Type type in types)
                if (type != null && !supportedTypes.Contains(type)) supportedTypes.Add(type);
        }

        public Type[] GetSupportedTypes()
        {
            return supportedTypes.ToArray();
        }
        #endregion

        #region notification and settings
        /// <summary>
        /// Repaints every file list that shows this set after its columns changed.
        /// </summary>
        public void NotifyChange()
        {
            IPanelService panelService = Services.Get<IPanelService>();
            foreach (Control panel in panelService.GetPanels())
            {
                FilePanel filePanel = panel as FilePanel;
                if (filePanel != null && filePanel.FileListView != null && filePanel.FileListView.ColumnSet == this)
                    filePanel.FileListView.Invalidate();
            }
        }

        /// <summary>
        /// Brings the settings section of this set in line with the columns.
        /// </summary>
        /// <param name="changed">True marks the settings changed even when no column was added or
        /// removed (e.g. after a width change)</param>
        public void SyncronizeSettings(bool changed)
        {
            if (string.IsNullOrEmpty(id)) return;
            IConfigService configService = Services.Get<IConfigService>();
            FilePanelColumnSettings settings = configService.FindSection<FilePanelColumnSettings>(id);
            if (settings != null) settings.SyncronizeSettings(columns, changed);
        }
        #endregion

        #region IEnumerable<FilePanelColumn> Members
        public IEnumerator<FilePanelColumn> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return columns.GetEnumerator();
        }
        #endregion
    }
}
