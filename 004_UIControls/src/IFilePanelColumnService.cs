/*
 * Declares two registries: column sets, keyed by ID or by item type and with a default set, and
 * column types, keyed by string ID.
 */
using System;

namespace UIControls
{
    public interface IFilePanelColumnService
    {
        bool AddSet(FilePanelColumnSet columnset);
        void RemoveSet(Type itemType);
        void SetDefaultColumnSet(FilePanelColumnSet columnset);
        bool HasColumnSetForType(Type itemType);
        FilePanelColumnSet GetColumnSet(string columnSetID);
        FilePanelColumnSet GetColumnSet(Type itemType);
        /// <summary>
        /// Only this overload takes a strict flag; the two overloads above it leave the flag out.
        /// </summary>
        FilePanelColumnSet GetColumnSet(Type itemType, bool strict);

        bool RegisterColumnType(FilePanelColumnType columnType);
        bool UnregisterColumnType(string columnTypeID);
        bool IsColumnTypeRegistered(string columnTypeID);
        /// <summary>
        /// Column types can be reached by index as well as by ID, so the registry keeps them in an
        /// order.
        /// </summary>
        int FindColumnTypeIndexByTypeID(string columnTypeID);
        FilePanelColumnType GetColumnTypeByTypeID(string columnTypeID);
    }
}
