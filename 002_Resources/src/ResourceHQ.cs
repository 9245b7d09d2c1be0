/*
 * Holds the design-mode flag, which stays true until Initialize is called; Initialize clears it
 * and rebuilds the language file list.
 */
namespace Resources
{
    /// <summary>
    /// Contains settings shared between all application component.
    /// </summary>
    public static class ResourceHQ
    {
        #region DesignMode

        private static bool designMode = true;

        public static bool DesignMode
        {
            get { return designMode; }
        }
        #endregion

        #region Initialize

        public static void Initialize()
        {
            designMode = false;

            StringResourceManager.InitializeSystemFileList();
        }
        #endregion
    }
}
