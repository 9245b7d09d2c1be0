// Stand-in for ShellContextMenu, the helper that showed Explorer's own context menu of a file or
// folder (through the shell's IContextMenu). Explorer's menu can't be had here, so a small menu
// offers the two commands every item has, through the program's own code: Open (a file starts
// with its associated program, a folder opens in the active panel) and Properties (the item's
// properties box, Engine.WinAPI.ShowFileProperties).
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Engine;
using Engine.DataItems;
using Engine.Operations;
using UIControls;

namespace EvteVia
{
	/// <summary>
	/// Context menu of a file or folder, shown at a screen position.
	/// </summary>
	public class ShellContextMenu
	{
		/// <summary>
		/// Shows the context menu of the item at the given path.
		/// </summary>
		/// <param name="path">Full path of the file or folder.</param>
		/// <param name="location">Screen position of the menu.</param>
		public void ShowContextMenu(string path, Point location)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.Add("Open", null, (s, e) => Open(path));
			menu.Items.Add("Properties", null, (s, e) =>
				WinAPI.ShowFileProperties(ActivePanelHandle(), path));
			// The menu is thrown away once it is closed.
			menu.Closed += (s, e) => menu.BeginInvoke(new MethodInvoker(menu.Dispose));
			menu.Show(location);
		}

		private static void Open(string path)
		{
			if (File.Exists(path))
			{
				// The same as entering a file: run it with its associated program.
				IOperationService op = Services.Get<IOperationService>();
				op.StartOperation(new FileStartOperation(new FileItem(path)));
			}
			else if (Directory.Exists(path))
			{
				IFolderView view = Services.Get<IPanelService>().ActivePanel as IFolderView;
				if (view != null) view.NavigateTo(path);
			}
		}

		private static System.IntPtr ActivePanelHandle()
		{
			Control panel = Services.Get<IPanelService>().ActivePanel;
			return panel == null ? System.IntPtr.Zero : panel.Handle;
		}
	}
}
