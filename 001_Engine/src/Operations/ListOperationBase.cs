using System.Collections.Generic;

using Engine.DataItems;
using Engine.Tasks;

namespace Engine.Operations
{
  /// <summary>
  /// Defines listing operation classes, which target a singular item but not returns it,
  /// but gives a set of IZenItems.
  /// </summary>
  public abstract class ListOperationBase : SingleItemOperationBase
  {
    /// <summary>
    /// Holds the enumerator collection.
    /// </summary>
    protected List<IZenItem> resultData = null;

    /// <summary>
    /// Defines the resulting data collection of the operation,
    /// which also has to be an enumerator collection of Engine's general data items.
    /// </summary>
    public IEnumerable<IZenItem> ResultData
    {
      get
      {
        // Null until StartCore has run, so callers must check for null before enumerating.
        return resultData;
      }
    }

    /// <summary>
    /// Says the count of resulting items.
    /// </summary>
    public int ResultItemCount
    {
      get
      {
        // The count includes the CurrentItem back-reference, so an empty folder that loaded
        // successfully reports 1.
        return resultData == null ? 0 : resultData.Count;
      }
    }

    /// <summary>
    /// Creates a new instance of a list operation with a target item.
    /// </summary>
    /// <param name="targetItem">Reference to the target item.</param>
    public ListOperationBase(IZenItem targetItem)
      : base(targetItem) { }
  }
}
