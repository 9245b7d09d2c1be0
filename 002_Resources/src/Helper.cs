using System;
using System.Windows.Forms;

namespace Resources
{
    /// <summary>
    /// Shared helpers for this library: locating the configuration folder and the one lock object
    /// that every singleton here uses.
    /// </summary>
    static class Helper
    {
        private const string CConfigurationFileName = "EvteVia.config";

        /// <summary>
        /// A config file beside the executable wins. Otherwise the per-user
        /// ApplicationData\EvteVia path is returned, even if it does not exist; it is not
        /// created here.
        /// </summary>
        internal static string GetConfigurationFolder()
        {
            string mainPath = System.IO.Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
            string configPath = System.IO.Path.Combine(mainPath, CConfigurationFileName);
            if (System.IO.File.Exists(configPath))
                return mainPath;
            else
            {
                string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                appData = System.IO.Path.Combine(appData, "EvteVia");
                configPath = System.IO.Path.Combine(appData, CConfigurationFileName);
                return appData;
            }
        }

        /// <summary>
        /// Guards lazy singleton creation and culture switches across the library.
        /// </summary>
        internal static object SingletonCreateLock = new object();
    }
}
