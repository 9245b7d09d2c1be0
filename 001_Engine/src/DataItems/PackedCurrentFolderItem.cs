/*
 * Wraps an existing packed folder item as an entry that allows only Execute and Active.
 * CanDoAction passes only when every requested flag is one of these, so Execute|Active passes and
 * any other added flag fails.
 */
namespace Engine.DataItems
{
    #region implementation of SpecialRootItem
    public class PackedCurrentFolderItem : PackedFolderItem
    {
        #region public constants
        private const ItemActionType availableActions = ItemActionType.Execute | ItemActionType.Active;
        #endregion
        #region public methods
        public override bool CanDoAction(ItemActionType action)
        {
            return (availableActions & action) == action;
        }
        #endregion
        #region private members
        public PackedCurrentFolderItem(PackedFolderItem currentFolder)
            : base(currentFolder)
        {   }
        #endregion
    }
    #endregion
}
