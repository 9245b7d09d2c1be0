/*
 * Starts the lifecycle, runs the main form until it closes, then stops the lifecycle.
 */
using System;
using System.Windows.Forms;
using UIControls;

namespace EvteVia
{
	static class EntryPoint
	{
        [STAThread]
        static void Main()
        {
            Lifecycle.Start();

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());

            Lifecycle.Stop();
        }
	}
}
