using System;
using System.Windows.Forms;

namespace UIControls
{
    /// <summary>
    /// Represents the abstract class for all the panel factories
    /// </summary>
    public abstract class PanelFactoryBase
    {
        #region Public Abstract Methods

        /// <summary>
        /// Creates instances of individual objects
        /// </summary>
        /// <returns>The created object</returns>
        public abstract Control CreateControl();

        /// <summary>
        /// Destroys a panel. Good it could clear/destroy event subscriptions, etc.
        /// </summary>
        /// <param name="panel"></param>
        public abstract void Destroy(Control panel);

        #endregion Public Abstract Methods

        #region Public Properties

        /// <summary>
        /// Gets type of panel the factory creates
        /// </summary>
        public Type PanelType { get { return panelType; } }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// Base constructor for panel factories
        /// </summary>
        /// <param name="panelType">Type of the panels the factory creates</param>
        public PanelFactoryBase(Type panelType)
        {
            // Subclasses pass the concrete panel type here, and PanelType returns it unchanged.
            this.panelType = panelType;
        }

        #endregion Public Constructors

        #region Private Readonly Fields

        private readonly Type panelType;

        #endregion Private Readonly Fields
    }
}
