/*
 * Delete options adding nothing to the multi-item options; GetInstance returns a copy of them.
 */
namespace Engine.Operations
{
    public class DeleteOperationOptions : MultiItemOperationOptions
    {
        public override object GetInstance()
        {
            DeleteOperationOptions result = new DeleteOperationOptions();
            result.CopyFrom(this);
            return result;
        }
    }
}
