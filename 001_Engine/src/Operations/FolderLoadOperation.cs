using System;
using System.Collections.Generic;
using System.Security;

using Engine.DataItems;
using Engine.DomainSystem;
using Engine.Operations;
using Engine.Tasks;
using Engine.Tasks.Problems;

namespace Engine.Operations
{
  /// <summary>
  /// This operation retrieves the subitems of a container item respecting container filters.
  /// </summary>
  public sealed class FolderLoadOperation : ListOperationBase
  {
    /// <summary>
    /// Says the statistics object reference.
    /// </summary>
    public ContainerLoadStatistics Statistics
    {
      get
      {
        return statistics;
      }
    }
    private readonly ContainerLoadStatistics statistics = new ContainerLoadStatistics();

    /// <summary>
    /// Creates a new instance of the FolderLoadOperation with a target item.
    /// </summary>
    public FolderLoadOperation(IZenItem targetItem) : base(targetItem) { mode = OperationMode.Read; }

    protected override void StartCore()
    {
      // Statistics are cleared at the start of every run so reusing the operation does not add up
      // counts across runs.
      this.statistics.Reset();

      // Target item have to have been set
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

      IContainerEnumeratorSource containerEnumeratorSource = TargetItem as IContainerEnumeratorSource;
      if (containerEnumeratorSource == null)
      {
        result = OperationResult.Failed;
        return;
      }

      IDomainService domainService = Services.Get<IDomainService>();

      FolderLoadOperationOptions options = this.Options.Get<FolderLoadOperationOptions>();

      // An empty filter is replaced by "*.*" in the shared options object, so the change is
      // visible to anything else holding it.
      if (String.IsNullOrEmpty(options.FilterOptions.NameFilter))
        options.FilterOptions.NameFilter = "*.*";

      // Add back-reference to target object.
      resultData = new List<IZenItem>();
      // The first result is always a CurrentItem for the target itself, added before any child
      // item.
      resultData.Add(new CurrentItem(TargetItem.FullPath));

      // Load all item of the folder.
      try
      {
        IEnumerator<IZenItem> retrieverEnumerator = containerEnumeratorSource.GetContainerEnumerator(null);
        // Reset is called on a fresh enumerator; an enumerator that does not support Reset throws
        // here, and that lands in the catch below.
        retrieverEnumerator.Reset();
        while (retrieverEnumerator.MoveNext())
        {
          PauseTrap();

          // A cancelled load returns without setting a result and keeps the items gathered so far.
          if (CheckCancelled())
            return;

          IZenItem item = retrieverEnumerator.Current;
          if (!domainService.IsFiltered(item, options.FilterOptions))
            resultData.Add(item);

          // Every enumerated item is counted by its runtime type, including those the filter left
          // out, so the statistics describe the whole folder rather than the result list.
          statistics.Increment(item.GetType());
        }
      }

      #region Error handling
      catch (Exception ex)
      {
        // Known IO and permission failures map to named problem types; any other exception is
        // wrapped whole so its details reach the user.
        string problemType = GetProblemTypeForException(ex);
        ProblemDescription problem;
        if (problemType != null)
          problem = new ProblemDescription(problemType) { RelatedItem = TargetItem };
        else
          problem = new ExceptionProblemDescription(ex) { RelatedItem = TargetItem };
        this.Problems.AddProblem(problem);
        result = OperationResult.Failed;
        return;
      }
      #endregion

      result = OperationResult.Successful;
    }

    #region Private helpers
    /// <summary>
    /// Gets the problem type for the exeception that occured during load.
    /// </summary>
    /// <param name="ex">The exception that occured.</param>
    /// <returns>The corresponding problem type.</returns>
    private static string GetProblemTypeForException(Exception ex)
    {
      if (ex == null) return null;

      // PathTooLongException derives from IOException, not DirectoryNotFoundException, so the
      // order of these checks does not change which type matches.
      if (ex is System.IO.DirectoryNotFoundException)
        return "EvteVia.OfficialProblemType.ItemNotExists";

      if (ex is System.IO.PathTooLongException)
        return "EvteVia.OfficialProblemType.BadNameGiven";

      if (ex is System.Security.SecurityException || ex is System.UnauthorizedAccessException)
        return "EvteVia.OfficialProblemType.NoPermissionToListContainer";

      return null;
    }
    #endregion
  }
}
