namespace UIControls.Bookmarks.Appearances
{
  /// <summary>
  /// Стиль меню быстрого перехода по папкам
  /// </summary>
  internal class AssociationFolderAppearance : BookmarkAppearanceBase
  {
    #region construction

    /// <summary>
    /// Only the default image is set here; everything else comes from BookmarkAppearanceBase.
    /// </summary>
    public AssociationFolderAppearance()
    {
      defaultImage = Resources.Images.AssociationFolder_16;
    }

    #endregion
  }
}
