using System;
using System.Collections.Generic;

using Engine.DataItems;
using Engine.DomainSystem;

namespace Engine.Operations
{
  /// <summary>
  /// This operation retrieves every item below a container item that is not a container itself,
  /// down through all sub-containers, respecting the filters: a flat ("bare") view of the folder.
  /// </summary>
  public sealed class BareViewLoadOperation : ListOperationBase
  {
    /// <summary>
    /// Holds the number of the items found so far.
    /// </summary>
    private int fileCount = 0;

    /// <summary>
    /// Says the number of the items found so far.
    /// </summary>
    public int FileCount
    {
      get { return this.fileCount; }
    }

    private BareViewLoadOperationOptions options;
    private IDomainService domainService;

    /// <summary>
    /// Creates a new instance of the BareViewLoadOperation with a target item.
    /// </summary>
    public BareViewLoadOperation(IZenItem targetItem) : base(targetItem) { mode = OperationMode.Read; }

    protected override void StartCore()
    {
      this.fileCount = 0;

      if (this.TargetItem == null)
      {
        result = OperationResult.Failed;
        return;
      }

      ICanTellExisting existentialItem = TargetItem as ICanTellExisting;
      if (existentialItem != null && existentialItem.IsExisting() == false)
      {
        result = OperationResult.Failed;
        return;
      }

      if (!(TargetItem is IContainerEnumeratorSource))
      {
        result = OperationResult.Failed;
        return;
      }

      this.domainService = Services.Get<IDomainService>();
      this.options = this.Options.Get<BareViewLoadOperationOptions>();

      // Add back-reference to target object, as the folder load does.
      resultData = new List<IZenItem>();
      resultData.Add(new CurrentItem(TargetItem.FullPath));

      result = OperationResult.Successful;
      this.LoadContainer(TargetItem, 0);
      if (this.IsCancelled)
        result = OperationResult.Canceled;
    }

    /// <summary>
    /// Adds the items of the container and walks into its sub-containers.
    /// </summary>
    private void LoadContainer(IZenItem container, int level)
    {
      // If directory level is limited, sub-containers below the limit are not walked into.
      if (options != null && options.FilterOptions.DirectoryDepthLimit >= 0 && level > options.FilterOptions.DirectoryDepthLimit)
        return;

      IContainerEnumeratorSource source = container as IContainerEnumeratorSource;
      if (source == null)
        return;

      try
      {
        IEnumerator<IZenItem> enumerator = source.GetContainerEnumerator(null);
        enumerator.Reset();
        while (enumerator.MoveNext())
        {
          PauseTrap();
          if (CheckCancelled())
            return;

          IZenItem item = enumerator.Current;
          if (item is IContainerEnumeratorSource)
            this.LoadContainer(item, level + 1);
          else if (options == null || !domainService.IsFiltered(item, options.FilterOptions))
          {
            resultData.Add(item);
            this.fileCount++;
          }
        }
      }
      catch (UnauthorizedAccessException)
      {
        // A container that cannot be listed is left out; the view shows what could be read.
        result = OperationResult.Warning;
      }
      catch (System.Security.SecurityException)
      {
        result = OperationResult.Warning;
      }
    }
  }
}
