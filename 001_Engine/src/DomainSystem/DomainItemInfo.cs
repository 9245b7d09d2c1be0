using System;


namespace Engine.DomainSystem
{
    /// <summary>
    /// Represents generic information of a domainitem
    /// </summary>
    public sealed class DomainItemInfo : IDomainItemInfo
    {
        #region - Variables -

        /// <summary>
        /// Fixed at construction; the other fields can change afterwards.
        /// </summary>
        private readonly Type type;
        /// <summary>
        /// Not root until a caller sets it.
        /// </summary>
        private bool isroot = false;
        /// <summary>
        /// Starts with no capabilities, so a caller must set them before anything is offered for
        /// the item.
        /// </summary>
        private DomainItemCapabilities capabilities = DomainItemCapabilities.None;

        #endregion

        #region - Constructors -

        /// <summary>
        /// Creates an instance of <see cref="DomainItemInfo"/>.
        /// </summary>
        /// <param name="type"></param>
        public DomainItemInfo(Type type)
        {
            // The type is stored as given; a null type is not rejected here.
            this.type = type;
        }

        #endregion

        #region - IDomainItemInfo Members -

        /// <summary>
        /// Gets the type that represents the serializable domainitem
        /// </summary>
        public Type Type
        {
            get { return type; }
        }

        /// <summary>
        /// Indicates if domainitem is root
        /// </summary>
        public bool IsRoot
        {
            get { return isroot; }
            set { isroot = value; }
        }

        /// <summary>
        /// Gets the capabilities of this domainitem
        /// </summary>
        public DomainItemCapabilities Capabilities
        {
            get { return capabilities; }
            set { capabilities = value; }
        }

        #endregion
    }
}
