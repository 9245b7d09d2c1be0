/*
 * Folder load options adding nothing to the multi-item options; GetInstance returns a copy of
 * them.
 */
namespace Engine.Operations
{
    public class FolderLoadOperationOptions : MultiItemOperationOptions
    {
        public override object GetInstance()
        {
            FolderLoadOperationOptions result = new FolderLoadOperationOptions();
            result.CopyFrom(this);
            return result;
        }
    }
}
