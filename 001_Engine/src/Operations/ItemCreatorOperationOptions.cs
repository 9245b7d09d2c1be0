namespace Engine.Operations
{
    /// <summary>
    /// Extra options used when creating new items.
    /// </summary>
    public class ItemCreatorOperationOptions : OperationOptionsBase
    {
        #region - Variables -

        /// <summary>
        /// New items are opened after creation unless a caller turns this off.
        /// </summary>
        private bool openNewItem = true;

        #endregion

        #region - Properties -

        /// <summary>
        /// Indicates if a item should be automatically opened after creation.
        /// </summary>
        /// <value><c>true</c> if [open new item]; otherwise, <c>false</c>.</value>
        public bool OpenNewItem
        {
            get { return openNewItem; }
            set { openNewItem = value; }
        }

        #endregion

        #region - Methods -

        /// <summary>
        /// Base fields are copied first; the own flag is copied only when the source is also an
        /// ItemCreatorOperationOptions, so copying from another options type keeps the default of
        /// true.
        /// </summary>
        protected override void CopyFrom(OperationOptionsBase otherOptions)
        {
            base.CopyFrom(otherOptions);
            if (otherOptions is ItemCreatorOperationOptions)
            {
                ItemCreatorOperationOptions otherInstance = (ItemCreatorOperationOptions)otherOptions;
                openNewItem = otherInstance.openNewItem;
            }
        }

        /// <summary>
        /// Builds a fresh instance and copies every option into it, so the caller gets an
        /// independent object.
        /// </summary>
        public override object GetInstance()
        {
            ItemCreatorOperationOptions newInstance = new ItemCreatorOperationOptions();
            newInstance.CopyFrom(this);
            return newInstance;
        }

        #endregion
    }
}
