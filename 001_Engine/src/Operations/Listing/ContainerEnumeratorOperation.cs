/*
 * Lists the direct contents of one container item as the operation's result, reading only. It
 * fails early when the target, its path or its enumerator source is missing. Otherwise it collects
 * the enumerated items that pass the domain's filter.
 */
using System.Collections.Generic;
using Engine.DataItems;
using Engine.DomainSystem;

namespace Engine.Operations.Listing
{
    class ContainerEnumeratorOperation : ListOperationBase
    {
        public ContainerEnumeratorOperation(IZenItem targetItem)
            : base(targetItem)
        {
            mode = OperationMode.Read;
        }

        protected override void StartCore()
        {
            if (TargetItem == null)
            {
                result = OperationResult.Failed;
                return;
            }

            string path = TargetItem.FullPath;
            if (string.IsNullOrEmpty(path))
            {
                result = OperationResult.Failed;
                return;
            }

            IContainerEnumeratorSource enumSource = TargetItem as IContainerEnumeratorSource;
            if (enumSource == null)
            {
                result = OperationResult.Failed;
                return;
            }
            
            IDomainService domain = Services.Get<IDomainService>();
            FolderLoadOperationOptions foptions = Options.Get<FolderLoadOperationOptions>();
            // An empty name filter becomes "*.*" in the shared options object itself, so later
            // reads of these options see it too.
            if (string.IsNullOrEmpty(foptions.FilterOptions.NameFilter))
                foptions.FilterOptions.NameFilter = "*.*";

            resultData = new List<IZenItem>();
            // The container itself goes first, as a CurrentItem entry, before any child.
            resultData.Add(new CurrentItem(path));
            using (var enumerator = enumSource.GetContainerEnumerator(null))
            {
                enumerator.Reset();
                while (enumerator.MoveNext())
                {
                    PauseTrap();
                    // On cancel the method returns with the partial list, and the result is not
                    // set to Successful.
                    if (CheckCancelled())
                        return;

                    IZenItem item = enumerator.Current;

                    if (!domain.IsFiltered(item, foptions.FilterOptions))
                        resultData.Add(item);
                }
            }

            result = OperationResult.Successful;
        }
    }
}
