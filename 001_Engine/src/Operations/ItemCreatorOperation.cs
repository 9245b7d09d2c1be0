using Engine.DataItems;
using Engine.Tasks;

namespace Engine.Operations
{
  /// <summary>
  /// Creates a single new item, such as an empty file or a folder, given as the target item.
  /// </summary>
  public class ItemCreatorOperation : SingleItemOperationBase
  {
    /// <summary>
    /// Creates a new item creator operation; the item to create is set through TargetItem.
    /// </summary>
    public ItemCreatorOperation()
      : base()
    {
      this.mode = OperationMode.Write;
    }

    /// <summary>
    /// Creates the create task of the item.
    /// </summary>
    protected override TaskBase CreateTaskForItemCore(IZenItem item)
    {
      return new CreateTask(item);
    }
  }
}
