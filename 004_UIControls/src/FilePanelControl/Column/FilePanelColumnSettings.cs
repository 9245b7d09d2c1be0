/*
 * Stores the ordered list of file-panel columns as a configuration section. Only the Columns
 * property is serialized; its backing field is excluded. When the list is assigned it is also
 * merged into the column set that has the same ID in the column service. SyncronizeSettings
 * reorders the stored list to match a given list and marks the section dirty on any change.
 */
using Engine.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using SerializableAttribute = Engine.Configuration.SerializableAttribute;

namespace UIControls.FilePanelControl.Column
{
    [ConfigurationSection(FilePanelColumnSettings.OwnTypeID, "v0.50")]
    public class FilePanelColumnSettings : ConfigSectionBase
    {
        public const string OwnTypeID = "FilePanelColumnSettings";

        [Serializable(SerializableAttribute.Serialize.Never)]
        private List<FilePanelColumn> columns = new List<FilePanelColumn>();

        public FilePanelColumnSettings(string id)
            : base(id)
        {
        }

        [Serializable(SerializableAttribute.Serialize.Always)]
        public List<FilePanelColumn> Columns
        {
            get { return columns; }

            // After storing the list, the matching column set, if the service has one, merges
            // these columns and is synchronised with false as its changed flag.
            private set
            {
                columns = value;
                var svc = Engine.Services.Get<IFilePanelColumnService>();
                var scs = svc.GetColumnSet(this.ID);
                if (scs != null)
                {
                    scs.MergeColumns(columns);
                    scs.SyncronizeSettings(false);
                }
            }
        }

        public void SyncronizeSettings(List<FilePanelColumn> cols, bool changed)
        {
            //解除现有与列表不同步的任何列
            for (int i = 0; i < Columns.Count; )
            {
                var item = Columns[i];
                if (!cols.Contains(item))
                {
                    columns.RemoveAt(i);
                    changed = true;
                }

                else i++;
            }

            //创建任何添加或重排序的列
            for (int i = 0; i < cols.Count; i++)
            {
                var item = cols[i];
                // Columns already present but out of place are moved to their index in cols.
                int idx = columns.IndexOf(item);
                // Example: with cols [A, B, C] and columns [C, A], A at 1 is moved to 0 giving [A,
                // C], B is inserted giving [A, B, C], and C already sits at 2.
                if (idx < 0 || idx > i)
                {
                    if (idx > i)
                        columns.RemoveAt(idx);
                    columns.Insert(i, item);
                    changed = true;
                }
            }

            // A caller passing changed as true gets the section marked dirty even when the lists
            // already matched.
            if (changed)
                SetDirty();
        }
    }
}
