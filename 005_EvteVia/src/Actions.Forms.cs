using System.Windows.Forms;
using Engine;
using UIControls;

namespace EvteVia
{
    partial class Actions
    {
        #region Form helper methods

        /// <summary>
        /// Opens the application window of the given type, owned by the main window. Such a
        /// window registers itself with the window service while it is open, so a second request
        /// brings the open one to the front instead of opening another.
        /// </summary>
        /// <typeparam name="T">Type of the window to open.</typeparam>
        private static void OpenForm<T>() where T : Form, new()
        {
            IWindowService windowSvc = Services.Get<IWindowService>();
            T form = windowSvc.GetWindow<T>();
            if (form != null)
            {
                form.Activate();
                return;
            }

            MainForm mainWin = windowSvc.GetWindow<MainForm>();
            form = new T();
            form.Show(mainWin);
        }

        #endregion
    }
}
