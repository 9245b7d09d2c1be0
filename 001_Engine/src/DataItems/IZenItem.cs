/*
 * Declares the item contract: path parts, plus a capability check that takes action-type flags.
 */
using System;


namespace Engine.DataItems
{
    public interface IZenItem
    {
        string FullPath
        { get; }

        string FullName
        { get; }

        string Folder
        { get; }

        string Name
        { get; }

        string Extension
        { get; }

        bool CanDoAction(ItemActionType actionType);
    }

    /// <summary>
    /// Flags enum backed by ulong, so values combine with bitwise OR; Select and Active use bits
    /// apart from Execute, View and Edit.
    /// </summary>
    [Flags]
    public enum ItemActionType : ulong
    {
        None = 0,

        Execute = 1,

        View = 2,

        Edit = 4,

        Select = 32768,

        Active = 65536
    }
}
