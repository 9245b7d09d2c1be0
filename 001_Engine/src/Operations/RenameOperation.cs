using Engine.DataItems;
using Engine.Tasks;

namespace Engine.Operations
{
  /// <summary>
  /// Renames a single item in its own folder.
  /// </summary>
  public class RenameOperation : SingleItemOperationBase
  {
    /// <summary>
    /// Holds the new name of the item.
    /// </summary>
    private readonly string newName;

    /// <summary>
    /// Creates a new rename operation.
    /// </summary>
    /// <param name="item">The item to be renamed; it is the target item of the operation.</param>
    /// <param name="newName">The new name (with extension) of the item.</param>
    public RenameOperation(IZenItem item, string newName)
      : base(item)
    {
      this.newName = newName;
      this.mode = OperationMode.Write;
    }

    /// <summary>
    /// Creates the rename task of the item.
    /// </summary>
    protected override TaskBase CreateTaskForItemCore(IZenItem item)
    {
      return new RenameTask() { Item = item, NewName = this.newName };
    }
  }
}
