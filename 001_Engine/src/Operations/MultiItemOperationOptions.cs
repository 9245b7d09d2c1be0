/*
 * Base for options that act on many items. It adds an item filter that is created once per
 * instance and only ever copied into, never replaced.
 */
namespace Engine.Operations
{
    public abstract class MultiItemOperationOptions : OperationOptionsBase
    {
        private ItemFilterOptions filterOptions = new ItemFilterOptions();

        public ItemFilterOptions FilterOptions
        {
            get { return filterOptions; }
        }

        protected override void CopyFrom(OperationOptionsBase otherOptions)
        {
            base.CopyFrom(otherOptions);
            var other = otherOptions as MultiItemOperationOptions;
            if (other != null)
            {
                filterOptions.CopyFrom(other.filterOptions);
            }
        }

        /// <summary>
        /// Returns null here; each subclass shown overrides it to return a copy.
        /// </summary>
        public override object GetInstance()
        {
            return null;
        }
    }
}
