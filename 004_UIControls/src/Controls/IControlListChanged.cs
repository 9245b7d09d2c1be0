namespace UIControls.Controls
{
    /// <summary>
    /// T types the source list, but the args are not generic.
    /// </summary>
    public delegate void ControlListChanged<T>(ControlList<T> sourceList,
        ControlListChangedEventArgs args);
    /// <summary>
    /// Unknown is the default value 0 for an uninitialised change type.
    /// </summary>
    public enum ControlListChangeType
    {
        Unknown,

        // Add one element
        Added,
        // Insert one element
        Inserted,
        // Remove one element
        Removed,
        // All elements removed
        Cleared,

        // One element get updated
        ChangedItem,
        // One element get moved in the list
        ChangedIndex
    }
}
