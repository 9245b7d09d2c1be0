/*
 * Bare view load options adding nothing to the multi-item options; GetInstance returns a copy.
 */
namespace Engine.Operations
{
    public class BareViewLoadOperationOptions : MultiItemOperationOptions
    {
        public override object GetInstance()
        {
            var result = new BareViewLoadOperationOptions();
            result.CopyFrom(this);
            return result;
        }
    }
}
