namespace Engine.Operations
{
    /// <summary>
    /// Extra options used by renaming.
    /// </summary>
    public class RenameOperationOptions : OperationOptionsBase
    {
        #region - Variables -

        /// <summary>
        /// Off by default, so removed items are not permanently deleted unless a caller asks for
        /// it.
        /// </summary>
        private bool isPermanentDelete = false;

        #endregion

        #region - Properties -

        /// <summary>
        /// Indicates if operation should perfrom permanent delete option when removing items. 
        /// This option has no effect if operation is not rename.
        /// </summary>
        /// <value><c>true</c> if the files/directories should be permanently deleted when moving them; otherwise, <c>false</c>.</value>
        public bool IsPermanentDelete
        {
            get { return isPermanentDelete; }
            set { isPermanentDelete = value; }
        }

        #endregion

        #region - Methods -

        /// <summary>
        /// The flag is copied only from another RenameOperationOptions; any other options type
        /// leaves it false while base fields still copy.
        /// </summary>
        protected override void CopyFrom(OperationOptionsBase otherOptions)
        {
            base.CopyFrom(otherOptions);
            if (otherOptions is RenameOperationOptions)
            {
                RenameOperationOptions otherInstance = (RenameOperationOptions)otherOptions;
                isPermanentDelete = otherInstance.isPermanentDelete;
            }
        }

        /// <summary>
        /// Returns a separate instance carrying the same options, so changing the copy leaves this
        /// one as it is.
        /// </summary>
        public override object GetInstance()
        {
            RenameOperationOptions newInstance = new RenameOperationOptions();
            newInstance.CopyFrom(this);
            return newInstance;
        }

        #endregion
    }
}
