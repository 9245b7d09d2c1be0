namespace UIControls
{
  /// <summary>
  /// Contains unique IDs of supported column types
  /// </summary>
  public static class ColumnTypeID
  {
    /// <summary>
    /// Fixed IDs for column types. The strings are stored and compared as IDs and are not shown to
    /// users, so changing one breaks stored references. Unknown is for IDs that match no other
    /// value.
    /// </summary>
    public const string Unknown = "UNKNOWN";
    public const string Name = "NAME";
    public const string Extension = "EXTENSION";
    public const string Size = "SIZE";
    public const string Date = "DATE";
    public const string Attributes = "ATTRIBUTES";
    public const string Description = "DESCRIPTION";
  }

}
