/*
 * Event data carrying which kind of UI information changed; the kind is fixed at construction and
 * read through ChangeType.
 */
namespace UIControls.Operation
{
    public class ConvertProcessUIInfoChangedEventArgs
    {
        #region Public Properties

        public ConvertProcessUIInfoChangeType ChangeType
        {
            get { return changeType; }
        }

        #endregion Public Properties

        #region Private Fields

        /// <summary>
        /// The only constructor always overwrites the Unknown initializer.
        /// </summary>
        private readonly ConvertProcessUIInfoChangeType changeType = ConvertProcessUIInfoChangeType.Unknown;

        #endregion Private Fields

        #region Public Constructors

        public ConvertProcessUIInfoChangedEventArgs(ConvertProcessUIInfoChangeType changeType)
        {
            this.changeType = changeType;
        }

        #endregion Public Constructors
    }
}
